/// <summary>
/// 界面文字
/// </summary>
public class LocalLang
{
    /// <summary>
    /// Used as the OK button label in MsgConfirmUI.
    /// </summary>
    public const string OK = "确定";
    public const string CANCEL = "取消";
    /// <summary>
    /// Default label of every PlainUi close button.
    /// </summary>
    public const string CLOSE = "关闭";
    /// <summary>
    /// A format string: string.Format(STORAGE_OPEN_LV, 5) puts 5 in place of {0}.
    /// </summary>
    public const string STORAGE_OPEN_LV = "仓库{0}级开放";
    public const string TIMELIMIT_ACTIVITY = "限时活动";

    public class CommConst
    {
        public const string STR_PROMPT = "提示";
    }

    public class FixUi
    {
        public const string tip_storage = "仓库";
        public const string tip_market = "商城";
    }

    public class TipsConst
    {
        public const string TIPS_MSGS = "消息";
        public const string TIPS_CAPTURE = "拍照";
        public const string TIP_BINDING = "绑定账号";
        public const string TIPS_GIFT_MSG = "赠送礼物";
        public const string TIPS_INTER_MSG = "互动";
        public const string TIPS_GET_DOG = "领养小狗";
        /// <summary>
        /// CareRobotMgr puts the remaining minutes after this text.
        /// </summary>
        public const string TIPS_CARE_MACHIN = "看护机器人";
        public const string TIPS_BUTY_ADD = "报名选美";
        public const string TIPS_BUTY_RULE = "选美规则";
    }
}
