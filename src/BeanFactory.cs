/*
 * Turns a server reply into game state. The request's "m" field picks a BaseAction from
 * BeanFactory, and that action's DoProcess reads the reply fields. On login, UserAction stores the
 * user in DataFactory, copies server settings into shared statics and loads the Room scene. On a
 * later refresh, it re-parses into the existing own UserData and updates UserUi.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 回包处理
/// </summary>
public abstract class BaseAction
{
    public abstract void DoProcess(JSONObject json);
}

/// <summary>
/// m -> 处理回包的 action
/// </summary>
public class BeanFactory
{
    /// <summary>
    /// "l" and "up" each get their own UserAction instance, and it lives for the whole program.
    /// </summary>
    private static Dictionary<string, BaseAction> actionDict = new Dictionary<string, BaseAction>()
    {
        { "l", new UserAction() },
        { "up", new UserAction() },
    };

    public static BaseAction GetAction(string m)
    {
        BaseAction action;
        // An unknown m leaves action null, so callers get null rather than an exception. A null m
        // makes TryGetValue throw ArgumentNullException.
        actionDict.TryGetValue(m, out action);
        return action;
    }
}

/// <summary>
/// "l": 登录进入游戏；"up": 刷新自己的用户数据
/// </summary>
public class UserAction : BaseAction
{
    public override void DoProcess(JSONObject json)
    {
        // This is null when the reply has no "user" object. Otherwise it is a JSONObject sharing
        // that nested dictionary.
        JSONObject user = json.GetRecd<JSONObject>("user");
        if (json.GetSend<string>("m") == "l")
        {
            UserData userData = new UserData();
            userData.Parse(user);
            // MyUserId must be set before anything reads DataFactory.MyUserData, because that
            // property looks up by it.
            DataFactory.MyUserId = userData.ID;
            DataFactory.MyUserNId = user.GetRecd<string>("nid");
            // After login the visited user is oneself, so OUserData returns the same object as
            // MyUserData.
            DataFactory.VisitUserId = DataFactory.MyUserId;
            DataFactory.VisitNId = DataFactory.MyUserNId;
            DataFactory.SetData(userData.ID, userData);
            BaseData.SetServerTime(CommonUtils.DateParse(json.GetRecd<string>("server_time")));
            BaseData.actLimitStartTime = json.GetRecd<string>("act_start");
            BaseData.actLimitEndTime = json.GetRecd<string>("act_end");
            BaseData.showWorldMsg = json.GetRecd<string>("show_world_msg") == "1";
            Global.i.cmFlag = json.GetRecd<string>("cm_flag") == "1";
            Global.i.fcmURL = json.GetRecd<string>("fcm_url");
            GameUtils.IsByVote = json.GetRecd<string>("by_vote") == "1";
            Poller.i.CalcOfflineTime();
            Global.i.isEnterGame = true;
            Global.i.loc = Locale.Room;
            // The scene loads last, after every static it may read has been filled.
            Application.LoadLevel("Room");
        }
        else if (user != null)
        {
            // Parsing into the stored object in place means every holder of MyUserData sees the
            // new values.
            UserData userData = DataFactory.MyUserData;
            userData.Parse(user);
            // UserUi.i is null when that view does not exist; then only the data is updated.
            if (UserUi.i != null)
            {
                UserUi.i.FreshPowerLine();
                UserUi.i.UpdateGameMoney(userData);
                UserUi.i.UpdateExpBar(userData);
            }
        }
    }
}
