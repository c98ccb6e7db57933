/*
 * Keeps user data in one static dictionary keyed by user id, with the own and visited ids choosing
 * which entry the two properties return.
 */
using System.Collections.Generic;

/// <summary>
/// 数据中心：自己和被访问用户的数据
/// </summary>
public class DataFactory
{
    public static string MyUserId;
    public static string MyUserNId;
    public static string VisitUserId;
    public static string VisitNId;
    private static Dictionary<string, object> dataDict = new Dictionary<string, object>();

    public static UserData MyUserData
    {
        // This is null before login, because MyUserId is still null.
        get { return GetData<UserData>(MyUserId); }
    }

    /// <summary>
    /// 被访问用户的数据
    /// </summary>
    public static UserData OUserData
    {
        get { return GetData<UserData>(VisitUserId); }
    }

    public static T GetData<T>(string id) where T : class
    {
        object data;
        // A null or unknown id gives null, and so does an entry of another type, because of the as
        // cast.
        if (id == null || !dataDict.TryGetValue(id, out data)) return null;
        return data as T;
    }

    public static void SetData(string id, object data)
    {
        // A repeated id replaces the entry. A null id makes the dictionary throw
        // ArgumentNullException.
        dataDict[id] = data;
    }
}
