// A stand-in of the game's server: HTTP on 127.0.0.1, JSON answers to POSTs, files from www/ to GETs.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

public class GameServer
{
    private readonly HttpListener listener = new HttpListener();
    private readonly UserStore users = new UserStore();
    // Session cookie value -> user id ("" until a login).
    private readonly ConcurrentDictionary<string, string> sessions = new ConcurrentDictionary<string, string>();
    private readonly string wwwRoot = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "www"));
    private Thread loop;

    public int Port { get; private set; }
    public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 8080;
        GameServer server = Start(port);
        Console.WriteLine("GameServer listening on " + server.BaseUrl);
        ManualResetEvent stop = new ManualResetEvent(false);
        Console.CancelKeyPress += (sender, e) =>
        {
            e.Cancel = true;
            stop.Set();
        };
        stop.WaitOne();
        server.Stop();
    }

    // Starts listening on 127.0.0.1:port; for tests and Main.
    public static GameServer Start(int port)
    {
        GameServer server = new GameServer();
        server.Port = port;
        server.listener.Prefixes.Add(server.BaseUrl);
        server.listener.Start();
        server.loop = new Thread(server.AcceptLoop) { IsBackground = true, Name = "GameServer" };
        server.loop.Start();
        return server;
    }

    public void Stop()
    {
        try
        {
            listener.Close();
        }
        catch (ObjectDisposedException)
        {
        }
        loop.Join(2000);
    }

    private void AcceptLoop()
    {
        while (listener.IsListening)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = listener.GetContext();
            }
            catch (Exception)
            {
                return; // closed
            }
            ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
        }
    }

    private void Handle(HttpListenerContext ctx)
    {
        HttpListenerResponse resp = ctx.Response;
        try
        {
            string sid = Session(ctx.Request);
            resp.AppendHeader("Set-Cookie", "sid=" + sid + "; Path=/");
            if (ctx.Request.HttpMethod == "POST")
            {
                string body;
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                Send(resp, 200, "application/json", Encoding.UTF8.GetBytes(Answer(body, sid).ToJsonString()));
            }
            else
            {
                string file = FindFile(ctx.Request.Url.AbsolutePath);
                if (file == null)
                {
                    Send(resp, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                }
                else
                {
                    Send(resp, 200, ContentType(file), File.ReadAllBytes(file));
                }
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("GameServer: " + e.Message);
            try
            {
                resp.Abort();
            }
            catch (Exception)
            {
            }
        }
    }

    // The request's known sid, or a new one.
    private string Session(HttpListenerRequest req)
    {
        string header = req.Headers["Cookie"] ?? "";
        foreach (string part in header.Split(';'))
        {
            string p = part.Trim();
            if (p.StartsWith("sid=", StringComparison.Ordinal) && sessions.ContainsKey(p.Substring(4)))
            {
                return p.Substring(4);
            }
        }
        string sid = Guid.NewGuid().ToString("N");
        sessions[sid] = "";
        return sid;
    }

    private static void Send(HttpListenerResponse resp, int status, string type, byte[] data)
    {
        resp.StatusCode = status;
        resp.ContentType = type;
        resp.ContentLength64 = data.Length;
        resp.OutputStream.Write(data, 0, data.Length);
        resp.OutputStream.Close();
    }

    // A request field as a string (JSON strings and numbers alike).
    private static string Field(JsonObject req, string key)
    {
        JsonNode node = req[key];
        if (node == null)
        {
            return "";
        }
        string s;
        if (node is JsonValue v && v.TryGetValue(out s))
        {
            return s;
        }
        return node.ToJsonString();
    }

    // The JSON reply to a POST body.
    public JsonObject Answer(string body, string sid)
    {
        JsonObject req = null;
        try
        {
            req = JsonNode.Parse(body) as JsonObject;
        }
        catch (JsonException)
        {
        }
        if (req == null)
        {
            return new JsonObject { ["rm"] = "99" };
        }
        string m = Field(req, "m");
        string cmd = Field(req, "cmd");
        JsonObject reply = new JsonObject { ["rm"] = "0", ["m"] = m, ["cmd"] = cmd };
        if (m == "l")
        {
            UserRecord user = users.GetOrCreate(Field(req, "u"));
            if (sid != null)
            {
                sessions[sid] = user.u;
            }
            DateTime now = DateTime.Now;
            reply["user"] = user.ToJson();
            reply["server_time"] = UserRecord.Fmt(now);
            reply["act_start"] = UserRecord.Fmt(now.AddDays(-1));
            reply["act_end"] = UserRecord.Fmt(now.AddDays(6));
            reply["show_world_msg"] = "1";
            reply["cm_flag"] = "0";
            reply["fcm_url"] = BaseUrl + "fcm.html";
            reply["by_vote"] = "1";
        }
        else if (m == "up")
        {
            string id;
            UserRecord user = null;
            if (sid != null && sessions.TryGetValue(sid, out id))
            {
                user = users.Find(id);
            }
            user = user ?? users.Find(Field(req, "u"));
            if (user != null)
            {
                if (cmd == "10")
                {
                    user.NextPackage();
                }
                else if (cmd == "1")
                {
                    user.AddPower();
                }
                reply["user"] = user.ToJson();
            }
        }
        return reply;
    }

    // The file under www/ for a URL path: the exact one, else one whose name without extension matches.
    public string FindFile(string urlPath)
    {
        string rel = Uri.UnescapeDataString(urlPath ?? "").TrimStart('/');
        if (rel.Length == 0 || rel.Split('/', '\\').Contains(".."))
        {
            return null;
        }
        string full = Path.GetFullPath(Path.Combine(wwwRoot, rel));
        if (!full.StartsWith(wwwRoot + Path.DirectorySeparatorChar, StringComparison.Ordinal))
        {
            return null;
        }
        if (File.Exists(full))
        {
            return full;
        }
        string dir = Path.GetDirectoryName(full);
        string name = Path.GetFileName(full);
        if (!Directory.Exists(dir) || name.Length == 0)
        {
            return null;
        }
        return Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal)
            .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
    }

    private static string ContentType(string file)
    {
        switch (Path.GetExtension(file).ToLowerInvariant())
        {
            case ".png": return "image/png";
            case ".txt": return "text/plain";
            default: return "application/octet-stream";
        }
    }
}
