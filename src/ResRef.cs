/*
 * Scene components that publish their set-up textures through a static i set in Awake.
 */
using UnityEngine;

/// <summary>
/// 场景里设置的头像图片
/// </summary>
public class ResRef : MonoBehaviour
{
    public static ResRef i;
    public Texture2D boyIcon;
    public Texture2D girlIcon;
    public Texture2D npcIcon;

    public void Awake()
    {
        // Stays null until the scene object wakes. A second instance replaces the first.
        i = this;
    }
}

/// <summary>
/// 场景里设置的底色图片
/// </summary>
public class DarkUi : MonoBehaviour
{
    public static DarkUi i;
    public Texture2D whiteTt;

    public void Awake()
    {
        i = this;
    }
}
