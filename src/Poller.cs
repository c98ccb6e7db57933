/*
 * Drives periodic game work from an external per-frame Update call and tracks play time per user
 * in PlayerPrefs. Once the game is entered, each call runs the per-frame managers, then a
 * once-per-second step throttled by Time.time, then a once-per-minute step timed by the wall
 * clock. The minute step polls messages, refreshes several managers and runs CmCheck, which adds
 * up online minutes. TipFCM raises alerts at 60, 180 and 300 minutes, and OffRate turns the same
 * total into a factor.
 */
using System;
using UnityEngine;

public class Poller
{
    /// <summary>
    /// Minute thresholds for onlineTime; each must be exceeded, not merely reached.
    /// </summary>
    public const int TIP_60_MIN = 60;
    public const int TIP_180_MIN = 180;
    public const int TIP_300_MIN = 300;
    /// <summary>
    /// Stored offline minutes at or above this reset the online total in CmCheck.
    /// </summary>
    public const int OFF_LINE_MIN = 300;
    private DateTime prevMinTime;
    private float preSecTime;
    private static Poller _i;
    /// <summary>
    /// Online minutes loaded and updated by CmCheck; 0 until its first run.
    /// </summary>
    private float onlineTime;
    /// <summary>
    /// Set once an alert band is reached and never cleared during this Poller's life.
    /// </summary>
    private bool alert60;
    private bool alert180;
    private bool alert300;
    /// <summary>
    /// Both intervals start at creation, so the first lft 1 poll and friend check come at least 5
    /// and 10 minutes after first use.
    /// </summary>
    private DateTime preOnline5 = DateTime.Now;
    private DateTime preOnline10 = DateTime.Now;
    private Poller()
    {
    }

    public static Poller i
    {
        get
        {
            if (_i == null)
            {
                _i = new Poller();
                _i.Init();
            }
            return _i;
        }
    }
    private void Init()
    {
        this.prevMinTime = DateTime.Now;
    }
    private void UpdatePerSecond()
    {
        if (Time.time - this.preSecTime < 1.0f)
        {
            return;
        }
        this.preSecTime = Time.time;
        MoneyManager.Instance.UpdateSecond();
        PayFileOpt.i.Update();
    }
    private void UpdatePerMin()
    {
        if (!Global.i.isEnterGame)
        {
            this.prevMinTime = DateTime.Now;
            return;
        }
        if (DateTime.Now.Subtract(this.prevMinTime).TotalSeconds < 60)
        {
            return;
        }
        this.prevMinTime = DateTime.Now;
        this.UpdDogAttr();
        MsgManager.Instance.UpdatePerMin();
        this.GetMsgPer5Min();
        this.GetMsgPer10Min();
        MoneyManager.Instance.UpdatePerMin();
        DataFactory.MyUserData.FreshCareDog();
        // Only a family member whose family_post is 106 sends this up request each minute.
        if (DataFactory.MyUserData.prop.family_id > 0 && DataFactory.MyUserData.prop.family_post == 106)
        {
            GameUtils.SendMsg("up", "8", new object[]
            {
                "fresh_type",
                "1",
                "u",
                DataFactory.MyUserId
            });
        }
        this.CmCheck();
    }
    public void CmCheck()
    {
        if (!Global.i.isEnterGame)
        {
            return;
        }
        if (!Global.i.cmFlag)
        {
            return;
        }
        // Four PlayerPrefs keys suffixed with the user id hold the start time, last check time,
        // online minutes and offline minutes.
        string loginTime = Tool.GetStrPrefs("cmStartTime" + DataFactory.MyUserId);
        string lastTime = string.Empty;
        if (Tool.HasPlayerPrefs("cmLastTime" + DataFactory.MyUserId))
        {
            lastTime = Tool.GetStrPrefs("cmLastTime" + DataFactory.MyUserId);
        }
        this.onlineTime = Tool.GetFloatPrefs("cmOnlineMin" + DataFactory.MyUserId);
        float offlineTime = Tool.GetFloatPrefs("cmOfflineMin" + DataFactory.MyUserId);
        DateTime loginDate = BaseData.nowServerDateTime;
        DateTime lastDate = BaseData.nowServerDateTime;
        if (!CommonUtils.IsEmpty(loginTime))
        {
            loginDate = CommonUtils.DateParse(loginTime);
            lastDate = CommonUtils.DateParse(lastTime);
        }
        // A new server day or OFF_LINE_MIN offline minutes resets the totals; otherwise minutes
        // since the last check are added. Example: stored 50, last check 10:00, server time 10:01
        // gives 51 and a last check of 10:01.
        if (loginDate.Day != BaseData.nowServerDateTime.Day || offlineTime >= OFF_LINE_MIN)
        {
            this.onlineTime = 0;
            offlineTime = 0;
            loginDate = BaseData.nowServerDateTime;
            lastDate = BaseData.nowServerDateTime;
        }
        else
        {
            this.onlineTime += (float)BaseData.nowServerDateTime.Subtract(lastDate).TotalMinutes;
            lastDate = BaseData.nowServerDateTime;
        }
        loginTime = CommonUtils.GetFormatDate(loginDate, "yyyy-MM-dd HH:mm:ss");
        lastTime = CommonUtils.GetFormatDate(lastDate, "yyyy-MM-dd HH:mm:ss");
        Tool.SetPlayerPrefsStr("cmStartTime" + DataFactory.MyUserId, loginTime);
        Tool.SetPlayerPrefsStr("cmLastTime" + DataFactory.MyUserId, lastTime);
        Tool.SetPlayerPrefsFloat("cmOnlineMin" + DataFactory.MyUserId, this.onlineTime);
        Tool.SetPlayerPrefsFloat("cmOfflineMin" + DataFactory.MyUserId, offlineTime);
        // Passing once as true keeps the 180 and 300 alerts from repeating every minute.
        this.TipFCM(true);
    }
    /// <summary>
    /// Adds the gap since the last stored check to the stored offline minutes and moves the last
    /// check to now; nothing changes if no check was ever stored.
    /// </summary>
    public void CalcOfflineTime()
    {
        // The offline minutes added here are what CmCheck compares with OFF_LINE_MIN.
        float offlineTime = Tool.GetFloatPrefs("cmOfflineMin" + DataFactory.MyUserId);
        string lastTime = Tool.GetStrPrefs("cmLastTime" + DataFactory.MyUserId);
        if (!CommonUtils.IsEmpty(lastTime))
        {
            DateTime lastDate = CommonUtils.DateParse(lastTime);
            offlineTime += (float)BaseData.nowServerDateTime.Subtract(lastDate).TotalMinutes;
            Tool.SetPlayerPrefsFloat("cmOfflineMin" + DataFactory.MyUserId, offlineTime);
            Tool.SetPlayerPrefsStr("cmLastTime" + DataFactory.MyUserId, CommonUtils.GetFormatDate(BaseData.nowServerDateTime, "yyyy-MM-dd HH:mm:ss"));
        }
    }
    public float GetOnlineTime()
    {
        return this.onlineTime;
    }
    /// <summary>
    /// Only the highest band reached applies. With once true the 180 and 300 alerts show only the
    /// first time, and with once false on every call. The 60 alert shows once either way and has no
    /// OK action.
    /// </summary>
    public void TipFCM(bool once = false)
    {
        if (!Global.i.cmFlag || !Global.i.focus)
        {
            return;
        }
        if (this.onlineTime > TIP_300_MIN)
        {
            if (!this.alert300 || !once)
            {
                // OK opens Global.i.fcmURL through OnClickCMOK.
                MsgConfirmUI.i.Alert(true, new OkFunction(this.OnClickCMOK), null, "10315");
            }
            this.alert300 = true;
        }
        else if (this.onlineTime > TIP_180_MIN)
        {
            if (!this.alert180 || !once)
            {
                MsgConfirmUI.i.Alert(true, new OkFunction(this.OnClickCMOK), null, "10314");
            }
            this.alert180 = true;
        }
        else if (this.onlineTime > TIP_60_MIN)
        {
            if (!this.alert60)
            {
                MsgConfirmUI.i.Alert(false, null, null, "10313");
            }
            this.alert60 = true;
        }
    }
    /// <summary>
    /// Gives 1 when cmFlag is off or at 180 minutes or less, 0.5 above 180 and 0 above 300;
    /// example: 250 minutes gives 0.5.
    /// </summary>
    public float OffRate()
    {
        if (!Global.i.cmFlag)
        {
            return 1;
        }
        float time = this.GetOnlineTime();
        if (time > TIP_300_MIN)
        {
            return 0;
        }
        if (time > TIP_180_MIN)
        {
            return 0.5f;
        }
        if (time > TIP_60_MIN && !this.alert60)
        {
            return 1;
        }
        return 1;
    }
    private void OnClickCMOK(object param)
    {
        Native.i.CallNative("openFcm", new object[]
        {
            Global.i.fcmURL
        });
    }
    private void GetMsgPer5Min()
    {
        // Sent every minute; lft is 1 only when 5 minutes have passed since the last lft 1, else
        // 0, and msg_s routes it to HTTPClientManager's message server.
        JSONObject json = GameUtils.GetJSONObject("pr", "1", new object[]{});
        json.JustAdd("msg_s", true);
        if (DateTime.Now.Subtract(this.preOnline5).TotalMinutes < 5)
        {
            json.Add("lft", 0);
        }
        else
        {
            json.Add("lft", 1);
            this.preOnline5 = DateTime.Now;
        }
        GameUtils.SendMsg(json);
        // With showWorldMsg set, also asks for world messages from WorldMsgMng.i.maxId.
        if (BaseData.showWorldMsg)
        {
            GameUtils.SendMsg("world_msg", "1", new object[]
            {
                "id",
                WorldMsgMng.i.maxId
            });
        }
    }
    private void GetMsgPer10Min()
    {
        // Checked on each minute step, so ChkFrdLive runs at most once per 10 wall-clock minutes.
        if (DateTime.Now.Subtract(this.preOnline10).TotalMinutes >= 10)
        {
            ParkMgr.i.ChkFrdLive();
            this.preOnline10 = DateTime.Now;
        }
    }
    public void UpdatePerFrame()
    {
        MoneyManager.Instance.Update();
        MsgManager.Instance.Update();
        DogMgr.i.Update();
        TaskManager.Update();
        IconManager.Update();
        GiftManager.i.Update();
        InterMng.Instance.Update();
        CacheMng.i.Update();
    }

    public void Update()
    {
        ItemManager.Update();
        // Item updates run even before entering the game; everything else waits until the game is
        // entered, and the first per-minute tick comes a full minute after.
        if (Global.i == null || !Global.i.isEnterGame)
        {
            this.prevMinTime = DateTime.Now;
            return;
        }
        this.UpdatePerFrame();
        this.UpdatePerSecond();
        this.UpdatePerMin();
    }

    public void UpdDogAttr()
    {
    }
}
