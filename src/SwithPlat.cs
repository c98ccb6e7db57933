/// <summary>
/// 平台判断
/// </summary>
public class SwithPlat
{
    public static bool IsWestern()
    {
        // Only WEB_FB counts, so with the default PC every check here is false.
        return ISFaceBook();
    }

    public static bool ISFaceBook()
    {
        return Native.i.myPlat == MyPlat.WEB_FB;
    }

    public static bool IsRenrenPlat()
    {
        return Native.i.myPlat == MyPlat.WEB_RR;
    }

    public static bool isIPhone
    {
        get { return Native.i.myPlat == MyPlat.IPHONE; }
    }
}
