/*
 * Keeps one cached ImgData per user, with a head-image URL built from the user id, and gives item
 * textures by id through GameUtils.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一张下载图片的信息
/// </summary>
public class ImgData
{
    public string HeadUrl;
    public string netPath;
    public int ImgVer;
    public bool asset;
    public bool audio;
    public Texture2D HeadTt;
}

public class DownLoadData
{
    public System.Object param;
    public ImgData imgData;
    public WWW www;
}

/// <summary>
/// 用户头像与物品图片
/// </summary>
public class HeadImgManager
{
    private static Dictionary<string, ImgData> imgDict = new Dictionary<string, ImgData>();

    /// <summary>
    /// One ImgData per user.
    /// </summary>
    public static ImgData GetImgData(string userId)
    {
        ImgData imgData;
        if (!imgDict.TryGetValue(userId, out imgData))
        {
            imgData = new ImgData();
            // For example, user id "u1" gives UrlMgr.headUrl + "u1".
            imgData.HeadUrl = UrlMgr.headUrl + userId;
            imgDict[userId] = imgData;
        }
        return imgData;
    }

    public static ImgData MyImgData
    {
        // Before login MyUserId is null, and the dictionary lookup then throws
        // ArgumentNullException.
        get { return GetImgData(DataFactory.MyUserId); }
    }

    /// <summary>
    /// The item's own image, by its id.
    /// </summary>
    public static Texture LoadImg(string itemId, int type, string name)
    {
        // This loads the resource at "item/" + itemId through Store.
        return GameUtils.GetResById<Texture>(itemId);
    }
}
