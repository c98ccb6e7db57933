/*
 * Queues JSON requests, sends them one at a time to a game server over HTTP, and passes the
 * replies to per-message actions, retrying some failures. SendMsg stamps a rising req_id and a try
 * count, and AddSend files the request in a list sorted by that id. Each external Update call does
 * one of two things. While a network check is pending, it only polls the native network state.
 * Otherwise it sends the lowest-id request (at most once per 0.05 s) and handles one queued reply.
 * AddResponse is the send callback; ResponseExecute routes errors to HttpTimeOut and bodies to
 * ParseResp, and both of these can refile the request through AddSend.
 */
using System.Collections.Generic;
using System;
using System.Net;
using UnityEngine;

public class HTTPClientManager
{
    /// <summary>
    /// Single shared instance, created lazily by i and dropped by LogoutGC.
    /// </summary>
    private static HTTPClientManager instance;

    /// <summary>
    /// Next request id; each SendMsg takes one, so later requests sort after earlier ones in
    /// requestList.
    /// </summary>
    private long requestId = 1000;
    /// <summary>
    /// Set by Logout; once true, SendExecute sends nothing until LogoutGC replaces the instance.
    /// </summary>
    private bool logout = false;
    /// <summary>
    /// Pending requests keyed by req_id; SendExecute takes Keys[0], the smallest id, so the oldest
    /// pending request goes first.
    /// </summary>
    private SortedList<long, JSONObject> requestList;
    /// <summary>
    /// Replies waiting for Update; ResponseExecute takes one per call in arrival order.
    /// </summary>
    private Queue<ResponseData> responseList;
    /// <summary>
    /// Consecutive failed replies; a successful reply resets it, and HttpTimeOut compares it with
    /// Native.i.checkNetCnt to decide when a message type stops retrying.
    /// </summary>
    private int timeoutCnt = 0;
    /// <summary>
    /// While true, Update runs only CheckNet, so nothing is sent and queued replies wait.
    /// </summary>
    private bool checkNet = false;
    public string browserCookie;
    /// <summary>
    /// Time of the last server reply handled by ParseResp; Logout picks its message by how long ago
    /// this was.
    /// </summary>
    private DateTime clientLastConnectDate;
    /// <summary>
    /// Time.time of the last send attempt; with sleepTime 0.05 this allows about 20 sends per
    /// second at most.
    /// </summary>
    private float preSendTime;
    private float sleepTime = 0.05f;
    private HTTPClientManager()
    {
        this.clientLastConnectDate = DateTime.Now;
        this.requestList = new SortedList<long, JSONObject>();
        this.responseList = new Queue<ResponseData>();
        this.checkNet = false;
        this.logout = false;
        this.timeoutCnt = 0;
        this.browserCookie = string.Empty;
    }
    public static HTTPClientManager i
    {
        get
        {
            if (instance == null)
            {
                instance = new HTTPClientManager();
            }
            return instance;
        }
    }
    /// <summary>
    /// 发送消息
    /// </summary>
    /// <param name="json"></param>
    public void SendMsg(JSONObject json)
    {
        // The id is added before the counter rises, so the first request gets 1000; trycnt starts
        // at 0 and AddSend raises it to 1 when filing.
        json.Add("req_id", this.requestId++);
        json.JustAdd("trycnt", 0);
        this.AddSend(json);
    }

    /// <summary>
    /// 加入通讯列表
    /// 如果网络不通，则检测网络连接状态
    /// </summary>
    /// <param name="json"></param>
    private void AddSend(JSONObject json)
    {
        Debug.Log("[HTTPClientManager.AddSend] AddSend Start !");
        // A network that is not reported unreachable but not ABLE starts a native check; the
        // request below is still filed and waits until CheckNet clears checkNet.
        if (!Native.i.NotReachable && Native.i.netState != NetState.ABLE)
        {
            Native.i.CheckNetAble();
            this.checkNet = true;
        }

        // With 250 or more pending requests the new one is dropped with only a warning.
        if (this.requestList.Count < 250)
        {
            int trycnt = json.GetSend<int>("trycnt");
            int maxtry = 1;
            switch (json.GetSend<string>("m"))
            {
                case "c":
                case "e":
                    maxtry = 2;
                    break;
            }
            // Example: after entering the game, a request whose m is "x" is filed with trycnt 1;
            // on a retry, 1 >= maxtry 1 drops it, while m "c" or "e" gets one more send. Before
            // entering the game only trycnt > 20 stops it, allowing 21 filings.
            if (trycnt > 20 || (Global.i.isEnterGame && trycnt >= maxtry))
            {
                return;
            }
            json.JustAdd("trycnt", trycnt + 1);
            long key = json.GetSend<long>("req_id");
            // Indexer assignment, so refiling with the same req_id replaces the pending entry
            // instead of throwing.
            this.requestList[key] = json;
        }
        else
        {
            Debug.LogWarning("[HTTPClientManager.AddSend] Too many requests !");
        }
    }
    /// <summary>
    /// 判断是否有回包
    /// </summary>
    /// <param name="data"></param>
    private void AddResponse(ResponseData data)
    {
        // Removes any pending copy of the same request so it is not sent again after its reply
        // arrived.
        long req_id = data.sendJson.GetSend<long>("req_id");
        if (this.requestList.ContainsKey(req_id))
        {
            this.requestList.Remove(req_id);
        }
        this.responseList.Enqueue(data);
    }

    /// <summary>
    /// 外部调用
    /// </summary>
    public void Update()
    {
        if (this.checkNet)
        {
            this.CheckNet();
            return;
        }
        this.SendExecute();
        this.ResponseExecute();
    }

    /// <summary>
    /// 处理通讯次数
    /// 对返回信息进行执行
    /// </summary>
    private void ResponseExecute()
    {
        if (this.responseList.Count <= 0)
        {
            return;
        }
        ResponseData data = this.responseList.Dequeue();
        // Two reply shapes: with a www object, an error string on the reply or on the www marks
        // failure; without one, only status OK counts as success.
        if (data.www != null)
        {
            if (!CommonUtils.IsEmpty(data.respError) || !CommonUtils.IsEmpty(data.www.error))
            {
				Debug.Log("[HTTPClientManager.ResponseExecute] respError : " + data.respError + ", data.www.error : " + data.www.error + ", send json : " + data.sendJson.ToString());
                // The count rises before HttpTimeOut, which reads the new value.
                this.timeoutCnt += 1;
                this.HttpTimeOut(data.sendJson);
            }
            else
            {
                this.timeoutCnt = 0;
                bool success = this.ParseResp(data.wwwText, data.sendJson, true);
                // Before entering the game an unparsable reply refiles the request; otherwise the
                // reply data is released with GC.
                if (!success && !Global.i.isEnterGame)
                {
                    this.AddSend(data.sendJson);
                }
                else
                {
                    data.GC();
                }
            }
        }
        else
        {
            switch (data.status)
            {
                case HttpStatusCode.OK:
                    {
                        this.timeoutCnt = 0;
                        bool success = this.ParseResp(data.resp, data.sendJson, true);
                        if (!success && !Global.i.isEnterGame)
                        {
                            this.AddSend(data.sendJson);
                        }
                        else
                        {
                            data.GC();
                        }
                    }
                    break;
                default:
                    {
                        // Any status other than OK is handled like a timeout.
                        this.timeoutCnt += 1;
                        this.HttpTimeOut(data.sendJson);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// 判断当前是否达到执行条件
    /// </summary>
    private void SendExecute()
    {
        // Guard order: after logout, with nothing pending, during a network check, or within
        // sleepTime of the last attempt, nothing is sent.
        if (this.logout)
        {
            return;
        }
        if (this.requestList.Count <= 0)
        {
            return;
        }
        if (this.checkNet)
        {
            return;
        }

        if (Time.time - this.preSendTime < this.sleepTime)
        {
            return;
        }
        this.preSendTime = Time.time;
        // A changed cookie ends the session; Logout sets the flag, so this and all later requests
        // stay in the list unsent.
        if (!this.CheckCookie())
        {
            this.Logout();
            return;
        }
        long key = this.requestList.Keys[0];
        JSONObject json = null;
        this.requestList.TryGetValue(key, out json);
        // Removed before posting, so the request returns to the list only if a failure path calls
        // AddSend again.
        this.requestList.Remove(key);
        HTTPBase.TimeoutTime = 50000;
        // Requests flagged msg_s, such as Poller's per-minute message poll, go to
        // UrlMgr.msgServer; all others go to UrlMgr.server.
        if (json.SendHasKey("msg_s"))
        {
            HTTPBase.PostDataThread(UrlMgr.msgServer, json, new ResponseExecute(this.AddResponse));
        }
        else
        {
            HTTPBase.PostDataThread(UrlMgr.server, json, new ResponseExecute(this.AddResponse));
        }
    }

    /// <summary>
    /// 监听Native平台的网络状态
    /// </summary>
    /// <returns></returns>
    private bool CheckNet()
    {
        Debug.Log("[HTTPClientManager.CheckNet] netState ; " + Native.i.netState);
        // NONE leaves checkNet set so the next Update checks again; ABLE clears it and dismisses
        // the notice; ENABLE clears it and shows the native alert unless the game is entered with
        // Constants.userCache set.
        switch (Native.i.netState)
        {
            case NetState.NONE:
                break;
            case NetState.ABLE:
                this.checkNet = false;
                NoticeUi.Unact();
                break;
            case NetState.ENABLE:
                this.checkNet = false;
                if (!Global.i.isEnterGame || !Constants.userCache)
                {
                    Native.i.AlertNetEnable(false);
                }
                break;
        }
        return true;
    }
    /// <returns>如果请求发送后收到的服务器的返回状态与发送请求前不一致，返回false</returns>
    private bool CheckCookie()
    {
        // Fails only when both the stored browserCookie and the current WWW cookie are non-empty
        // and differ; before entering the game, without a WWW cookie, or with either value empty,
        // it passes.
        if (!Global.i.isEnterGame)
        {
            return true;
        }
        if (!SwithPlat.IsWestern())
        {
            Native.i.JSCall("GetUnityCookie", new object[0]);
        }
        if (!HTTPBase.HasWWWCookie())
        {
            return true;
        }
        string newCookie = HTTPBase.GetCookie();

        if (CommonUtils.IsEmpty(this.browserCookie) || CommonUtils.IsEmpty(newCookie) || newCookie == this.browserCookie)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Chooses by message type m whether a failed request is refiled, returning true when the
    /// failure count hit its limit.
    /// </summary>
    private bool HttpTimeOut(JSONObject json)
    {
        bool confirm = false;

        switch (json.GetSend<string>("m"))
        {
            // m "p" is never retried; cmd "gg" or "kr" only logs the request.
            case "p":
                if (json.SendHasKey("cmd"))
                {
                    switch (json.GetSend<string>("cmd"))
                    {
                        case "gg":
                            Debug.Log("pay time out : " + json.ToString());
                            break;
                        case "kr":
                            Debug.Log("pay time out : " + json.ToString());
                            break;
                    }
                }
                break;
            // These types are dropped on failure without a retry.
            case "s":
            case "b":
            case "g":
                break;
            case "l":
                // m "l" is retried only while no user id is known, with trycnt reset so AddSend's
                // limits never end it; the count resets at twice checkNetCnt, e.g. after the sixth
                // straight failure when checkNetCnt is 3.
                if (CommonUtils.IsEmpty(DataFactory.MyUserId))
                {
                    if (this.timeoutCnt >= Native.i.checkNetCnt * 2)
                    {
                        this.timeoutCnt = 0;
                        confirm = true;
                    }
                    json.JustAdd("trycnt", 0);
                    this.AddSend(json);
                }
                break;
            // m "ud" is always retried with trycnt reset, and the count wraps at checkNetCnt.
            case "ud":
                if (this.timeoutCnt >= Native.i.checkNetCnt)
                {
                    this.timeoutCnt = 0;
                    confirm = true;
                }
                json.JustAdd("trycnt", 0);
                this.AddSend(json);
                break;
            default:
                // Below checkNetCnt failures other types retry through AddSend, where trycnt still
                // limits them. At the limit the request goes to CSrvMng.ParseResp; if that returns
                // false, the count resets. The request is then resent only before entering the
                // game and only if CSrvMng.NeedNet is true. After entering, a notice is shown when
                // userCache is set.
                if (this.timeoutCnt >= Native.i.checkNetCnt)
                {
                    if (!CSrvMng.ParseResp(json, false, true))
                    {
                        this.timeoutCnt = 0;
                        bool needNet = CSrvMng.NeedNet(json);
                        if (!Global.i.isEnterGame && needNet)
                        {
                            this.AddSend(json);
                        }
                        else if (Constants.userCache && needNet)
                        {
                            NoticeUi.iNote(MsgManager.GetMsgContent("10170"));
                        }
                        confirm = true;
                    }
                }
                else
                {
                    this.AddSend(json);
                }
                break;
        }
        return confirm;
    }

    /// <summary>
    /// Returns false only when the body cannot be parsed, which makes ResponseExecute refile before
    /// entering the game; every other outcome, an exception included, returns true so nothing is
    /// resent.
    /// </summary>
    public bool ParseResp(string respStr, JSONObject json, bool fromServer)
    {
		Debug.Log("[HTTPClientManager.ParseResp] request: " + JSONObject.ToString(json.SendData));
		Debug.Log("[HTTPClientManager.ParseResp] respStr: "+respStr);
        try
        {
            // The returned object replaces json, so later reads of both sent and received fields
            // use it.
            json = json.ParseRecdJson(respStr);
            if (json == null)
            {
                return false;
            }
            string rm = json.GetRecd<string>("rm");
            // These rm codes end handling without the message's action: "11003" shows a quit alert
            // with the Base64-decoded ssm text, "98" logs out, "97" makes the JS call RetWelcome,
            // and "404" and "99" are ignored.
            switch (rm)
            {
                case "11003":
					MsgConfirmUI.i.Alert(false,new OkFunction(Tool.Quit),null,"11003",CommonUtils.Base64Decode(json.GetRecd<string>("ssm"))); 
			return true;
                case "404":
                case "99":
                    return true;
                case "502":
                case "504":
                    // Gateway errors requeue the request; its action waits for the real reply.
                    this.AddSend(json);
                    return true;
                case "98":
                    this.Logout();
                    return true;
                case "97":
                    Native.i.JSCall("RetWelcome", new object[0]);
                    return true;
            }
            string m = json.GetSend<string>("m");
            // The action is looked up by the request's m; with none found the reply is accepted
            // and dropped.
            BaseAction action = BeanFactory.GetAction(m);
            if (action == null)
            {
                return true;
            }
            action.DoProcess(json);
            // Only server replies reach CSrvMng.RecData and refresh the last-contact time.
            if (fromServer)
            {
                CSrvMng.RecData(json);
                this.clientLastConnectDate = DateTime.Now;
            }
        }
        catch (Exception ex)
        {
            Debug.LogWarning("[HTTPClientManager.ParseResp] exception : " + ex.Message + ex.StackTrace);
        }
        return true;
    }

    private void Logout()
    {
        this.logout = true;
        // More than 690 minutes (11.5 hours) since the last server reply shows message 10038,
        // otherwise 10033; both buttons call Native.i.Logout.
        if (DateTime.Now.Subtract(this.clientLastConnectDate).TotalMinutes > 690)
        {
            MsgConfirmUI.i.Alert(false, new OkFunction(Native.i.Logout), false, new CancelFunction(Native.i.Logout), false, "10038");
        }
        else
        {            
            Debug.LogWarning("Logout!!");
            MsgConfirmUI.i.Alert(false, new OkFunction(Native.i.Logout), false, new CancelFunction(Native.i.Logout), false, "10033");
        }
    }

    /// <summary>
    /// The next access to i builds a fresh manager with empty lists, req_id back at 1000 and the
    /// logout flag cleared.
    /// </summary>
    public static void LogoutGC()
    {
        instance = null;
    }
}
