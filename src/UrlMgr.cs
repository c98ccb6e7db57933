/// <summary>
/// 服务器地址，默认指向本机
/// </summary>
public class UrlMgr
{
    /// <summary>
    /// Every address below is rebuilt from host each time it is read, so changing host at runtime
    /// moves them all.
    /// </summary>
    public static string host = "http://127.0.0.1:8080/";

    public static string server { get { return host + "game"; } }
    public static string msgServer { get { return host + "msg"; } }
    public static string resUrl { get { return host; } }
    public static string headUrl { get { return host + "head/"; } }
}
