/*
 * Gives message text by id from the "data/msg" table, which is loaded once on first use into a
 * static dictionary and kept afterwards.
 */
using System.Collections.Generic;

/// <summary>
/// 提示消息表 (data/msg)：消息 id -> 文字
/// </summary>
public class MsgManager
{
    private static MsgManager _instance;
    public static MsgManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Static and separate from Instance; it stays null until the first GetMsgContent call.
    /// </summary>
    private static Dictionary<string, string> msgDict;

    /// <summary>
    /// Columns: id, text; an unknown id gives the id itself.
    /// </summary>
    public static string GetMsgContent(string id)
    {
        if (msgDict == null)
        {
            msgDict = new Dictionary<string, string>();
            // GetTable drops short rows and # lines; extra columns are ignored.
            foreach (string[] cols in GameUtils.GetTable("data/msg", 2))
            {
                // A repeated id keeps the later row.
                msgDict[cols[0]] = cols[1];
            }
        }
        string msg;
        // For example, an absent id "abc" returns "abc". A null id makes TryGetValue throw.
        if (!msgDict.TryGetValue(id, out msg)) return id;
        return msg;
    }

    public void Update()
    {
    }

    public void UpdatePerMin()
    {
    }
}
