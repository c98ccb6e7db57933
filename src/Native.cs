/*
 * Holds the current platform, paths and network state, and passes calls to the page through
 * Application.ExternalCall. It also shows the network alert and handles logout back to the Login
 * scene.
 */
using UnityEngine;

public enum NetState
{
    NONE,
    ABLE,
    ENABLE,
}

public enum MyPlat
{
    PC,
    WEB_QQ,
    WEB_RR,
    WEB_FB,
    IPHONE,
}

/// <summary>
/// 与网页或手机的桥接；本版本为桌面平台
/// </summary>
public class Native
{
    private static Native _i;
    public static Native i
    {
        get
        {
            if (_i == null)
            {
                // The field initializers, including persistentDataPath, run here on first use.
                _i = new Native();
            }
            return _i;
        }
    }

    public MyPlat myPlat = MyPlat.PC;
    public string platCmd = "1400";
    /// <summary>
    /// It ends with a slash so file names can be appended directly.
    /// </summary>
    public string rwPath = Application.persistentDataPath + "/";
    /// <summary>
    /// NONE until CheckNetAble runs.
    /// </summary>
    public NetState netState = NetState.NONE;
    public int checkNetCnt = 3;

    public bool NotReachable
    {
        get { return Application.internetReachability == NetworkReachability.NotReachable; }
    }

    public void CheckNetAble()
    {
        // Unreachable gives ENABLE; any other reachability gives ABLE.
        netState = NotReachable ? NetState.ENABLE : NetState.ABLE;
    }

    /// <summary>
    /// 提示网络不通
    /// </summary>
    public void AlertNetEnable(bool isCancel)
    {
        // No functions are passed, so both buttons only close the box. isCancel only adds the
        // cancel button.
        MsgConfirmUI.i.Alert(isCancel, null, null, "10170");
    }

    public void JSCall(string func, object[] args)
    {
        Application.ExternalCall(func, args);
    }

    public void CallNative(string cmd, object[] args)
    {
        Application.ExternalCall(cmd, args);
    }

    /// <summary>
    /// 退出游戏回到登录
    /// </summary>
    public void Logout(object param)
    {
        HTTPClientManager.LogoutGC();
        Global.i.isEnterGame = false;
        // isEnterGame is cleared before the Login scene loads.
        Application.LoadLevel("Login");
    }

    public void LoadLv(string level)
    {
        Application.LoadLevel(level);
    }
}
