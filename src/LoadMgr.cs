/// <summary>
/// 平台传入的登录信息
/// </summary>
public class LoadMgr
{
    private static LoadMgr _i;
    public static LoadMgr i
    {
        get
        {
            // Created on first use and kept for the program's life.
            if (_i == null)
            {
                _i = new LoadMgr();
            }
            return _i;
        }
    }

    /// <summary>
    /// 平台用户 id
    /// </summary>
    public string uId = string.Empty;
}

public class LoginUi
{
    public static bool isBind;
}
