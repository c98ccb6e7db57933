/*
 * Confirm and tip dialogs built on PlainUi. MsgConfirmUI adds a cloned cancel button to the base
 * close button. It fills its text from MsgManager and keeps the OK and cancel callbacks until the
 * next Alert replaces them. TipDlg and NoticeUi only reuse the base title and close button.
 */
using UnityEngine;

/// <summary>
/// 确认框：消息文字来自 MsgManager，确定和（需要时）取消按钮
/// </summary>
public class MsgConfirmUI : PlainUi
{
    public static MsgConfirmUI i
    {
        get { return Get<MsgConfirmUI>(); }
    }

    private GUITexture btnCancel;
    private GUIText txtCancel;
    private OkFunction okFunc;
    private object okParam;
    private CancelFunction cancelFunc;
    private object cancelParam;

    public override void Awake()
    {
        base.Awake();
        // Above every other view.
        Tool.DepthComp(3000, txtTitle, btnClose);
        // The depths 3000 and 3001 are above PlainUi's 2000 and 2001, so this box draws over other
        // PlainUi views, with each label over its button.
        Tool.DepthComp(3001, txtClose);
        // The cancel button is cloned from the close button, so it has the same texture and size
        // under the same parent.
        btnCancel = Tool.Inst<GUITexture>(btnClose);
        btnCancel.name = "btnCancel";
        Tool.GuiEH(btnCancel, 530);
        // The label sits 50 pixels right of its button's x of 530, the same offset used for the
        // close label.
        txtCancel = FontTool.GetGUITextCC(this, 580, 220, LocalLang.CANCEL);
        txtCancel.name = "txtCancel";
        Tool.DepthComp(3001, txtCancel);
    }

    public void Alert(string msgId, params object[] args)
    {
        Alert(false, null, null, null, null, msgId, args);
    }

    public void Alert(bool isCancel, OkFunction ok, object okParam, string msgId, params object[] args)
    {
        Alert(isCancel, ok, okParam, null, null, msgId, args);
    }

    /// <summary>
    /// Cancel shows when asked or when a cancel function is given; a click calls the button's
    /// function with its param and closes the box.
    /// </summary>
    public void Alert(bool isCancel, OkFunction ok, object okParam, CancelFunction cancel, object cancelParam, string msgId, params object[] args)
    {
        // An unknown msgId is used as the text itself, with args still put into it.
        Show<MsgConfirmUI>(string.Format(MsgManager.GetMsgContent(msgId), args));
        txtClose.text = LocalLang.OK;
        // With a cancel button, OK moves to x 330 and its label to 380. Without one it stays at
        // 430 with its label at 480.
        Tool.GuiEH(btnClose, isCancel || cancel != null ? 330 : 430);
        txtClose.pixelOffset = new Vector2(btnClose.pixelInset.x + 50, txtClose.pixelOffset.y);
        Tool.ActComp(isCancel || cancel != null, btnCancel, txtCancel);
        // Every call replaces all four callbacks and params, so an earlier Alert's functions are
        // never called later.
        okFunc = ok;
        this.okParam = okParam;
        cancelFunc = cancel;
        this.cancelParam = cancelParam;
    }

    public override void MouseUp(GUIElement guiE, Vector3 posi)
    {
        if (guiE == btnClose || guiE == txtClose)
        {
            // The box hides before okFunc runs, so a function that opens another Alert reuses this
            // box and it stays shown.
            SetAct(false);
            if (okFunc != null) okFunc(okParam);
        }
        else if (guiE == btnCancel || guiE == txtCancel)
        {
            SetAct(false);
            if (cancelFunc != null) cancelFunc(cancelParam);
        }
    }
}

/// <summary>
/// 提示框：标题、文字和一个按钮
/// </summary>
public class TipDlg : PlainUi
{
    public static TipDlg i
    {
        get { return Get<TipDlg>(); }
    }

    public void AlertMsg(string title, string text, string ok)
    {
        // For example, title "T", text "x" gives the title "T: x".
        Show<TipDlg>(title + ": " + text);
        txtClose.text = ok;
    }
}

/// <summary>
/// 公告条
/// </summary>
public class NoticeUi : PlainUi
{
    public static void iNote(string text)
    {
        Show<NoticeUi>(text);
    }

    public static void Unact()
    {
        // Creates the bar if it was never shown, then hides it.
        Get<NoticeUi>().SetAct(false);
    }
}
