/*
 * Holds the player's account record as the server sends it, plus a few values derived from it.
 * Parse fills every field from one JSON user record, including the nested prop record. Parse
 * writes into the existing UserProp instead of replacing it. The two expiry properties compare
 * stored date strings with BaseData.nowServerDateTime on every read, so their answer changes as
 * server time advances without any reparse. FreshCareDog lowers the prop's remaining minutes by
 * one and redraws UserUi only when that UI exists.
 */
using System;

/// <summary>
/// 用户数据
/// </summary>
public class UserData
{
    /// <summary>
    /// 每个在线礼包需要等待的秒数，按礼包 id
    /// </summary>
    public static int[] NEED_TIME_ARR = new int[] { 60, 300, 600, 1200, 1800, 3600 };

    public string ID;
    public string NickName;
    public bool IsBoy;
    public int gameMoney;
    public int level;
    public int exp;
    public int levelExp;
    public int power;
    public int maxPower;
    public int onlinePackageId;
    public int onlineLeftSeconds;
    public string newPackage;
    public int beautyCnt;
    public string cardFrdExpire;
    public string cardExpExpire;
    public int cardExpRate;
    public bool mustSysBkDog;
    public UserProp prop = new UserProp();

    public string sGameMoney
    {
        get { return gameMoney.ToString(); }
    }

    public bool isCardFrdExpire
    {
        // True when the parsed expiry date is earlier than the current server time;
        // isCardExpExpire below applies the same test to cardExpExpire.
        get { return CommonUtils.DateParse(cardFrdExpire) < BaseData.nowServerDateTime; }
    }

    public bool isCardExpExpire
    {
        get { return CommonUtils.DateParse(cardExpExpire) < BaseData.nowServerDateTime; }
    }

    /// <summary>
    /// 看护机器人每分钟减少一分钟
    /// </summary>
    public void FreshCareDog()
    {
        // Clamps at zero, so 0.5 minutes left becomes 0 rather than -0.5, and calls after expiry
        // keep it at 0.
        prop.m_fLeftTime = Math.Max(0, prop.m_fLeftTime - 1);
        if (UserUi.i != null)
        {
            UserUi.i.FreshCareRobot();
        }
    }

    /// <summary>
    /// 从服务器的用户记录读取
    /// </summary>
    public void Parse(JSONObject json)
    {
        ID = json.GetRecd<string>("u");
        NickName = json.GetRecd<string>("nick_name");
        // Only the exact string "1" counts as a boy; any other value gives false, and mustSysBkDog
        // below uses the same rule.
        IsBoy = json.GetRecd<string>("sex") == "1";
        gameMoney = json.GetRecd<int>("money");
        level = json.GetRecd<int>("level");
        exp = json.GetRecd<int>("exp");
        levelExp = json.GetRecd<int>("level_exp");
        power = json.GetRecd<int>("power");
        maxPower = json.GetRecd<int>("max_power");
        onlinePackageId = json.GetRecd<int>("online_package_id");
        onlineLeftSeconds = json.GetRecd<int>("online_left_seconds");
        newPackage = json.GetRecd<string>("new_package");
        beautyCnt = json.GetRecd<int>("beauty_cnt");
        cardFrdExpire = json.GetRecd<string>("card_frd_expire");
        cardExpExpire = json.GetRecd<string>("card_exp_expire");
        cardExpRate = json.GetRecd<int>("card_exp_rate");
        mustSysBkDog = json.GetRecd<string>("must_sys_bk_dog") == "1";
        // The nested record fills the existing prop object field by field, so code already holding
        // prop sees the new values.
        JSONObject propJson = json.GetRecd<JSONObject>("prop");
        prop.m_fLeftTime = propJson.GetRecd<float>("left_time");
        prop.family_id = propJson.GetRecd<int>("family_id");
        prop.family_post = propJson.GetRecd<int>("family_post");
    }
}

public class UserProp
{
    /// <summary>
    /// 看护机器人剩余分钟
    /// </summary>
    public float m_fLeftTime;
    public int family_id;
    public int family_post;
}
