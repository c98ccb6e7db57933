/*
 * Shows a hover tip next to a GUI element. Each frame it hit-tests the mouse, creates the tip text
 * on the first hover, then shows or hides it and places it on the side given by tipDir.
 */
using UnityEngine;

public enum Dir
{
    D,
    L,
    R,
}

/// <summary>
/// 鼠标停在元素上时，在 tipDir 一侧显示 tipTxt
/// </summary>
public class MsgRecvr : MonoBehaviour
{
    public Dir tipDir;
    public string tipTxt;
    private GUIText txtTip;

    public void Update()
    {
        GUIElement guiE = GetComponent<GUIElement>();
        // This is false when the object has no GUIElement, so the tip never appears.
        bool over = guiE != null && GUILayer.HitTest(Input.mousePosition) == guiE;
        if (over && txtTip == null)
        {
            txtTip = GameUtils.GetGUIText(transform, "tip", CustomColor.COLOR_WHITE, TextAnchor.MiddleCenter, 0, 0);
            // The position is set to 0, 0 so that pixelOffset alone places the tip. The z is one
            // above the element, so the tip draws over it.
            txtTip.transform.position = new Vector3(0, 0, transform.position.z + 1);
        }
        // Until the first hover there is nothing to show or hide.
        if (txtTip == null) return;
        Tool.ActComp(over, txtTip);
        if (!over) return;
        Rect rect = guiE.GetScreenRect();
        Vector2 pos = rect.center;
        txtTip.anchor = TextAnchor.MiddleCenter;
        // For a rect at x 100, y 50, size 80 by 20, the centre is 140, 60. D gives 140, 40; L
        // gives 90, 60 anchored right; R gives 190, 60 anchored left.
        switch (tipDir)
        {
            case Dir.D:
                pos.y = rect.y - 10;
                break;
            case Dir.L:
                pos.x = rect.x - 10;
                txtTip.anchor = TextAnchor.MiddleRight;
                break;
            case Dir.R:
                pos.x = rect.xMax + 10;
                txtTip.anchor = TextAnchor.MiddleLeft;
                break;
        }
        txtTip.pixelOffset = pos;
        // The text is set every frame, so a new tipTxt shows on the next frame.
        txtTip.text = tipTxt;
    }
}
