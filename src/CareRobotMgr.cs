/*
 * Shows the care robot's remaining minutes as the title of a PlainUi view.
 */
using UnityEngine;

/// <summary>
/// 看护机器人界面，由 "RobotUI" 场景创建
/// </summary>
public class CareRobotMgr : PlainUi
{
    public static CareRobotMgr i;

    public override void Awake()
    {
        i = this;
        base.Awake();
        // Refresh writes txtTitle, which base.Awake creates, so it must run after that call.
        Refresh();
    }

    /// <summary>
    /// 显示机器人剩余时间
    /// </summary>
    public void Refresh()
    {
        // For example, a left time of 30 gives the title followed by " 30分钟".
        txtTitle.text = LocalLang.TipsConst.TIPS_CARE_MACHIN + " " + DataFactory.MyUserData.prop.m_fLeftTime + "分钟";
    }
}
