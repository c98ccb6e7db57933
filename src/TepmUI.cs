/*
 * Keeps GUI textures by key and, on mouse-up, finds the one that was released on and forwards the
 * click to the dog DogMgr returns for that key. Awake sets the shared instance, keeps it across
 * scene loads and creates the dictionary, so AddGUITt and MouseUp work only after Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TepmUI : BaseUI
{
    public Dictionary<String, GUITexture> guiTtDict;
    #region 单列模式
    private static TepmUI _i;
    public static TepmUI i
    {
        get
        {
            return _i;
        }
    }
    
    public TepmUI()
    {
        
    }
    public void Awake()
    {
        _i = this;
        DontDestroyOnLoad(this);
        
        guiTtDict = new Dictionary<string, GUITexture>();
    }
    #endregion
    public void AddGUITt(String key, GUITexture tt)
    {
        guiTtDict[key] = tt;
    }
    public override void MouseDown(GUIElement guiE, Vector3 posi)
    {
        base.MouseDown(guiE, posi);
    }
    public override void MouseUp(GUIElement guiE, Vector3 posi)
    {
        base.MouseUp(guiE, posi);
        foreach (String key in guiTtDict.Keys)
        {
            GUITexture paintGuiTt = guiTtDict[key];
            if (guiE == paintGuiTt)
            {
                DogMgr.i.GetDog(key).GetComponent<BaseDogScript>().ClickAlertBaby();
                return;
            }
        }
    }
}
