/*
 * Drives the game's HTTP layer through the host: the login reply, resending the login until a
 * server answers, per-type retry limits, reply codes, a changed cookie, shared downloads,
 * manifest-mapped levels and the socket connect. Sends go to a port from TestHost.FreePort, where
 * nothing answers unless a GameServer is started on it. Waiting is done with TestHost.RunUntil or
 * Player.RunFor, so frames keep running meanwhile. State lives in statics such as DataFactory,
 * Global.i and HTTPClientManager.i, so each test first calls TestHost.Login, LoadMain or Reset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;

public class HttpTests
{
    [Fact]
    public void TheLoginReplyFillsMyUserDataAndEntersTheRoom()
    {
        // The expected id and nick name follow from the given id. A completed login must also
        // enter the game in the player's own room and load the Room level.
        TestHost.Login("4001");
        UserData user = DataFactory.MyUserData;
        Assert.Equal("4001", DataFactory.MyUserId);
        Assert.Equal("Player4001", user.NickName);
        Assert.Equal(1000, user.gameMoney);
        Assert.Equal(30, user.prop.m_fLeftTime);
        Assert.True(Global.i.isEnterGame);
        Assert.True(Global.i.IsMyRoom);
        Assert.True(GameUtils.IsByVote);
        Assert.Equal("Room", Application.loadedLevelName);
        Assert.Equal(Locale.Room, Global.i.loc);
    }

    [Fact]
    public void TheLoginIsSentAgainUntilTheServerAnswers()
    {
        // The port is taken while nothing listens on it, so every login send in the first half
        // second fails and isEnterGame stays false.
        int port = TestHost.FreePort();
        TestHost.LoadMain();
        UrlMgr.host = "http://127.0.0.1:" + port + "/";
        Player.RunFor(0.5f);
        Assert.False(Global.i.isEnterGame);

        // The server starts only now, so RunUntil can succeed only through a later resend of the
        // login.
        GameServer server = GameServer.Start(port);
        try
        {
            Assert.True(TestHost.RunUntil(() => Global.i.isEnterGame));
            Assert.False(string.IsNullOrEmpty(DataFactory.MyUserId));
        }
        finally
        {
            // Stopped in finally, so a failed assertion does not leave the port bound.
            server.Stop();
        }
    }

    [Fact]
    public void AFailedSendIsRetriedUpToItsTypesLimitInGame()
    {
        Global global = TestHost.LoadMain();
        UrlMgr.host = "http://127.0.0.1:" + TestHost.FreePort() + "/";
        // Setting a user id and isEnterGame by hand puts the client in the in-game state without a
        // login.
        DataFactory.MyUserId = "x1";
        global.isEnterGame = true;
        JSONObject plain = GameUtils.GetJSONObject("x", "1");
        JSONObject chat = GameUtils.GetJSONObject("c", "1");
        GameUtils.SendMsg(plain);
        GameUtils.SendMsg(chat);

        // The c message reaches trycnt 2. One more second of frames then shows that it stops there
        // and the x message never passes 1, so the limit depends on the message type.
        Assert.True(TestHost.RunUntil(() => chat.GetSend<int>("trycnt") == 2));
        Player.RunFor(1);
        Assert.Equal(1, plain.GetSend<int>("trycnt"));
        Assert.Equal(2, chat.GetSend<int>("trycnt"));
    }

    [Fact]
    public void ReplyCodesLogOutAlertOrRequeue()
    {
        TestHost.LoadMain();
        JSONObject json = GameUtils.GetJSONObject("x", "1");
        GameUtils.SendMsg(json);

        // 502 before entering the game: the request is queued again, and its action waits.
        Assert.True(HTTPClientManager.i.ParseResp("{\"rm\":\"502\"}", json, true));
        Assert.Equal(2, json.GetSend<int>("trycnt"));
        // Once a user exists, a 504 reply to up that carries a user object neither applies the
        // power nor drops the request: power stays 0 and trycnt rises to 2.
        DataFactory.MyUserId = "x1";
        DataFactory.SetData("x1", new UserData());
        JSONObject up = GameUtils.GetJSONObject("up", "1");
        GameUtils.SendMsg(up);
        HTTPClientManager.i.ParseResp("{\"rm\":\"504\",\"user\":{\"power\":5}}", up, true);
        Assert.Equal(0, DataFactory.MyUserData.power);
        Assert.Equal(2, up.GetSend<int>("trycnt"));
        // A body that is not JSON makes ParseResp return false.
        Assert.False(HTTPClientManager.i.ParseResp("no json", json, true));

        // Code 11003 carries its message in ssm as base64 of UTF-8. The confirm dialog shows the
        // decoded text, and its close button quits the player.
        string ssm = Convert.ToBase64String(Encoding.UTF8.GetBytes("服务器维护中"));
        HTTPClientManager.i.ParseResp("{\"rm\":\"11003\",\"ssm\":\"" + ssm + "\"}", json, true);
        Assert.Equal("服务器维护中", TestHost.Confirm());
        Assert.True(Player.Click("txtClose"));
        Assert.True(Player.quit);

        // In game, code 98 shows message 10033, and its cancel button leaves the game.
        Global.i.isEnterGame = true;
        HTTPClientManager.i.ParseResp("{\"rm\":\"98\"}", json, true);
        Assert.Equal(MsgManager.GetMsgContent("10033"), TestHost.Confirm());
        Assert.True(Player.Click("txtCancel"));
        Assert.False(Global.i.isEnterGame);
    }

    [Fact]
    public void ACookieChangedInGameLogsOut()
    {
        TestHost.Login("4002");
        // A cookie that differs from the one at login makes the next send end in the same 10033
        // dialog as code 98.
        HTTPClientManager.i.browserCookie = "sid=another";
        GameUtils.SendMsg("up", "1");
        Assert.True(TestHost.RunUntil(() => TestHost.Confirm() != null));
        Assert.Equal(MsgManager.GetMsgContent("10033"), TestHost.Confirm());
    }

    [Fact]
    public void ADownloadCallsEveryWaitingCallerBack()
    {
        TestHost.Login("4003");
        List<string> got = new List<string>();
        ResCallback cb = delegate(string path, object res, object param)
        {
            got.Add(param + ":" + res);
        };
        // Each request returns null while notice is not loaded. Once it is loaded, every callback
        // runs in request order with its own param.
        Assert.Null(Store.i.GetRes<string>("notice", cb, "a"));
        Assert.Null(Store.i.GetRes<string>("notice", cb, "b"));
        Assert.Null(Store.i.GetRes<string>("notice", delegate(string path, object res, object param)
        {
            got.Add("other " + param);
        }, "c"));

        Assert.True(TestHost.RunUntil(() => got.Count == 3));
        // The overload without a callback returns the loaded text at once, the same value the
        // callbacks got.
        string text = Store.i.GetRes<string>("notice");
        Assert.Equal(new string[] { "a:" + text, "b:" + text, "other c" }, got.ToArray());
        Assert.False(string.IsNullOrEmpty(text));
    }

    [Fact]
    public void ALevelListedInTheManifestDownloadsAsItsBundleUnderItsPathAndAFailedOneIsNotCached()
    {
        TestHost.Login("4004");
        // The replaced manifest maps level/2 to item/40A10000 and level/3 to item/missing.
        Store.i.xml = "<resman><res native_relative_url=\"level/2\" net_relative_url=\"item/40A10000\" ver=\"4\"/>"
            + "<res native_relative_url=\"level/3\" net_relative_url=\"item/missing\" ver=\"4\"/></resman>";
        LevelObject got = null;
        Store.i.GetRes<LevelObject>("level/2", delegate(string path, object res, object param)
        {
            got = (LevelObject)res;
        }, null);

        // The level's assetDict holds the bundle under the level's own path, and a second GetRes
        // returns the same object from the cache.
        Assert.True(TestHost.RunUntil(() => got != null));
        Assert.Equal("40A10000", got.assetDict["level/2"].mainAsset.name);
        Assert.Same(got, Store.i.GetRes<LevelObject>("level/2"));

        // Both the level with a missing bundle and a direct request for that bundle path call back
        // with null, and level/3 is not cached afterwards.
        List<object> missing = new List<object>();
        Store.i.GetRes<LevelObject>("level/3", delegate(string path, object res, object param)
        {
            missing.Add(res);
        }, null);
        Store.i.GetRes<GameObject>("item/missing", delegate(string path, object res, object param)
        {
            missing.Add(res);
        }, null);
        Assert.True(TestHost.RunUntil(() => missing.Count == 2));
        Assert.Equal(new object[] { null, null }, missing.ToArray());
        Assert.Null(Store.i.GetRes<LevelObject>("level/3"));
    }

    [Fact]
    public void TheSocketClientConnectsAtStart()
    {
        TestHost.Reset();
        // Port 8080 is bound so that the client's connect finds a listener there.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 8080);
        try
        {
            listener.Start();
        }
        catch (SocketException)
        {
            // The README's server stand-in already listens there.
            listener = null;
        }
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        // The connect result is checked only through the console log. The old writer is restored
        // in finally even when something throws.
        Console.SetOut(log);
        try
        {
            new GameObject("socket").AddComponent<SocketClientManager>();
            // One frame is enough because Frame calls Start on a new behaviour's first frame, and
            // that is where the connect is logged.
            Player.Frame();
        }
        finally
        {
            Console.SetOut(console);
            if (listener != null) listener.Stop();
        }
        Assert.Contains("Network.Connect 127.0.0.1:8080: connected", log.ToString());
    }
}
