// A stand-in of the game's server: the users it keeps in memory.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text.Json.Nodes;
using System.Threading;

// One player's record, with plain starting values.
public class UserRecord
{
    // Seconds to wait for each online package id.
    public static readonly int[] NEED_TIME = { 60, 300, 600, 1200, 1800, 3600 };

    public string u;
    public string nid;
    public string nickName;
    public string sex = "1";
    public int money = 1000;
    public int level = 3;
    public int exp = 45;
    public int levelExp = 100;
    public int power = 80;
    public int maxPower = 100;
    public int onlinePackageId = 0;
    // When the wait for the current online package began.
    public DateTime packageStart = DateTime.Now;
    public int beautyCnt = 0;
    public DateTime cardFrdExpire = DateTime.Now.AddDays(7);
    public DateTime cardExpExpire = DateTime.Now.AddDays(7);
    public int cardExpRate = 2;
    // Care-robot minutes, counting down from robotStart.
    public int leftTime = 30;
    public DateTime robotStart = DateTime.Now;
    public int familyId = 0;
    public int familyPost = 0;

    public static string Fmt(DateTime t)
    {
        return t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
    }

    // cmd "10": move the online package on.
    public void NextPackage()
    {
        lock (this)
        {
            onlinePackageId++;
            packageStart = DateTime.Now;
        }
    }

    // cmd "1": refresh power, 5 more up to the maximum.
    public void AddPower()
    {
        lock (this)
        {
            power = Math.Min(power + 5, maxPower);
        }
    }

    // The record as the client reads it, with the waits left now, never below 0.
    public JsonObject ToJson()
    {
        lock (this)
        {
            TimeSpan waited = DateTime.Now - packageStart;
            int onlineLeftSeconds = onlinePackageId < NEED_TIME.Length ? Math.Max(0, NEED_TIME[onlinePackageId] - (int)waited.TotalSeconds) : 0;
            return new JsonObject
            {
                ["u"] = u,
                ["nid"] = nid,
                ["nick_name"] = nickName,
                ["sex"] = sex,
                ["money"] = money,
                ["level"] = level,
                ["exp"] = exp,
                ["level_exp"] = levelExp,
                ["power"] = power,
                ["max_power"] = maxPower,
                ["online_package_id"] = onlinePackageId,
                ["online_left_seconds"] = onlineLeftSeconds,
                ["new_package"] = "0",
                ["beauty_cnt"] = beautyCnt,
                ["card_frd_expire"] = Fmt(cardFrdExpire),
                ["card_exp_expire"] = Fmt(cardExpExpire),
                ["card_exp_rate"] = cardExpRate,
                ["must_sys_bk_dog"] = "0",
                ["prop"] = new JsonObject
                {
                    ["left_time"] = Math.Max(0, leftTime - (int)(DateTime.Now - robotStart).TotalMinutes),
                    ["family_id"] = familyId,
                    ["family_post"] = familyPost,
                },
            };
        }
    }
}

// All users by id, safe to use from several threads.
public class UserStore
{
    private readonly ConcurrentDictionary<string, UserRecord> users = new ConcurrentDictionary<string, UserRecord>();
    private int nextNid = 10000;

    // The user with this id, made when new; an empty id gets a generated one.
    public UserRecord GetOrCreate(string id)
    {
        while (string.IsNullOrEmpty(id))
        {
            string gen = "9" + Random.Shared.Next(0, 1000000).ToString("D6");
            if (!users.ContainsKey(gen))
            {
                id = gen;
            }
        }
        return users.GetOrAdd(id, key => new UserRecord
        {
            u = key,
            nid = Interlocked.Increment(ref nextNid).ToString(CultureInfo.InvariantCulture),
            nickName = "Player" + key,
        });
    }

    public UserRecord Find(string id)
    {
        UserRecord user;
        if (!string.IsNullOrEmpty(id) && users.TryGetValue(id, out user))
        {
            return user;
        }
        return null;
    }
}
