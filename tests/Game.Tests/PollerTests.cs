/*
 * Tests the anti-addiction play-time tracking in Poller. InGame stores a play record in
 * PlayerPrefs under keys suffixed with the user id and sets the server clock. CmCheck then adds
 * the minutes since the last check, resets the record on a new day or a long break, shows the
 * matching alert and sets OffRate. CalcOfflineTime has to run before CmCheck for a break to be
 * counted.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PollerTests
{
    private const string User = "cm1";

    /// <summary>
    /// In game with anti-addiction on, at server time 10:01, with the stored play record.
    /// </summary>
    private static void InGame(string start, string last, float onlineMin)
    {
        Global global = TestHost.LoadMain();
        global.isEnterGame = true;
        global.cmFlag = true;
        global.focus = true;
        DataFactory.MyUserId = User;
        DataFactory.SetData(User, new UserData());
        BaseData.SetServerTime(new DateTime(2026, 12, 14, 10, 1, 0));
        PlayerPrefs.SetString("cmStartTime" + User, start);
        PlayerPrefs.SetString("cmLastTime" + User, last);
        PlayerPrefs.SetFloat("cmOnlineMin" + User, onlineMin);
    }

    [Fact]
    public void PlayTimeAddsTheMinutesSinceTheLastCheckAndTellsAt60Once()
    {
        InGame("2026-12-14 08:00:00", "2026-12-14 09:59:00", 57);
        Poller.i.CmCheck();
        // The last check was at 09:59 and the server time is 10:01, so 57 + 2 = 59 minutes, still
        // under 60, and no alert shows.
        Assert.InRange(Poller.i.GetOnlineTime(), 59, 59.1f);
        Assert.Null(TestHost.Confirm());
        Assert.StartsWith("2026-12-14 10:01", PlayerPrefs.GetString("cmLastTime" + User));

        BaseData.SetServerTime(new DateTime(2026, 12, 14, 10, 3, 0));
        Poller.i.CmCheck();
        // Two more minutes make 61, which crosses 60: alert 10313 shows while OffRate stays 1.
        Assert.InRange(Poller.i.GetOnlineTime(), 61, 61.1f);
        Assert.Equal(MsgManager.GetMsgContent("10313"), TestHost.Confirm());
        Assert.Equal(1, Poller.i.OffRate());

        MsgConfirmUI.i.SetAct(false);
        Poller.i.TipFCM();
        // With the dialog closed, TipFCM() does not show the 60-minute alert again.
        Assert.Null(TestHost.Confirm());
    }

    [Fact]
    public void ANewServerDayOrALongBreakStartsThePlayTimeAgain()
    {
        InGame("2026-12-13 23:00:00", "2026-12-13 23:59:00", 100);
        Poller.i.CmCheck();
        // A record from the previous day is cleared: play time goes to 0 and the start time
        // becomes the current server time.
        Assert.Equal(0, Poller.i.GetOnlineTime());
        Assert.StartsWith("2026-12-14 10:01", PlayerPrefs.GetString("cmStartTime" + User));

        InGame("2026-12-14 08:00:00", "2026-12-14 09:51:00", 30);
        Poller.i.CalcOfflineTime();
        Poller.i.CmCheck();
        Assert.InRange(Poller.i.GetOnlineTime(), 30, 30.1f);
        // The gap from 09:51 to 10:01 is counted as 10 offline minutes and not added to the 30
        // played.
        Assert.InRange(PlayerPrefs.GetFloat("cmOfflineMin" + User), 10, 10.1f);

        InGame("2026-12-14 08:00:00", "2026-12-14 05:00:00", 100);
        Poller.i.CalcOfflineTime();
        // The last time is 05:00 and the server time is 10:01, so 301 offline minutes. That break
        // is long enough for CmCheck to clear both the play and the offline minutes.
        Assert.InRange(PlayerPrefs.GetFloat("cmOfflineMin" + User), 301, 301.1f);
        Poller.i.CmCheck();
        Assert.Equal(0, Poller.i.GetOnlineTime());
        Assert.Equal(0, PlayerPrefs.GetFloat("cmOfflineMin" + User));
    }

    [Fact]
    public void LongPlayAlertsRepeatUnlessOnceAndCutTheRate()
    {
        InGame("2026-12-14 08:00:00", "2026-12-14 10:00:00", 180);
        Poller.i.CmCheck();
        // At 180 + 1 minutes, alert 10314 shows and the rate is halved.
        Assert.Equal(MsgManager.GetMsgContent("10314"), TestHost.Confirm());
        Assert.Equal(0.5f, Poller.i.OffRate());

        MsgConfirmUI.i.SetAct(false);
        Poller.i.TipFCM(true);
        // TipFCM(true) does not repeat this alert, but TipFCM() shows it again.
        Assert.Null(TestHost.Confirm());
        Poller.i.TipFCM();
        Assert.Equal(MsgManager.GetMsgContent("10314"), TestHost.Confirm());

        PlayerPrefs.SetFloat("cmOnlineMin" + User, 300);
        Poller.i.CmCheck();
        // At 300 minutes, alert 10315 shows and the rate drops to 0. With cmFlag off the rate is 1
        // no matter how long the user has played.
        Assert.Equal(MsgManager.GetMsgContent("10315"), TestHost.Confirm());
        Assert.Equal(0, Poller.i.OffRate());

        Global.i.cmFlag = false;
        Assert.Equal(1, Poller.i.OffRate());
    }

    [Fact]
    public void TheMinuteTickRunsTheCareRobotAndThePlayTimeOnlyInGame()
    {
        InGame("2026-12-14 08:00:00", "2026-12-14 09:00:00", 0);
        DataFactory.MyUserData.prop.m_fLeftTime = 0.5f;
        // prevMinTime is private, so it is set by reflection two minutes back to make the next
        // Update run its minute tick.
        FieldInfo prevMinTime = typeof(Poller).GetField("prevMinTime", BindingFlags.NonPublic | BindingFlags.Instance);

        Global.i.isEnterGame = false;
        prevMinTime.SetValue(Poller.i, DateTime.Now.AddMinutes(-2));
        Poller.i.Update();
        // Outside the game the tick leaves the care robot time alone.
        Assert.Equal(0.5f, DataFactory.MyUserData.prop.m_fLeftTime);

        Global.i.isEnterGame = true;
        prevMinTime.SetValue(Poller.i, DateTime.Now.AddMinutes(-2));
        Poller.i.Update();
        Assert.Equal(0, DataFactory.MyUserData.prop.m_fLeftTime);
        // In game the tick runs the care robot time down to 0. It also adds 61 minutes, 09:00 to
        // 10:01, to the play time, which shows the 60-minute alert.
        Assert.Equal(MsgManager.GetMsgContent("10313"), TestHost.Confirm());

        DataFactory.MyUserData.prop.m_fLeftTime = 5;
        Poller.i.Update();
        // Right after a tick, another Update does not tick again, so the care robot time stays 5.
        Assert.Equal(5, DataFactory.MyUserData.prop.m_fLeftTime);
    }
}
