/*
 * Builds a table from path to picture size, read from data/resinfo only on the first access to i.
 * After that, GetPic is a plain dictionary lookup.
 */
using System.Collections.Generic;

/// <summary>
/// 图片尺寸表 (data/resinfo)：路径 -> ResInfo
/// </summary>
public class ResInfoMgr
{
    private static ResInfoMgr _i;
    public static ResInfoMgr i
    {
        get
        {
            if (_i == null)
            {
                _i = new ResInfoMgr();
                _i.Init();
            }
            return _i;
        }
    }

    private Dictionary<string, ResInfo> picDict = new Dictionary<string, ResInfo>();

    /// <summary>
    /// Columns: path, width, height.
    /// </summary>
    private void Init()
    {
        foreach (string[] cols in GameUtils.GetTable("data/resinfo", 3))
        {
            ResInfo info = new ResInfo();
            info.path = cols[0];
            // Keeps the text after the last slash, so "ui/btn/ok" gives "ok". A path with no slash
            // is kept whole.
            info.name = cols[0].Substring(cols[0].LastIndexOf('/') + 1);
            info.h = CommonUtils.ParseInt(cols[1]);
            info.v = CommonUtils.ParseInt(cols[2]);
            // If a path appears twice, the later row replaces the earlier one.
            picDict[info.path] = info;
        }
    }

    /// <summary>
    /// null for a path not in the table
    /// </summary>
    public ResInfo GetPic(string path)
    {
        ResInfo info;
        picDict.TryGetValue(path, out info);
        return info;
    }
}
