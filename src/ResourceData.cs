/*
 * Describes one resource entry, with its URL, version and priority, and builds load paths from
 * ids. Compare orders entries by descending priority for use as a sort comparison. GetResourceKey
 * puts an id under a folder chosen by resource type. GetNativePath joins the local read-write
 * root, the URL and the version. CallBackData pairs a callback with its parameter and path for a
 * pending load, and LevelObject holds asset bundles keyed by path.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 资源数据类
/// </summary>
public class ResourceData
{
    public string name;         // key name
    public string key;          // resource key
    public ResType type;        // [Resource]type
    public string URL;          // [Resource]URL
    public int version;         // [Resource]ver
    public int priority;        // [Resource]priority
    
    /// <summary>
    /// Sorts higher priority first: comparing priorities 5 and 2 returns -1, so the entry with 5
    /// comes before the one with 2; equal priorities give 0.
    /// </summary>
    public static int Compare(ResourceData comX, ResourceData comY)
    {
        if (comX.priority > comY.priority)
        {
            return -1;
        }
        if (comX.priority == comY.priority)
        {
            return 0;
        }
        return 1;
    }
    /// <summary>
    /// 根据资源类型获取资源路径
    /// </summary>
    /// <returns></returns>
    public static string GetResourceKey(string id, ResourceType type)
    {
        string str = string.Empty;
        // paint and paintTexture keep the id unchanged. A type with no case of its own uses its
        // enum name as the folder, followed by "/" and the id.
        switch (type)
        {
            case ResourceType.icon:
                str = "icon/" + id;
                break;
            case ResourceType.Prefab:
                str = "Prefab/" + id;
                break;
            case ResourceType.paint:
                str = id;
                break;
            case ResourceType.paintTexture:
                str = id;
                break;
            case ResourceType.Textures:
                str = "battle/Textures/" + id;
                break;
            case ResourceType.skillIcon:
                str = "battle/Textures/skill/" + id;
                break;
            case ResourceType.skillName:
                str = "battle/Textures/skillName/" + id;
                break;
            case ResourceType.damageState:
                str = "battle/Textures/damageState/" + id;
                break;
            case ResourceType.damageNumber:
                str = "battle/Textures/damageNumber/" + id;
                break;
            case ResourceType.buffIcon:
                str = "battle/Textures/buff/" + id;
                break;
            case ResourceType.particle:
                str = "battle/Particle/" + id;
                break;
            case ResourceType.level:
                str = "level/" + id;
                break;
            default:
                return type.ToString() + "/" + id;
        }
        return str;
    }

    public string GetNativePath()
    {
      // The version is appended to the file name, so a URL of a/b with version 3 gives rwPath +
      // "a/b_3", and each version gets its own local file.
      return Native.i.rwPath + URL + "_" + version;
    }
}
/// <summary>
/// CallBackData
/// </summary>
public class CallBackData
{
    public ResCallback cb;
    public System.Object param;
    public String path;

    public CallBackData(ResCallback cb, System.Object param, String path)
    {
        this.cb = cb;
        this.param = param;
        this.path = path;
    }
}

/// <summary>
/// 这个类专门为关联引用所使用
/// </summary>
public class LevelObject{
	/// <summary>
	/// Keyed by resource path; Store's download callback puts the downloaded bundle itself in here
	/// under its path.
	/// </summary>
	public Dictionary<string, UnityEngine.AssetBundle> assetDict = new System.Collections.Generic.Dictionary<string, UnityEngine.AssetBundle>(); 
}
