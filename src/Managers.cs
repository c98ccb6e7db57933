/// <summary>
/// Ticks into parts of the game that are not in this program.
/// </summary>
public class MoneyManager
{
    /// <summary>
    /// Created once on first use of the class, so every caller reaches the same object.
    /// </summary>
    public static readonly MoneyManager Instance = new MoneyManager();
    public void Update()
    {
    }
    public void UpdateSecond()
    {
    }
    public void UpdatePerMin()
    {
    }
}

public class PayFileOpt
{
    /// <summary>
    /// Like the other i and Instance fields here, this is a readonly object made once.
    /// </summary>
    public static readonly PayFileOpt i = new PayFileOpt();
    public void Update()
    {
    }
}

public class TaskManager
{
    /// <summary>
    /// Static, so it is called on the class rather than an instance.
    /// </summary>
    public static void Update()
    {
    }
}

public class IconManager
{
    public static void Update()
    {
    }
}

public class GiftManager
{
    public static readonly GiftManager i = new GiftManager();
    public void Update()
    {
    }
}

public class InterMng
{
    public static readonly InterMng Instance = new InterMng();
    public void Update()
    {
    }
}

public class CacheMng
{
    public static readonly CacheMng i = new CacheMng();
    public void Update()
    {
    }
}

public class ItemManager
{
    public static void Update()
    {
    }
}

public class ParkMgr
{
    public static readonly ParkMgr i = new ParkMgr();
    public void ChkFrdLive()
    {
    }
}

public class SoundManager
{
    public static void ClickBtn()
    {
    }
}

public class WorldMsgMng
{
    public static readonly WorldMsgMng i = new WorldMsgMng();
    /// <summary>
    /// 已收到的最大世界消息 id
    /// </summary>
    public int maxId;
}
