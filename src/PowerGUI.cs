using UnityEngine;

/// <summary>
/// 扣体力时飘起的数字，约一秒后消失
/// </summary>
public class PowerGUI
{
    public GUITexture guiPowerBg;
    public GUITexture guiPowerNum;
    private float startTime = Time.time;

    public bool Visible
    {
        set { Tool.ActComp(value, guiPowerBg, guiPowerNum); }
    }

    /// <summary>
    /// Moves up each frame; after a second both are destroyed and false is returned.
    /// </summary>
    public bool ChgPos()
    {
        if (Time.time - startTime > 1)
        {
            Tool.Destroy(guiPowerBg.gameObject);
            Tool.Destroy(guiPowerNum.gameObject);
            return false;
        }
        Tool.GuiEV(guiPowerBg, guiPowerBg.pixelInset.y + 1);
        Tool.GuiEV(guiPowerNum, guiPowerNum.pixelInset.y + 1);
        return true;
    }
}
