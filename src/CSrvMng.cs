using System.Collections.Generic;

/// <summary>
/// The client's own answer when the net fails: the last server reply per m+cmd, kept only with
/// Constants.userCache on.
/// </summary>
public class CSrvMng
{
    private static Dictionary<string, string> respDict = new Dictionary<string, string>();

    private static string GetKey(JSONObject json)
    {
        return json.GetSend<string>("m") + "_" + json.GetSend<string>("cmd");
    }

    public static void RecData(JSONObject json)
    {
        if (!Constants.userCache) return;
        respDict[GetKey(json)] = JSONObject.ToString(json.recd);
    }

    /// <summary>
    /// Answers a failed request from the kept reply; false when there is none.
    /// </summary>
    public static bool ParseResp(JSONObject json, bool fromServer, bool timeout)
    {
        string resp;
        if (!Constants.userCache || !respDict.TryGetValue(GetKey(json), out resp)) return false;
        HTTPClientManager.i.ParseResp(resp, json, fromServer);
        return true;
    }

    public static bool NeedNet(JSONObject json)
    {
        return !respDict.ContainsKey(GetKey(json));
    }
}
