/*
 * Shared helpers for building GUI text, naming item resources, reading tab-separated tables,
 * downloading through coroutines on Global.i and building request JSON that is passed to
 * HTTPClientManager. Downloads and sends both need Global.i and HTTPClientManager.i to exist.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public delegate void WWWCallback(WWW www, System.Object param);

/// <summary>
/// 游戏通用方法
/// </summary>
public class GameUtils
{
    /// <summary>
    /// 投票开关，登录时由服务器给出
    /// </summary>
    public static bool IsByVote;

    /// <summary>
    /// Finds "a/b" under root, inactive children included.
    /// </summary>
    public static GameObject FindGameObject(GameObject root, string path)
    {
        Transform t = root.transform.Find(path);
        // Returns null when nothing matches the path.
        if (t == null) return null;
        return t.gameObject;
    }

    public static GUIText GetGUIText(Transform parent, string name, Color color, TextAnchor anchor, float h, float v)
    {
        GameObject go = new GameObject(name);
        // The text is parented first, so it belongs to parent's hierarchy; pixelOffset then places
        // it in screen pixels.
        go.transform.parent = parent;
        GUIText txt = go.AddComponent<GUIText>();
        txt.color = color;
        txt.anchor = anchor;
        txt.pixelOffset = new Vector2(h, v);
        return txt;
    }

    public static string GetResPathById(string id)
    {
        return "item/" + id;
    }

    public static string GetResPathById(int id)
    {
        // The id is formatted as eight upper-case hex digits, for example 255 becomes "000000FF"
        // and gives "item/000000FF".
        return GetResPathById(id.ToString("X8"));
    }

    /// <summary>
    /// A data table: one row a line, columns separated by tabs; # starts a comment line.
    /// </summary>
    public static List<string[]> GetTable(string path, int cols)
    {
        List<string[]> rows = new List<string[]>();
        foreach (string line in Store.i.GetRes<string>(path).Split('\n'))
        {
            // The trailing \r is trimmed first, so files with \r\n line ends give clean last
            // columns.
            string[] row = line.TrimEnd('\r').Split('\t');
            // Short rows are skipped, including blank lines, which split into one empty column.
            // With cols 2, "a\tb" is kept, "a" and "#x\ty" are dropped, and extra columns are
            // kept.
            if (row.Length < cols || row[0].StartsWith("#")) continue;
            rows.Add(row);
        }
        return rows;
    }

    public static T GetResById<T>(string id)
    {
        return Store.i.GetRes<T>(GetResPathById(id));
    }

    /// <summary>
    /// Downloads the resource and calls back on the main thread.
    /// </summary>
    public static void GetWWW(ImgData imgData, WWWCallback callback, System.Object param)
    {
        // For example, netPath "p.png" with ImgVer 3 gives resUrl + "p.png?v=3", so a new version
        // gives a new URL.
        string url = UrlMgr.resUrl + imgData.netPath + "?v=" + imgData.ImgVer;
        Global.i.StartCoroutine(LoadWWW(new WWW(url), callback, param));
    }

    public static IEnumerator LoadWWW(WWW www, WWWCallback callback, System.Object param)
    {
        yield return www;
        callback(www, param);
    }

    /// <summary>
    /// m and cmd, then key/value pairs.
    /// </summary>
    public static JSONObject GetJSONObject(string m, string cmd, params object[] param)
    {
        JSONObject json = new JSONObject();
        json.Add("m", m);
        json.Add("cmd", cmd);
        // Arguments go in pairs; a trailing odd one is dropped. ("id", 5, "n") adds only id = 5. A
        // key equal to "m", "cmd" or an earlier key throws, because Add rejects duplicates.
        for (int i = 0; i + 1 < param.Length; i += 2)
        {
            json.Add(param[i].ToString(), param[i + 1]);
        }
        return json;
    }

    public static void SendMsg(JSONObject json)
    {
        HTTPClientManager.i.SendMsg(json);
    }

    public static void SendMsg(string m, string cmd, params object[] param)
    {
        SendMsg(GetJSONObject(m, cmd, param));
    }
}
