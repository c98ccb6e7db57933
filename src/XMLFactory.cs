/*
 * Parses XML text and returns the root element; malformed text throws XmlException.
 */
using System.Xml;

public class XMLFactory
{
    /// <summary>
    /// 返回文档的根元素
    /// </summary>
    public static XmlElement ParseXML(string text)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(text);
        return doc.DocumentElement;
    }
}
