/*
 * Tracks scene dogs by id. Each BaseDogScript registers its GameObject in the lazily created
 * DogMgr when it starts, and later code can look the dog up by that id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景里的狗，按狗 id
/// </summary>
public class DogMgr
{
    private static DogMgr _i;
    public static DogMgr i
    {
        get
        {
            // The instance is made on first use and kept for the program's life.
            if (_i == null)
            {
                _i = new DogMgr();
            }
            return _i;
        }
    }

    private Dictionary<string, GameObject> dogDict = new Dictionary<string, GameObject>();

    public void AddDog(string dogId, GameObject dog)
    {
        // A repeated id keeps the last dog registered, so two dogs with the same dogId leave only
        // one reachable.
        dogDict[dogId] = dog;
    }

    public GameObject GetDog(string dogId)
    {
        GameObject dog;
        // An unknown id gives null. A null id makes TryGetValue throw ArgumentNullException.
        dogDict.TryGetValue(dogId, out dog);
        return dog;
    }

    public void Update()
    {
    }
}

/// <summary>
/// 一只狗
/// </summary>
public class BaseDogScript : MonoBehaviour
{
    public string dogId;

    public void Start()
    {
        // dogId must already be set, because registration happens once, here, with its value at
        // Start.
        DogMgr.i.AddDog(dogId, gameObject);
    }

    /// <summary>
    /// 狗的提示已被看到：隐藏并移除它在 TepmUI 里的图标
    /// </summary>
    public void ClickAlertBaby()
    {
        GUITexture tt;
        if (TepmUI.i.guiTtDict.TryGetValue(dogId, out tt))
        {
            // The icon is hidden before its entry is removed, so a second call finds nothing and
            // does nothing.
            Tool.ActComp(false, tt);
            TepmUI.i.guiTtDict.Remove(dogId);
        }
    }
}

/// <summary>
/// 狗的皮肤：部位 id、品种和材质
/// </summary>
public class DogSkin : MonoBehaviour
{
    public string[] partIds;
    public int type;
    public Material eyeMat;
    public Material skinMat;
}

public class CharacterItem
{
    public string itemId;

    public CharacterItem(string itemId)
    {
        this.itemId = itemId;
    }
}
