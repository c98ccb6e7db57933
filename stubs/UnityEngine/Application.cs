// Stand-in of the Unity engine: Application, Time, Debug, PlayerPrefs, Input and Network.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        private static string m_persistentDataPath;

        public static string loadedLevelName { get; internal set; } = "";

        // Set: stand-in only.
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        // Created when read. Set: stand-in only.
        public static string persistentDataPath
        {
            get
            {
                if (m_persistentDataPath == null)
                {
                    string baseDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    if (string.IsNullOrEmpty(baseDir)) baseDir = Path.GetTempPath();
                    m_persistentDataPath = Path.Combine(baseDir, "PetDog");
                }
                Directory.CreateDirectory(m_persistentDataPath);
                return m_persistentDataPath;
            }
            set { m_persistentDataPath = value; }
        }

        // During a frame the load waits for the frame's end.
        public static void LoadLevel(string name)
        {
            Player.RequestLoad(name, false);
        }

        public static void LoadLevelAdditive(string name)
        {
            Player.RequestLoad(name, true);
        }

        public static void ExternalCall(string functionName, params object[] args)
        {
            // Unity calls the named JavaScript function in the hosting web page; this stub only
            // logs the call and its arguments.
            string[] parts = new string[args == null ? 0 : args.Length];
            for (int i = 0; i < parts.Length; i++) parts[i] = Convert.ToString(args[i], CultureInfo.InvariantCulture);
            Debug.Log("Application.ExternalCall: " + functionName + "(" + string.Join(", ", parts) + ")");
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Player.quit = true;
        }
    }

    public static class Time
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();

        internal static int frameCount;

        // Real seconds since the engine started.
        public static float time
        {
            // Unity's Time.time stays fixed within a frame and follows timeScale; this one keeps
            // moving and always equals realtimeSinceStartup.
            get { return (float)clock.Elapsed.TotalSeconds; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }

        // Starts the clock with the first engine object.
        internal static void Touch()
        {
            GC.KeepAlive(clock);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(Text(message));
        }

        public static void LogWarning(object message)
        {
            Console.Out.WriteLine("Warning: " + Text(message));
        }

        public static void LogError(object message)
        {
            Console.Out.WriteLine("Error: " + Text(message));
        }

        private static string Text(object message)
        {
            return message == null ? "Null" : message.ToString();
        }
    }

    // Kept as JSON in a file under persistentDataPath, written on every change.
    public static class PlayerPrefs
    {
        private static readonly object sync = new object();
        private static Dictionary<string, string> values;
        private static string loadedFrom;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        // Values are stored as "s:text" or "f:1.5".
        private static Dictionary<string, string> Values()
        {
            string path = FilePath;
            if (values == null || loadedFrom != path)
            {
                values = new Dictionary<string, string>();
                loadedFrom = path;
                try
                {
                    if (File.Exists(path)) values = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? values;
                }
                catch (Exception e)
                {
                    Debug.LogWarning("PlayerPrefs: could not read " + path + ": " + e.Message);
                }
            }
            return values;
        }

        private static string Get(string key, char type)
        {
            lock (sync)
            {
                string v;
                if (Values().TryGetValue(key, out v) && v.Length >= 2 && v[0] == type) return v.Substring(2);
                return null;
            }
        }

        private static void Set(string key, char type, string value)
        {
            lock (sync)
            {
                Values()[key] = type + ":" + value;
                // Unity keeps changes in memory until PlayerPrefs.Save or quitting; this stub
                // rewrites the whole file on every set.
                Write();
            }
        }

        private static void Write()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values()));
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            return Get(key, 's') ?? defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, 's', value ?? "");
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string v = Get(key, 'f');
            return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static bool HasKey(string key)
        {
            lock (sync)
            {
                return Values().ContainsKey(key);
            }
        }

        public static void DeleteAll()
        {
            lock (sync)
            {
                Values().Clear();
                Write();
            }
        }
    }

    // Set by the host loop (Player).
    public static class Input
    {
        internal static readonly bool[] down = new bool[3];
        internal static readonly bool[] up = new bool[3];

        public static Vector3 mousePosition;

        public static bool GetMouseButtonDown(int button)
        {
            return button >= 0 && button < 3 && down[button];
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button >= 0 && button < 3 && up[button];
        }

        internal static void ClearFrame()
        {
            Array.Clear(down, 0, 3);
            Array.Clear(up, 0, 3);
        }

        internal static void Reset()
        {
            ClearFrame();
            mousePosition = Vector3.zero;
        }
    }

    public static class Network
    {
        private static TcpClient client;

        // A real TCP connect with a few seconds' timeout; the client is kept open.
        public static NetworkConnectionError Connect(string IP, int remotePort)
        {
            // Unity's legacy Network.Connect only starts the attempt and reports the outcome later
            // through OnConnectedToServer or OnFailedToConnect; this one blocks up to three
            // seconds on a TCP connect and returns the result.
            TcpClient tcp = new TcpClient();
            try
            {
                if (!tcp.ConnectAsync(IP, remotePort).Wait(TimeSpan.FromSeconds(3))) throw new TimeoutException("timed out");
                if (client != null) client.Dispose();
                client = tcp;
                Debug.Log("Network.Connect " + IP + ":" + remotePort + ": connected");
                return NetworkConnectionError.NoError;
            }
            catch (Exception e)
            {
                tcp.Dispose();
                Exception inner = e is AggregateException && e.InnerException != null ? e.InnerException : e;
                Debug.Log("Network.Connect " + IP + ":" + remotePort + ": failed (" + inner.Message + ")");
                return NetworkConnectionError.ConnectionFailed;
            }
        }
    }
}
