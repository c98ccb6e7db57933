/*
 * Exercises the player HUD end to end: each test logs in as its own user, then reads text and
 * screen rects through Player and TestHost. The tests switch Global.i.loc and call Player.Frame()
 * so the HUD redraws for each scene. Some tests wait on TestHost.RunUntil for server replies or
 * countdowns. Others drive UserUi directly to set up a visit or a power popup.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
    /// <summary>
    /// An element counts as shown when Player.FindElement returns it, so hidden and never-built
    /// elements both read as not shown.
    /// </summary>
    private static bool Shown(string name)
    {
        return Player.FindElement(name) != null;
    }

    /// <summary>
    /// Fails the test with the element's name when Player.Click reports it could not click, so the
    /// first missing button is named in the failure.
    /// </summary>
    private static void Click(string name)
    {
        Assert.True(Player.Click(name), name + " is not shown");
    }

    [Fact]
    public void TheHudStartsOnTheUserAndEachSceneShowsItsOwnElements()
    {
        TestHost.Login("3001");
        Assert.Equal("1000", TestHost.Text(UserUi.i, "txtMoney"));
        Assert.Equal("80/100", TestHost.Text(UserUi.i, "txtPower"));
        // The power line is drawn as a fraction of its full width: 80 of 100 power gives
        // powerLineWidth * 0.8, compared to three decimal places.
        Assert.Equal(UserUi.i.powerLineWidth * 0.8f, Player.FindElement("picPowerLine").GetScreenRect().width, 3);
        Assert.True(Shown("picMarket"));
        Assert.True(Shown("picStorageLight"));
        Assert.True(Shown("picCareMach"));
        Assert.False(Shown("picTicketBar"));

        Global.i.loc = Locale.Buty;
        // The scene change only shows after a frame is drawn, which is why every loc assignment is
        // followed by Player.Frame().
        Player.Frame();
        Assert.False(Shown("picMarket"));
        Assert.False(Shown("picPowerBg"));
        Assert.True(Shown("picTicketBar"));
        Assert.Equal("0/" + Constants.butyVoteCnt, TestHost.Text(UserUi.i, "txtTicket"));

        Global.i.loc = Locale.Sport;
        Player.Frame();
        Assert.False(Shown("picUser"));
        // Outside the user card the camera button sits at x 3.
        Assert.Equal(3, Player.FindElement("picCamera").GetScreenRect().x);

        Global.i.loc = Locale.Auction;
        Player.Frame();
        Assert.False(Shown("picCamera"));
        Global.i.loc = Locale.Room;
        Player.Frame();
        Assert.True(Shown("picCamera"));
    }

    [Fact]
    public void TheUserRefreshReplyRedrawsThePowerLine()
    {
        TestHost.Login("3007");
        // The power shown only changes after the reply to this message arrives, so the test polls
        // for 85/100 rather than reading it at once.
        GameUtils.SendMsg("up", "1");
        Assert.True(TestHost.RunUntil(() => TestHost.Text(UserUi.i, "txtPower") == "85/100"));
        Assert.Equal(UserUi.i.powerLineWidth * 0.85f, Player.FindElement("picPowerLine").GetScreenRect().width, 3);
    }

    [Fact]
    public void ClickingTheAvatarTogglesThePanelWithNameLevelAndExp()
    {
        TestHost.Login("3002");
        Assert.False(Shown("userName"));
        // The first click opens the panel and the second closes it. The panel also opens CenterUI
        // for the logged-in user.
        Click("userHead");
        Assert.Equal("Player3002", TestHost.Text(UserUi.i, "userName"));
        Assert.Equal("LV 3", TestHost.Text(UserUi.i, "txtLvl"));
        // The exp bar works like the power line: 45 percent of barLen.
        Assert.Equal(UserUi.i.barLen * 0.45f, Player.FindElement("picBar").GetScreenRect().width, 3);
        Assert.Equal("个人中心 Player3002", TestHost.Text(CenterUI.Get<CenterUI>(), "txtTitle"));
        // While the panel is open the messages button moves from x 120 to x 270.
        Assert.Equal(270, Player.FindElement("picMsgs").GetScreenRect().x);

        Click("userHead");
        Assert.False(Shown("userName"));
        Assert.Equal(120, Player.FindElement("picMsgs").GetScreenRect().x);
    }

    [Fact]
    public void TheOnlinePackageIsClaimedOnlyAfterItsCountdown()
    {
        TestHost.Login("3003");
        UserData user = DataFactory.MyUserData;
        // The countdown text is polled because the package timer runs in real time and first shows
        // 59 seconds.
        Assert.True(TestHost.RunUntil(() => TestHost.Text(UserUi.i, "txtOnlinePackageTime") == "59秒"));
        Click("picOnlinePackage");
        // A click before the countdown ends leaves onlinePackageId at 0, so nothing is claimed.
        Assert.Equal(0, user.onlinePackageId);

        // With one second left, the countdown reaches 0 within the three-second wait.
        user.onlineLeftSeconds = 1;
        Assert.True(TestHost.RunUntil(() => TestHost.Text(UserUi.i, "txtOnlinePackageTime") == "0秒", 3));
        Click("picOnlinePackage");
        Assert.Equal(1, user.onlinePackageId);
        // The claim moves to package 1 and restarts the countdown at NEED_TIME_ARR[1]. One second
        // of slack allows for a tick between the click and the check.
        Assert.InRange(user.onlineLeftSeconds, UserData.NEED_TIME_ARR[1] - 1, UserData.NEED_TIME_ARR[1]);
        // The server's reply to "up" 10 moves its record to the same package.
        Assert.True(TestHost.RunUntil(() => user.onlineLeftSeconds == UserData.NEED_TIME_ARR[1]));
        Assert.Equal(1, user.onlinePackageId);
    }

    [Fact]
    public void EachButtonOpensItsView()
    {
        TestHost.Login("3004");
        Click("picMarket");
        Assert.Equal("商城", TestHost.Text(MarketUI.Get<MarketUI>(), "txtTitle"));
        Click("picMsgs");
        // The messages button and the gift button open the same NewsUI, with 0 and 5 in its title.
        Assert.Equal("消息 0", TestHost.Text(NewsUI.Get<NewsUI>(), "txtTitle"));
        Click("picGiftSend");
        Assert.Equal("消息 5", TestHost.Text(NewsUI.Get<NewsUI>(), "txtTitle"));
        Click("picCamera");
        Assert.Equal("拍照 ON_BTN", TestHost.Text(ScreenShot.Get<ScreenShot>(), "txtTitle"));
        Click("picGetBaby");
        Assert.Equal("领养小狗 10", TestHost.Text(BabyUI.Get<BabyUI>(), "txtTitle"));
        Click("picActivity");
        Assert.True(TimelimitActivityUI.Get<TimelimitActivityUI>().gameObject.active);
        Click("picNewPackage");
        Assert.True(PackageUI.Get<PackageUI>().gameObject.active);

        // Level 3 is below the storage level.
        Click("picStorageLight");
        // The tip text is built from LocalLang.STORAGE_OPEN_LV with Constants.storageOpenLv filled
        // in.
        Assert.Equal("提示: " + string.Format(LocalLang.STORAGE_OPEN_LV, Constants.storageOpenLv), TestHost.Text(TipDlg.i, "txtTitle"));
        Click("picExpRate");
        // The exp-rate confirm is message 10257 formatted with 2 and the user's cardExpExpire.
        // Clicking txtClose then leaves no confirm open.
        Assert.Equal(string.Format(MsgManager.GetMsgContent("10257"), 2, DataFactory.MyUserData.cardExpExpire), TestHost.Confirm());
        Click("txtClose");
        Assert.Null(TestHost.Confirm());

        Click("picCareMach");
        // CareRobotMgr.i is only set some time after the click, so the test waits for it before
        // reading the title.
        Assert.True(TestHost.RunUntil(() => CareRobotMgr.i != null));
        Assert.Equal("看护机器人 30分钟", TestHost.Text(CareRobotMgr.i, "txtTitle"));
    }

    [Fact]
    public void AVisitedUsersCardShowsTheirDataAndTheMoneyCollectedThere()
    {
        TestHost.Login("3005");
        UserData other = new UserData();
        other.NickName = "Neighbour";
        other.level = 7;
        other.exp = 20;
        other.levelExp = 300;
        DataFactory.SetData("o1", other);
        DataFactory.VisitUserId = "o1";
        // OnRoom fills the visited-user card from the UserData stored under
        // DataFactory.VisitUserId.
        UserUi.i.OnRoom();
        Assert.Equal("Neighbour", TestHost.Text(UserUi.i, "txtOName"));
        Assert.Equal("7", TestHost.Text(UserUi.i, "txtOLvl"));
        Assert.Equal("20/300", TestHost.Text(UserUi.i, "txtOExp"));
        // The storage button is hidden while visiting another user.
        Assert.False(Shown("picStorageLight"));

        UserUi.i.FreshTxtCMoney(5);
        UserUi.i.FreshTxtCMoney(7);
        // Collected money adds up per visit: 5 then 7 shows 12.
        Assert.Equal("12", TestHost.Text(UserUi.i, "txtCMoney"));
        Click("bgOBK");
        Assert.Equal("个人中心 Neighbour", TestHost.Text(CenterUI.Get<CenterUI>(), "txtTitle"));

        DataFactory.SetData("o2", other);
        DataFactory.VisitUserId = "o2";
        // Visiting a different user id restarts the count, so a single 1 shows 1.
        UserUi.i.FreshTxtCMoney(1);
        Assert.Equal("1", TestHost.Text(UserUi.i, "txtCMoney"));
    }

    [Fact]
    public void PowerPopupsRiseOnlyWhileThePowerBarShowsAndGoAfterASecond()
    {
        TestHost.Login("3006");
        UserUi.i.AddPowerSub(5);
        // The popup element is named after the amount, so FindElement("5") finds it.
        GUIElement num = Player.FindElement("5");
        Assert.NotNull(num);
        float y = num.GetScreenRect().y;
        Player.Frame();
        // Each frame moves the popup up the screen, so its y grows.
        Assert.True(num.GetScreenRect().y > y);
        Assert.True(TestHost.RunUntil(() => Player.FindElement("5") == null, 3));

        Global.i.loc = Locale.Sport;
        Player.Frame();
        UserUi.i.AddPowerSub(5);
        // In the Sport scene the power bar is hidden and AddPowerSub makes no popup.
        Assert.Null(Player.FindElement("5"));
    }
}
