/*
 * Builds GUIText children through GameUtils.GetGUIText, with black text centred on a pixel offset.
 */
using UnityEngine;

/// <summary>
/// 文字元素
/// </summary>
public class FontTool
{
    /// <summary>
    /// A GUIText child of parent centred on h, v.
    /// </summary>
    public static GUIText GetGUITextCC(Component parent, float h, float v, string text)
    {
        // The child is named "GUIText" and is anchored MiddleCenter, so h, v is the text's centre
        // in pixels.
        GUIText txt = GameUtils.GetGUIText(parent.transform, "GUIText", Color.black, TextAnchor.MiddleCenter, h, v);
        txt.text = text;
        return txt;
    }

    public static GUIText GetGUITextCC(Component parent, float h, float v)
    {
        // This gives an empty label that callers fill in later.
        return GetGUITextCC(parent, h, v, string.Empty);
    }

    public static GUIText GetGUITextWhiteMatCC(Component parent, float h, float v)
    {
        GUIText txt = GetGUITextCC(parent, h, v);
        // This sets the material's colour, separate from the black text colour that GetGUIText
        // set.
        txt.material.color = CustomColor.COLOR_WHITE;
        return txt;
    }
}
