/*
 * Caches loaded resources by local path and loads them on demand, either from bundled Resources or
 * by web download. GetRes checks the in-memory store first, then Resources.Load. On a miss with a
 * callback, it starts one download per path and queues each waiting caller. GetResCallback
 * converts the download by the requested type, caches it, answers every queued caller and then
 * clears that path's queue. The xml setter fills ResourceDic, which the shorter GetRes overloads
 * consult to swap in a network URL and version. GetGo, GetItemGoRes and GetIcon wrap these loads
 * to instantiate models and build icons.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 这类用于做 Res 等资源的中转
/// </summary>
public class Store
{
    // key/value : LocalResPath/Resource
    private Dictionary<String, System.Object> resStore;

    // key/value : LocalResPath/ResCallback
    private Dictionary<String, ResCallback> loadingCallbacks;

    // key/value : LocalResPath/paramNumber
    private Dictionary<String, List<System.Object>> loadingParams;

    /// <summary>
    /// Created on first access together with its dictionaries; Init must run before any other
    /// member is used because the dictionaries start null.
    /// </summary>
    private static Store _i;
    public static Store i
    {
        get
        {
            if (_i == null)
            {
                _i = new Store();
                _i.Init();
            }
            return _i;
        }
    }

    private Store() { }

    private void Init()
    {
        resStore = new Dictionary<String, System.Object>();
        loadingCallbacks = new Dictionary<String, ResCallback>();
        loadingParams = new Dictionary<String, List<System.Object>>();
    }

    /// <summary>
    /// 存入资源
    /// </summary>
    public void SetRes(String path, System.Object res)
    {
        // A null is still stored, so later GetRes calls for this path count as a cache hit and
        // return default without trying Resources.Load or a download.
        if (res == null)
        {
            Debug.LogWarning("[Store.SetRes] Added resource is null, and its path is " + path);
        }
        resStore[path] = res;
    }

    /// <summary>
    /// 移除资源，并返回被移除的资源
    /// </summary>
    public System.Object DelRes(String path)
    {
        // Returns null both for a path that is absent and for a path that holds a stored null.
        if (!resStore.ContainsKey(path)) return null;

        System.Object res = resStore[path];
        resStore.Remove(path);
        return res;
    }

    /// <summary>
    /// application.resman 里面存储的 url 信息
    /// </summary>
    public Dictionary<String, ResourceData> ResourceDic = new Dictionary<string, ResourceData>();

    /// <summary>
    /// 缓存网络资源信息
    /// </summary>
    /// <param name="value">Value.</param>
    public string xml
    {
        set
        {
            Debug.LogError (value);
            // An empty string leaves ResourceDic unchanged.
            if (CommonUtils.IsEmpty(value)) return;

            // Each child node of what ParseXML returns is one resource; its attributes set the
            // name, URL, type and version, and any other attribute is ignored.
            XmlNodeList itemNodeS = XMLFactory.ParseXML(value).ChildNodes;
            foreach(XmlNode itemNode in itemNodeS) {
                var item = new ResourceData();
                foreach(XmlAttribute attr in itemNode.Attributes) {
                    String attrValue = attr.Value;
                    switch(attr.Name) {
                        case "native_relative_url":
                            item.name = attrValue;
                            break;
                        case "net_relative_url":
                            item.URL = attrValue;
                            break;
                        case "type":
                            item.type = (ResType)CommonUtils.ParseInt(attrValue);
                            break;
                        case "ver":
                            item.version = CommonUtils.ParseInt(attrValue);
                            break;
                    }
                }
                // Keyed by native_relative_url, so a later node with the same name replaces the
                // earlier one. A node without that attribute leaves name null, which the
                // Dictionary indexer rejects with an exception.
                ResourceDic [item.name] = item;
            }
        }
    }


    /// <summary>
    /// 加载时用来获取和横版资源
    /// </summary>
    public T GetRes<T>(String path) {
        // Without a callback this returns the resource directly if it is cached or found in
        // Resources, and default otherwise; no download is started.
        return GetRes<T>(path, null, null);
    }

    /// <summary>
    /// 加载时用来获取和横版资源
    /// </summary>
    /// <param name="path">Local path.</param>
    /// <param name="callback">Callback.</param>
    /// <param name="param">CallBack Param.</param>
    public T GetRes<T>(String path, ResCallback callback, System.Object param) {

        // A path listed in ResourceDic downloads from its net URL and version. Otherwise the
        // version defaults to 1 and the local path doubles as the net path.
        if (ResourceDic.ContainsKey (path)) {
            ResourceData rData = ResourceDic [path];
            return GetRes<T>(path, rData.URL, rData.version, callback, param, true);
        }
        else {
            return GetRes<T>(path, 1, callback, param, true);
        }
    }

    /// <summary>
    /// 加载时用来获取和横版资源
    /// </summary>
    /// <param name="path">Local path.</param>
    /// <param name="ver">Version.</param>
    /// <param name="callback">Callback.</param>
    /// <param name="param">CallBack Param.</param>
    public T GetRes<T>(String path, int ver, ResCallback callback, System.Object param, bool instance) {

        // Listed paths ignore the given ver and instance and use the table's URL and version
        // instead.
        if (ResourceDic.ContainsKey (path)) {
            ResourceData rData = ResourceDic [path];
            return GetRes<T>(path, rData.URL, rData.version, callback, param, true);
        }
        else {
            return GetRes<T>(path, path, ver, callback, param, instance);
        }
    }

    public T GetRes<T>(String path, String netPath, int ver, ResCallback Callback,
        System.Object param, bool instance)
    {
        // Kept with a pending download when its callback is not the one in loadingCallbacks.
        CallBackData item = new CallBackData(Callback, param, path);

        // 是否需要动态下载
        Type type = typeof(T);
        System.Object resObj = null;
        // A cache hit includes a stored null, which then skips Resources.Load entirely.
        if (resStore.ContainsKey(path))
        {
            resObj = resStore[path];
        }
        else
        {
            // Resources.Load runs only on a cache miss; a found asset is cached below, so the next
            // request for this path skips it.
            resObj = Resources.Load(path);
            if (resObj == null)
            {
                // A download for this path is already pending, so only the param is queued; a
                // duplicate param is dropped and its caller gets one reply. Another callback is
                // queued with its param, and a caller with none waits for nothing.
                if (loadingParams.ContainsKey(path))
                {
                    // not repeat add
                    List<System.Object> paramList = loadingParams[path];
                    // Compared by reference with the callback that started the download. A
                    // different non-null callback is wrapped in CallBackData, which lets
                    // GetResCallback route the reply to that callback instead of the starting one.
                    if (Callback != loadingCallbacks[path])
                    {
                        if (Callback != null)
                        {
                            paramList.Add(item);
                        }
                    }
                    else if (!paramList.Contains(param))
                    {
                        paramList.Add(param);
                    }

                    loadingParams[path] = paramList;
                }
                else if (Callback != null)
                {
                    // add new
                    List<System.Object> paramList = new List<System.Object>();
                    // This first bare param belongs to the callback stored in loadingCallbacks,
                    // which GetResCallback uses for every entry that is not wrapped.
                    paramList.Add(param);
                    loadingParams[path] = paramList;
                    loadingCallbacks[path] = Callback;
                    // download by www
                    ImgData imgData = new ImgData();
                    imgData.HeadUrl = path;
                    imgData.netPath = netPath;
                    imgData.ImgVer = ver;
                    // LevelObject is fetched as an asset bundle like GameObject.
                    imgData.asset = type == typeof(GameObject) || type == typeof(LevelObject);
                    imgData.audio = type == typeof(AudioClip);

                    System.Object[] paramArr = new System.Object[2];
                    paramArr[0] = type;
                    paramArr[1] = path;

                    // The requested type and path travel in paramArr so GetResCallback can convert
                    // the download and find the queued callers; this call itself falls through to
                    // return default.
                    GameUtils.GetWWW(imgData, GetResCallback, paramArr);
                }
            }
            else if (type == typeof(string))
            {
                // A string request turns a TextAsset into its text before caching, so later string
                // requests get the text; other objects are kept unchanged.
                TextAsset textAsset = resObj as TextAsset;
                if (textAsset != null)
                {
                    resObj = textAsset.text;
                }
            }

            if (resObj != null)
            {
                SetRes(path, resObj);
            }
        }

        // Null here means the resource was not found and a download is pending or was never
        // started; any callback fires later from GetResCallback.
        if (resObj == null)
        {
            return default(T);
        }
        else
        {
            // With a callback, the result goes only to the callback and default is returned. A
            // GameObject is instantiated per call, so each caller gets its own copy.
            if (Callback != null)
            {
                if (type == typeof(GameObject))
                {
                    GameObject resGoIns = Tool.Inst(resObj as GameObject);
                    Callback.Invoke(path, resGoIns, param);
                }
                else
                {
                    Callback.Invoke(path, resObj, param);
                }

                return default(T);
            }
            else
            {
                // Without a callback, the cached object itself is returned, so a GameObject comes
                // back as the uncloned prefab; GetGo instantiates it.
                return (T)resObj;
            }
        }
    }

    /// <summary>
    /// download from www
    /// </summary>
    private void GetResCallback(WWW res, System.Object param)
    {

        // create new Object
        System.Object[] paramArr = param as System.Object[];
        // GetRes builds paramArr as [requested type, local path].
        Type type = paramArr[0] as Type;
        String path = paramArr[1] as String;

        object newObj = null;
        // Conversion depends on the requested type. An unlisted type or a missing bundle leaves
        // newObj null, so nothing is cached, but queued callers are still answered with null.
        if (type == typeof(GameObject))
        {
            AssetBundle ab = res.assetBundle;
            if (ab != null)
            {
                // Only the bundle's main asset is kept; Tool.GcAssetBundle is called after it has
                // been read.
                newObj = ab.mainAsset;
                Tool.GcAssetBundle(ab);
            }
        }
        else if (type == typeof(LevelObject))
        {
            AssetBundle bundle = res.assetBundle;
            if (bundle != null)
            {
                // Unlike the GameObject case, the bundle itself is kept, keyed by path, rather
                // than an asset taken from it.
                LevelObject levelObj = new LevelObject();
                levelObj.assetDict[path] = bundle;
                newObj = levelObj;
            }
        }
        else if (type == typeof(Texture) || type == typeof(Texture2D))
        {
            newObj = Tool.WWWTexture(res);
        }
        else if (type == typeof(string))
        {
            newObj = res.text;
        }
        else if (type == typeof(AudioClip))
        {
            newObj = res.audioClip; 
        }

        if (newObj != null)
        {
            SetRes(path, newObj);
        }

        // return to callback
        ResCallback cb = loadingCallbacks[path];
        // Both lookups expect GetRes to have registered this path when it started the download.
        List<System.Object> paramList = loadingParams[path];
        int paramNum = paramList.Count;
        for (int i = 0; i < paramNum; i++)
        {

            GameObject newGo = null;
            // Instantiated inside the loop, so each queued caller gets its own GameObject; three
            // queued params give three instances.
            if (type == typeof(GameObject) && newObj != null)
            {
                newGo = Tool.Inst(newObj as UnityEngine.GameObject);
            }

            object param1 = paramList[i];
            ResCallback cb1 = cb;
            // Entries wrapped by GetRes carry their own callback and param; bare entries go to the
            // starting callback.
            CallBackData waiting = param1 as CallBackData;
            if (waiting != null)
            {
                cb1 = waiting.cb;
                param1 = waiting.param;
            }
            if (newGo == null)
            {
                cb1(path, newObj, param1);
            }
            else
            {
                cb1(path, newGo, param1);
            }
        }

        // Removing both entries ends the pending state, so a later miss for this path starts a
        // fresh download.
        loadingCallbacks.Remove(path);
        loadingParams.Remove(path);
    }

    /// <summary>
    /// 创建物品，即挂饰或fbx服饰
    /// 外层不需要关心需要游戏对象还是装饰，内层会根据类型返回，并且做GameObject和装饰可能出来的公共逻辑
    /// 外层只需要切换皮肤
    /// </summary>
    public GameObject GetItemGoRes(string itemId)
    {
        GameObject itemGo = null;
        // Masking with 0x7FF00000 keeps only bits 20 to 30 to pick a case; for example, 0x40A12345
        // masks to 0x40A00000.
        int nItem = CommonUtils.ParseInt16(itemId);
        StdItem stdItem = null;
        switch (nItem & 0x7FF00000)
        {
            case 0x40A00000:
                // Here the model comes from the id with its low 16 bits cleared (0x40A12345 loads
                // 0x40A10000), while the texture comes from the full id.
                itemGo = GetGo(GameUtils.GetResPathById(nItem & 0x40AF0000));
                // GetGo returns null when the model is not here; the item then has no model.
                if (itemGo != null)
                {
                    // The texture load passes no callback, so a texture missing locally sets
                    // mainTexture to null and starts no download.
                    itemGo.renderer.material.mainTexture = GetRes<Texture>(GameUtils.GetResPathById(itemId));
                }
                break;
            case 0x20400000:
                itemGo = GetGo(GameUtils.GetResPathById(nItem & 0x204F0000));
                break;
            case 0x40C00000:
                itemGo = GetGo(GameUtils.GetResPathById(nItem & 0x40CF0000));
                if (itemGo != null)
                {
                    itemGo.renderer.material.mainTexture = GetRes<Texture>(GameUtils.GetResPathById(itemId));
                }
                break;
            case 0x20100000:
            case 0x20200000:
            case 0x20500000:
            case 0x20700000:
            case 0x30100000:
            case 0x30200000:
            case 0x30300000:
                // These cases prefer the item table's fbxId. Without a table row, or with an empty
                // fbxId, the id with its low 16 bits cleared is used.
                stdItem = ItemMgr.i[itemId];
                if (stdItem != null && !CommonUtils.IsEmpty(stdItem.fbxId))
                {
                    itemGo = GetGo(GameUtils.GetResPathById(stdItem.fbxId));
                }
                else
                {
                    itemGo = GetGo(GameUtils.GetResPathById(nItem & 0x7FFF0000));
                }
                break;
            default:
                // Ids absent from ItemMgr load by their own id; ids present load by their fbxId as
                // it stands.
                if (ItemMgr.i.HasntData(itemId))
                {
                    itemGo = GetGo(GameUtils.GetResPathById(itemId));
                }
                else
                {
                    stdItem = ItemMgr.i[itemId];
                    itemGo = GetGo(GameUtils.GetResPathById(stdItem.fbxId));
                }
                break;
        }
        return itemGo;
    }

    /// <summary>
    /// GetGoInstance
    /// </summary>
    public GameObject GetGo(String path, Component parent, LayerMask layer)
    {
        GameObject newGo = GetGo(path, parent);
        if(newGo == null) return null;

        // Setting layer changes only the root object; its children keep their own layers.
        newGo.layer = layer;
        return newGo;
    }


    /// <summary>
    /// GetGoInstance
    /// </summary>
    public GameObject GetGo(String path, Component parent, LayerMask layer, ResCallback callback, System.Object param)
    {
        GameObject newGo = GetGo(path, parent, callback, param);
        if(newGo == null) return null;

        newGo.layer = layer;
        return newGo;
    }

    /// <summary>
    /// GetGoInstance
    /// </summary>
    public GameObject GetGo(String path, Component parent)
    {
        GameObject newGo = GetGo(path);
        if(newGo == null) return null;

        // A null parent throws here once an object has been created.
        newGo.transform.parent = parent.transform;
        return newGo;
    }

    /// <summary>
    /// GetGoInstance
    /// </summary>
    public GameObject GetGo(String path, Component parent, ResCallback callback, System.Object param)
    {
        // With a non-null callback GetRes returns default, so this returns null and skips
        // parenting; the callback receives an unparented instance.
        GameObject newGo = GetGo(path, callback, param);
        if(newGo == null) return null;

        newGo.transform.parent = parent.transform;
        return newGo;
    }

    /// <summary>
    /// GetGoInstance
    /// </summary>
    public GameObject GetGo(String path)
    {
        GameObject goRes = GetRes<GameObject>(path);
        // A missing or not-yet-downloaded resource yields null; otherwise a new instance of the
        // cached prefab is returned.
        if(goRes == null)return goRes;
        return Tool.Inst(goRes);
    }

    /// <summary>
    /// GetGoInstance
    /// </summary>
    public GameObject GetGo(String path, ResCallback callback, System.Object param)
    {
        // Returns null whenever callback is non-null, because GetRes then delivers the instance
        // through the callback. With a null callback it acts like GetGo(path).
        GameObject goRes = GetRes<GameObject>(path, callback, param);
        if(goRes == null)return goRes;
        return Tool.Inst(goRes);
    }

    /// <summary>
    /// 从本地获取节日装扮资源
    /// </summary>
    public Texture2D GetFestTt(String festPath) {
        return GetRes<Texture2D>("updImg/" + "festDress/" + festPath);
    }

    /// <summary>
    /// 从本地获取Icon资源
    /// </summary>
    public Texture2D GetIconTt(String iconId) {
        return GetRes<Texture2D>("icon/" + iconId);
    }

    /// <summary>
    /// 获得一个Icon图标，已经被设置到GUI坐标系中
    /// </summary>
    public GUITexture GetIcon(String iconId, float h, float v, Component parent, LayerMask layer)
    {
        GUITexture gte = GetIcon(iconId, h, v, parent);
        // Only the icon's own object gets the layer.
        gte.gameObject.layer = layer;
        return gte;
    }
    
    /// <summary>
    /// 获得一个Icon图标，已经被设置到GUI坐标系中
    /// </summary>
    public GUITexture GetIcon(String iconId, float h, float v, Component parent)
    {
        GUITexture gte = GetIcon(parent);
        // GetIconTt passes no callback, so an icon missing locally leaves the texture null and
        // starts no download.
        gte.texture = GetIconTt(iconId);
        Tool.GuiEHV(gte, h, v);
        return gte;
    }
    
    /// <summary>
    /// 获得一个Icon图标，已经被设置到GUI坐标系中
    /// </summary>
    public GUITexture GetIcon(Component parent, LayerMask layer)
    {
        GUITexture gte = GetIcon(parent);
        gte.gameObject.layer = layer;
        return gte;
    }

    /// <summary>
    /// 获得一个Icon图标，已经被设置到GUI坐标系中
    /// </summary>
    public GUITexture GetIcon(Component parent) {
        // Each call builds a new 128 by 128 GUI texture under parent.
        return Tool.BldGuiTt(128, 128, parent);
    }
}
