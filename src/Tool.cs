/*
 * Small helpers for showing and placing GUI components, building GUITextures sized from picture
 * info, cloning objects and reading or writing PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// 界面与资源的常用操作
/// </summary>
public class Tool
{
    /// <summary>
    /// Sets the GameObject of each non-null component active or not.
    /// </summary>
    public static void ActComp(bool act, params Component[] comps)
    {
        foreach (Component comp in comps)
        {
            // Null entries are skipped, and with Unity's == so are destroyed ones.
            if (comp != null)
            {
                comp.gameObject.active = act;
            }
        }
    }

    public static bool IsObjActive(GameObject go)
    {
        return go != null && go.active;
    }

    /// <summary>
    /// A GUITexture child of parent at h, v, sized by the picture info of path.
    /// </summary>
    public static GUITexture BldGuiTt(Texture tt, float h, float v, Component parent, string path)
    {
        ResInfo info = ResInfoMgr.i.GetPic(path);
        // info.h and info.v are used as the width and height of the new texture.
        GUITexture gte = BldGuiTt(h, v, info.h, info.v, parent);
        gte.texture = tt;
        // When tt is null the name comes from the picture info.
        gte.name = tt != null ? tt.name : info.name;
        return gte;
    }

    public static GUITexture BldGuiTt(Texture tt, Component parent, string path)
    {
        return BldGuiTt(tt, 0, 0, parent, path);
    }

    public static GUITexture BldGuiTt(float w, float hgt, Component parent)
    {
        return BldGuiTt(0, 0, w, hgt, parent);
    }

    public static GUITexture BldGuiTt(float h, float v, float w, float hgt, Component parent)
    {
        GameObject go = new GameObject("GUITexture");
        go.transform.parent = parent.transform;
        GUITexture gte = go.AddComponent<GUITexture>();
        // h, v is the lower-left corner of the pixel inset, and w, hgt is its size.
        gte.pixelInset = new Rect(h, v, w, hgt);
        return gte;
    }

    public static void GuiEH(GUITexture gte, float h)
    {
        // pixelInset is a struct copy, so the change only takes effect when it is written back;
        // only x changes.
        Rect rect = gte.pixelInset;
        rect.x = h;
        gte.pixelInset = rect;
    }

    public static void GuiEV(GUITexture gte, float v)
    {
        Rect rect = gte.pixelInset;
        rect.y = v;
        gte.pixelInset = rect;
    }

    public static void GuiEHV(GUITexture gte, float h, float v)
    {
        GuiEH(gte, h);
        GuiEV(gte, v);
    }

    /// <summary>
    /// Only the width changes; position and height stay.
    /// </summary>
    public static void GuiTtPxH(GUITexture gte, float w)
    {
        Rect rect = gte.pixelInset;
        rect.width = w;
        gte.pixelInset = rect;
    }

    public static void GuiTtPxHV(GUITexture gte, float w, float hgt)
    {
        Rect rect = gte.pixelInset;
        rect.width = w;
        rect.height = hgt;
        gte.pixelInset = rect;
    }

    /// <summary>
    /// Sets the depth; a higher z draws on top.
    /// </summary>
    public static void DepthComp(float z, params Component[] comps)
    {
        foreach (Component comp in comps)
        {
            if (comp != null)
            {
                Vector3 pos = comp.transform.position;
                // x and y stay; only z changes.
                comp.transform.position = new Vector3(pos.x, pos.y, z);
            }
        }
    }

    /// <summary>
    /// A clone under the same parent.
    /// </summary>
    public static GameObject Inst(GameObject go)
    {
        GameObject newGo = (GameObject)Object.Instantiate(go);
        // The clone is put under the original's parent, because Instantiate alone leaves it at the
        // root.
        newGo.transform.parent = go.transform.parent;
        return newGo;
    }

    public static T Inst<T>(T comp) where T : Component
    {
        // This returns the clone's first component of type T.
        return Inst(comp.gameObject).GetComponent<T>();
    }

    public static void Destroy(Object obj)
    {
        // Unity destroys the object at the end of the current frame, not at once.
        Object.Destroy(obj);
    }

    public static void GcAssetBundle(AssetBundle ab)
    {
        // false frees the bundle but keeps assets already loaded from it.
        ab.Unload(false);
    }

    public static Texture2D WWWTexture(WWW www)
    {
        return www.texture;
    }

    /// <summary>
    /// The object parameter matches OkFunction, so this can be a dialog callback.
    /// </summary>
    public static void Quit(object param)
    {
        Application.Quit();
    }

    public static string GetStrPrefs(string key)
    {
        // A missing key gives an empty string.
        return PlayerPrefs.GetString(key);
    }

    public static float GetFloatPrefs(string key)
    {
        // A missing key gives 0.
        return PlayerPrefs.GetFloat(key);
    }

    public static bool HasPlayerPrefs(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    public static void SetPlayerPrefsStr(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    public static void SetPlayerPrefsFloat(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
    }
}
