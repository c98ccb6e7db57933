/*
 * Base for simple views. Get makes one GameObject per view type under Global, hidden. Show sets
 * its title and shows it. Awake builds the title, close button and close label. Subclasses only
 * choose the title text in their OpenUI methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A view on its own GameObject under Global, made once and shown again on later calls: a title
/// that says what it was opened for and a close button.
/// </summary>
public class PlainUi : BaseUI
{
    /// <summary>
    /// One entry per concrete type, shared by all subclasses.
    /// </summary>
    private static Dictionary<Type, PlainUi> views = new Dictionary<Type, PlainUi>();
    protected GUIText txtTitle;
    protected GUITexture btnClose;
    protected GUIText txtClose;

    public static T Get<T>() where T : PlainUi
    {
        PlainUi ui;
        // Unity's == is also true for a destroyed object, so a destroyed view is rebuilt here.
        if (!views.TryGetValue(typeof(T), out ui) || ui == null)
        {
            GameObject go = new GameObject(typeof(T).Name);
            go.transform.parent = Global.i.transform;
            // AddComponent runs Awake, so the title and button exist before the view is hidden and
            // returned.
            ui = go.AddComponent<T>();
            ui.SetAct(false);
            views[typeof(T)] = ui;
        }
        return (T)ui;
    }

    public static T Show<T>(string title) where T : PlainUi
    {
        T ui = Get<T>();
        // The title is set before the view is shown, so it never appears with an old title.
        ui.txtTitle.text = title;
        ui.SetAct(true);
        return ui;
    }

    public virtual void Awake()
    {
        txtTitle = FontTool.GetGUITextCC(this, 480, 400);
        txtTitle.name = "txtTitle";
        // The button's size comes from the picture info of the same path.
        btnClose = Tool.BldGuiTt(Store.i.GetRes<Texture2D>("Scene/UiRes/Common/btn"), 430, 200, this, "Scene/UiRes/Common/btn");
        btnClose.name = "btnClose";
        // The label centre at 480 is 50 pixels right of the button's x of 430.
        txtClose = FontTool.GetGUITextCC(this, 480, 220, LocalLang.CLOSE);
        txtClose.name = "txtClose";
        // Each label gets a depth one higher than its button, so it draws on top.
        Tool.DepthComp(2000, txtTitle, btnClose);
        Tool.DepthComp(2001, txtClose);
    }

    public void SetAct(bool act)
    {
        gameObject.active = act;
    }

    public override void MouseUp(GUIElement guiE, Vector3 posi)
    {
        // A click on the button or on its label closes the view.
        if (guiE == btnClose || guiE == txtClose)
        {
            SetAct(false);
        }
    }
}

public class NewsUI : PlainUi
{
    public static void OpenUI(int tab = 0)
    {
        // For example, tab 2 gives the title "消息 2".
        Show<NewsUI>("消息 " + tab);
    }
}

public class CenterUI : PlainUi
{
    public static void OpenUI(UserData userData)
    {
        // userData must be non-null.
        Show<CenterUI>("个人中心 " + userData.NickName);
    }
}

public class GiftUI : PlainUi
{
    public static void OpenUI(int type, string userId, string name)
    {
        // For example, type 2, user "u1", name "n" gives "赠送礼物 2 n (u1)".
        Show<GiftUI>("赠送礼物 " + type + " " + name + " (" + userId + ")");
    }
}

public class ScreenShot : PlainUi
{
    public enum Type
    {
        ON_BTN,
    }

    public static void OpenUi(Type type)
    {
        Show<ScreenShot>("拍照 " + type);
    }
}

public class MarketUI : PlainUi
{
    public static void OpenUI()
    {
        Show<MarketUI>("商城");
    }
}

public class PackageUI : PlainUi
{
    public static void OpenUI()
    {
        Show<PackageUI>("新手礼包");
    }
}

public class TimelimitActivityUI : PlainUi
{
    public static void OpenUI()
    {
        Show<TimelimitActivityUI>(LocalLang.TIMELIMIT_ACTIVITY);
    }
}

public class BabyUI : PlainUi
{
    public static void OpenUI(int type)
    {
        Show<BabyUI>("领养小狗 " + type);
    }
}

public class StorageMgr : PlainUi
{
    public static StorageMgr i
    {
        get { return Get<StorageMgr>(); }
    }

    public void ClickStorage()
    {
        // Show returns the same object as i, since both go through Get.
        Show<StorageMgr>(LocalLang.FixUi.tip_storage);
    }
}
