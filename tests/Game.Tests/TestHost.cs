using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does, on a fresh engine, and logs in against the server stand-in.
/// </summary>
public static class TestHost
{
    private static GameServer server;

    /// <summary>
    /// A fresh engine and fresh game singletons, with the program's scenes registered.
    /// </summary>
    public static void Reset()
    {
        Player.Reset();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "PetDogTests");
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        PlayerPrefs.DeleteAll();
        HTTPClientManager.LogoutGC();
        ClearStatic(typeof(Poller), "_i");
        ClearStatic(typeof(Store), "_i");
        DataFactory.MyUserId = null;
        DataFactory.VisitUserId = null;
        LoadMgr.i.uId = string.Empty;
        Native.i.netState = NetState.NONE;
        Program.AddScenes();
    }

    /// <summary>
    /// Loads "Main" without running its first frame, so no login is sent.
    /// </summary>
    public static Global LoadMain()
    {
        Reset();
        Application.LoadLevel("Main");
        return Global.i;
    }

    /// <summary>
    /// Logs uId in through the request queue and runs frames until the room's HUD has started.
    /// </summary>
    public static void Login(string uId)
    {
        if (server == null)
        {
            server = GameServer.Start(FreePort());
        }
        UrlMgr.host = server.BaseUrl;
        Reset();
        LoadMgr.i.uId = uId;
        Application.LoadLevel("Main");
        Assert.True(RunUntil(() => UserUi.i != null && UserUi.i.isShow));
    }

    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public static bool RunUntil(Func<bool> done, float seconds = 10)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.Elapsed.TotalSeconds > seconds) return false;
            Player.Frame();
            Thread.Sleep(5);
        }
        return true;
    }

    public static GameObject Find(Component root, string path)
    {
        return GameUtils.FindGameObject(root.gameObject, path);
    }

    public static string Text(Component root, string path)
    {
        return Find(root, path).GetComponent<GUIText>().text;
    }

    /// <summary>
    /// The message of the confirm box, or null while it is hidden.
    /// </summary>
    public static string Confirm()
    {
        if (!MsgConfirmUI.i.gameObject.active) return null;
        return Text(MsgConfirmUI.i, "txtTitle");
    }

    public static void ClearStatic(Type type, string field)
    {
        type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }
}
