using System;
using System.Globalization;
using System.Text;

/// <summary>
/// 通用工具：字符串、数字、日期
/// </summary>
public static class CommonUtils
{
    public static bool IsEmpty(string str)
    {
        return string.IsNullOrEmpty(str);
    }

    /// <summary>
    /// Text that is no number gives 0.
    /// </summary>
    public static int ParseInt(string str)
    {
        int n;
        int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out n);
        return n;
    }

    /// <summary>
    /// Reads a hex id such as "10103000"; text that is no hex number gives 0.
    /// </summary>
    public static int ParseInt16(this string str)
    {
        int n;
        int.TryParse(str, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out n);
        return n;
    }

    /// <summary>
    /// "yyyy-MM-dd HH:mm:ss"; text that is no date gives DateTime.MinValue.
    /// </summary>
    public static DateTime DateParse(string str)
    {
        DateTime date;
        DateTime.TryParse(str, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        return date;
    }

    public static string GetFormatDate(DateTime date, string format)
    {
        return date.ToString(format, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// 服务器文本使用 Base64 编码
    /// </summary>
    public static string Base64Decode(string str)
    {
        if (IsEmpty(str)) return string.Empty;
        return Encoding.UTF8.GetString(Convert.FromBase64String(str));
    }
}
