/*
 * Holds one request and its reply. Add builds SendData, and ToString serializes it for sending.
 * ParseRecdJson turns the reply text into nested dictionaries, lists and strings in recd, which
 * GetRecd reads with type conversion.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

/// <summary>
/// 通讯数据：SendData 为请求字段，recd 为回包字段
/// </summary>
public class JSONObject
{
    public Dictionary<string, object> SendData = new Dictionary<string, object>();
    public Dictionary<string, object> recd = new Dictionary<string, object>();

    /// <summary>
    /// A repeated key throws.
    /// </summary>
    public void Add(string key, object value)
    {
        // A repeated key throws ArgumentException; use JustAdd to overwrite.
        SendData.Add(key, value);
    }

    public void JustAdd(string key, object value)
    {
        SendData[key] = value;
    }

    public bool SendHasKey(string key)
    {
        return SendData.ContainsKey(key);
    }

    public T GetSend<T>(string key)
    {
        object value;
        SendData.TryGetValue(key, out value);
        // A missing key gives default(T), for example null for string and 0 for int.
        return Convert<T>(value);
    }

    /// <summary>
    /// A nested object is read as a JSONObject holding it as its recd.
    /// </summary>
    public T GetRecd<T>(string key)
    {
        object value;
        recd.TryGetValue(key, out value);
        Dictionary<string, object> dict = value as Dictionary<string, object>;
        if (dict != null && typeof(T) == typeof(JSONObject))
        {
            JSONObject json = new JSONObject();
            // The new object shares the nested dictionary rather than copying it.
            json.recd = dict;
            return (T)(object)json;
        }
        return Convert<T>(value);
    }

    /// <summary>
    /// Keeps the reply in recd and returns this; null when the text is no JSON object.
    /// </summary>
    public JSONObject ParseRecdJson(string text)
    {
        try
        {
            using (JsonDocument doc = JsonDocument.Parse(text))
            {
                // A reply such as "[1]" gives null and leaves recd as it was.
                if (doc.RootElement.ValueKind != JsonValueKind.Object) return null;
                recd = (Dictionary<string, object>)Read(doc.RootElement);
            }
        }
        catch (Exception)
        {
            // Invalid text or null text also ends here and gives null.
            return null;
        }
        return this;
    }

    public static string ToString(object data)
    {
        return JsonSerializer.Serialize(data);
    }

    public override string ToString()
    {
        // Only SendData is serialized, so recd never goes into a request.
        return ToString(SendData);
    }

    private static object Read(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object:
                Dictionary<string, object> dict = new Dictionary<string, object>();
                foreach (JsonProperty p in e.EnumerateObject())
                {
                    // A repeated JSON key keeps its last value.
                    dict[p.Name] = Read(p.Value);
                }
                return dict;
            case JsonValueKind.Array:
                List<object> list = new List<object>();
                foreach (JsonElement item in e.EnumerateArray())
                {
                    list.Add(Read(item));
                }
                return list;
            case JsonValueKind.String:
                return e.GetString();
            case JsonValueKind.Null:
                return null;
            default:
                // Numbers and booleans are kept as their raw text, so 1 and "1" both read as "1".
                // That is why callers compare flags with "1".
                return e.GetRawText();
        }
    }

    private static T Convert<T>(object value)
    {
        if (value == null) return default(T);
        // An exact match is returned as is. A string "12" read as int goes to ChangeType, which
        // gives 12.
        if (value is T) return (T)value;
        // A value that cannot be converted, such as a list read as int, throws here.
        return (T)System.Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }
}
