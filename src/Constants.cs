using UnityEngine;

/// <summary>
/// 游戏常量
/// </summary>
public class Constants
{
    /// <summary>
    /// 体力刷新间隔，分钟
    /// </summary>
    public const int ADD_POWER_TIME = 5;
    public const string NPC_NID = "10000";
    public const int butyVoteCnt = 10;
    public const int storageOpenLv = 5;
    /// <summary>
    /// 断网时用本地缓存的回包
    /// </summary>
    public static bool userCache = false;
}

public class CustomColor
{
    public static readonly Color COLOR_WHITE = Color.white;
}
