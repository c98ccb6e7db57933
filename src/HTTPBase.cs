/*
 * Sends JSON POST requests on a thread-pool task and hands the result back through a coroutine on
 * Global.i, so callbacks run on the main thread. A single static HttpClient has automatic cookies
 * turned off. The code keeps the session cookie itself: it sends the stored cookie and replaces it
 * from each Set-Cookie header. File downloads use WWW in a coroutine instead.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

public delegate void ResponseExecute(ResponseData data);
public delegate void DownloadExecute(DownLoadData data);
public delegate void ResCallback(String path, System.Object res, System.Object param);
public delegate void OkFunction(object param);
public delegate void CancelFunction(object param);

/// <summary>
/// 一次通讯的结果
/// </summary>
public class ResponseData
{
    public JSONObject sendJson;
    public WWW www;
    public string wwwText;
    public string resp;
    public string respError;
    public HttpStatusCode status;

    /// <summary>
    /// This drops the download and texts but keeps sendJson, respError and status for later
    /// reading.
    /// </summary>
    public void GC()
    {
        if (www != null)
        {
            www.Dispose();
            www = null;
        }
        wwwText = null;
        resp = null;
    }
}

/// <summary>
/// HTTP 通讯：后台线程发送请求，记录服务器的 cookie
/// </summary>
public class HTTPBase
{
    /// <summary>
    /// 请求超时，毫秒
    /// </summary>
    public static int TimeoutTime = 50000;
    /// <summary>
    /// Shared by every request and written from the worker task; it stays null until a reply
    /// carries Set-Cookie.
    /// </summary>
    private static string cookie;
    /// <summary>
    /// UseCookies is false, so only the Cookie header added by hand is sent.
    /// </summary>
    private static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false });

    /// <summary>
    /// Posts the request JSON on a background thread and hands back the reply on the main thread.
    /// </summary>
    public static void PostDataThread(string url, JSONObject json, ResponseExecute callback)
    {
        // The body and timeout are read here on the caller's thread, so a later change to
        // TimeoutTime only affects later requests.
        string body = json.ToString();
        int timeout = TimeoutTime;
        Task<ResponseData> task = Task.Run(delegate()
        {
            ResponseData data = new ResponseData();
            data.sendJson = json;
            try
            {
                HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, url);
                req.Content = new StringContent(body, Encoding.UTF8, "application/json");
                if (cookie != null)
                {
                    req.Headers.Add("Cookie", cookie);
                }
                // The source cancels after timeout milliseconds, for example 50000 gives 50
                // seconds; the cancelled send then throws into the catch.
                using (CancellationTokenSource cts = new CancellationTokenSource(timeout))
                using (HttpResponseMessage res = client.SendAsync(req, cts.Token).Result)
                {
                    data.status = res.StatusCode;
                    System.Collections.Generic.IEnumerable<string> values;
                    if (res.Headers.TryGetValues("Set-Cookie", out values))
                    {
                        foreach (string value in values)
                        {
                            // Only the part before the first ';' is kept, so "sid=a; Path=/"
                            // stores "sid=a". With several headers the last one wins, and it is
                            // taken whatever the status.
                            cookie = value.Split(';')[0];
                        }
                    }
                    data.resp = res.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                // Blocking on .Result wraps errors in AggregateException, and GetBaseException
                // reaches the inner cause. resp then stays null and status keeps its default of 0.
                data.respError = ex.GetBaseException().Message;
            }
            return data;
        });
        Global.i.StartCoroutine(WaitReply(task, callback));
    }

    private static IEnumerator WaitReply(Task<ResponseData> task, ResponseExecute callback)
    {
        // The task is polled once a frame, so the callback runs on the main thread at the earliest
        // one frame later.
        while (!task.IsCompleted)
        {
            yield return null;
        }
        // Result does not throw, because the task catches every exception and always returns data.
        callback(task.Result);
    }

    public static bool HasWWWCookie()
    {
        return cookie != null;
    }

    public static string GetCookie()
    {
        return cookie;
    }

    /// <summary>
    /// Fetches url, saves it when a path is given, and calls back on the main thread.
    /// </summary>
    public static void DownloadFileThread(string url, string savePath, DownloadExecute callback, DownLoadData data)
    {
        // The work runs as a coroutine, not on another thread, and data is captured directly, so
        // the param argument is not read.
        Global.i.StartCoroutine(GameUtils.LoadWWW(new WWW(url), delegate(WWW www, System.Object param)
        {
            if (!CommonUtils.IsEmpty(savePath) && CommonUtils.IsEmpty(www.error))
            {
                // The file is written only when a path is given and the download had no error.
                File.WriteAllBytes(savePath, www.bytes);
            }
            // data must be non-null. The callback gets the WWW whether the download failed or not.
            data.www = www;
            callback(data);
        }, data));
    }
}
