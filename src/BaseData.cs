using System;
using UnityEngine;

/// <summary>
/// 服务器给出的基础数据
/// </summary>
public class BaseData
{
    private static DateTime serverTime = DateTime.Now;
    private static float serverTimeAt;
    public static string actLimitStartTime;
    public static string actLimitEndTime;
    public static bool showWorldMsg;

    /// <summary>
    /// Server time from the login reply plus the time since.
    /// </summary>
    public static DateTime nowServerDateTime
    {
        get { return serverTime.AddSeconds(Time.realtimeSinceStartup - serverTimeAt); }
    }

    public static void SetServerTime(DateTime time)
    {
        serverTime = time;
        serverTimeAt = Time.realtimeSinceStartup;
    }
}
