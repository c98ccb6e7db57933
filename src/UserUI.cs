/*
 * Builds and drives the top heads-up bar made of GUITexture and GUIText elements: the player's
 * avatar, money, level, experience bar, power line, and buttons for messages, camera, account
 * binding, gifts, storage, market, online and new packages, the activity, the care robot and
 * beauty voting. Start reads element sizes from ResInfoMgr, creates every element, attaches
 * MsgRecvr tooltips and depths, then collapses the bar by setting isAct to false. Whenever the
 * player changes location, one of the On… methods chooses which elements are active for that place
 * and for own-room versus visiting, then usually calls UpdateData to fill in own or visited-user
 * text and reposition buttons. Update runs the per-frame timers (feeds blink, power request,
 * power-loss popups, robot blink, online-package countdown), while MouseDown swaps in pressed
 * textures and MouseUp restores them and opens the matching panel. The static i holds the instance
 * that last ran Awake.
 */
using UnityEngine;

public class UserUi : MouseUi
{
    public Texture2D picMsgs;
    public Texture2D picMsgsDown;
    public Texture2D picCamera;
    public Texture2D picCameraDown;
    public Texture2D picBinding;
    public Texture2D picBindingDown;
    private GUITexture guiBinding;
    private GUITexture guiMsgs;
    private GUITexture guiCamera;
    private GUITexture guiBtyVote;

    /// <summary>
    /// Two frames that FreshRobot alternates between, indexed by picRobotIdx (0 or 1), so the array
    /// needs at least two entries.
    /// </summary>
    public Texture2D[] picRobot;//[0,1]
    private GUITexture guiRobot;
    //投票
    public Texture2D picTicketBar;
    private GUITexture guiTicketBar;
    private GUIText txtTicket;
    public Texture2D picBeautyAdd;
    public Texture2D picBeautyAddDown;
    private GUITexture guiBeautyAdd;
    public Texture2D picBeautyDetail;
    public Texture2D picBeautyDetailDown;
    private GUITexture guiBeautyDetail;

    public Texture2D picStorageLight;
    public Texture2D picStorageDown;
    private GUITexture guiStorage;

    public Texture2D picMarket;
    public Texture2D picMarketDown;
    private GUITexture guiMarket;

    public Texture2D picOnlinePackage;
    public Texture2D picOnlinePackageDown;
    public Texture2D picOnlinePackageTime;
    private GUITexture guiOnlinePackage;
    private GUITexture guiOnlinePackageTime;
    private GUIText txtOnlinePackageTime;

    public Texture2D picNewPackage;
    public Texture2D picNewPackageDown;
    private GUITexture guiNewPackage;
    /// <summary>
    /// Set in Awake, so other code can reach the bar as UserUi.i once Awake has run.
    /// </summary>
    public static UserUi i;
    public float barLen;//经验的长度
    public float powerLineWidth;//体力的长度
    public bool isShow;//是否显示界面

    public Texture2D picPowerTip;
    [System.NonSerialized]
    public GUITexture guiPowerTip;
    [System.NonSerialized]
    public GUIText guiTxtPowerTip;

    /// <summary>
    /// Computed by CheckActivity during Awake, before Start and any On… method read it to toggle
    /// m_btnActivity.
    /// </summary>
    private bool isInActivity = true;
    private bool _isAct = true;
    /// <summary>
    /// Expanded (true) or collapsed (false) state of the own-user panel; clicking the avatar, head
    /// or money text in MouseUp flips it.
    /// </summary>
    public bool isAct
    {
        get
        {
            return _isAct;
        }
        set
        {
            // The early return means that assigning the current value never repositions anything;
            // Start depends on the field starting at true so that its isAct = false really runs
            // the collapsed layout.
            if (_isAct == value) return;
            _isAct = value;
            // Level, name, experience bar and the extended background appear only in the expanded
            // state.
            Tool.ActComp(value, userExt, bar, userName, txtLvl);
            UpdateGuiCameraTipDir( Dir.D );
            // Brings the binding button back when no uId is known and the platform is not
            // Facebook, even if it was hidden earlier.
            if (CommonUtils.IsEmpty(LoadMgr.i.uId) && !SwithPlat.ISFaceBook())
            {
                Tool.ActComp(true, guiBinding);
            }
            // Expanded layout puts the row from 270 onward; binding, gift and interaction buttons
            // sit one feed-button width plus 4 past that base, so with a width of 40 they land at
            // 314. The camera button is given -100 in both states.
            if (value)
            {
                Tool.GuiEH(guiMsgs, 270);
                Tool.GuiEH(guiCamera, -100);
                Tool.GuiEH(guiBinding, 270 + btnFeedsInfo.h + 4);
                Tool.GuiEH(btnFeeds2, 270);
                Tool.GuiEH(guiBtyVote, 270);
                Tool.GuiEH(btnGift, 270 + btnFeedsInfo.h + 4) ;
                Tool.GuiEH( guiBtnInter, 270 + btnFeedsInfo.h + 4 );

                // Expanding inside the player's own room also opens CenterUI with the player's own
                // data.
                if (Global.i.IsMyRoom)
                {
                    UserData userData = DataFactory.MyUserData;
                    CenterUI.OpenUI(userData);
                }
            }
            else
            {
                // Collapsed layout uses a base of 120 (binding at 125), with the same width-plus-4
                // offset for the later buttons.
                Tool.GuiEH(guiMsgs, 120);
                Tool.GuiEH(guiCamera, -100);
                Tool.GuiEH(guiBinding, 125 + btnFeedsInfo.h + 4);
                Tool.GuiEH(btnFeeds2, 120);
                Tool.GuiEH(guiBtyVote, 120);
                Tool.GuiEH(btnGift, 120 + btnFeedsInfo.h + 4);
                Tool.GuiEH( guiBtnInter, 120 + btnFeedsInfo.h + 4 );
            }
        }
    }

    /// <summary>
    /// 调整提示的方向，由 isAct 状态和内外网状态决定
    /// </summary>
    private void UpdateGuiCameraTipDir(Dir dir)
    {
        // Returns quietly if the camera button carries no MsgRecvr; Start adds one, so this only
        // matters if the method were called before Start.
        MsgRecvr recvr = guiCamera.GetComponent<MsgRecvr>();
        if (recvr == null)
        {
            return;
        }
        recvr.tipDir = dir;
    }

    public void OnRoom()
    {
        // Room layout: the expanded-only elements and the vote button are hidden, and the power
        // line, messages and camera are shown.
        Tool.ActComp(false, userExt, bar, userName, txtLvl, guiBtyVote);
        Tool.ActComp(true, bgPower, bgPowerLine, guiMsgs, txtPower, guiCamera);
        // care robot open
        Tool.ActComp(Global.i.IsMyRoom && Global.i.loc == Locale.Room && DataFactory.MyUserData.prop.m_fLeftTime > 0, m_btnCareMach);

        Tool.ActComp(Global.i.IsMyRoom, guiStorage);
        Tool.ActComp(true, guiMarket);
        Tool.ActComp(isActOnlinePackage , guiOnlinePackage, guiOnlinePackageTime, txtOnlinePackageTime);
        Tool.ActComp( isInActivity , m_btnActivity );
        Tool.ActComp(isActNewPackage ,  guiNewPackage);
        Tool.ActComp(Global.i.IsMyRoom, txtMoney, user, userHead, userHeadBg, guiBtnInter, guiGetBaby);
        // On iPhone this second call overrides the IsMyRoom-only choice made just above for
        // guiGetBaby, also requiring ignoreOnline to be false.
        if (SwithPlat.isIPhone)
        {
            Tool.ActComp(Global.i.IsMyRoom && !Global.i.ignoreOnline, guiGetBaby);
        }
        // The visited-user group is the exact complement of the own-user group: one of the two is
        // active depending on IsMyRoom.
        Tool.ActComp(!Global.i.IsMyRoom, guiHeadBK, guiOHead, guiOBK, guiMoney, txtOName, txtOLvl, txtOExp, txtCMoney, btnGift);
        Tool.ActComp(false, guiTicketBar, txtTicket, guiBeautyAdd, guiBeautyDetail);
        Tool.ActComp(Global.i.IsMyRoom && Global.i.loc == Locale.Room && !DataFactory.MyUserData.isCardFrdExpire, guiRobot);
        // isShow gates FreshFeedsPic in Update, so the message blink only runs while the player is
        // in their own place.
        isShow = Global.i.IsMyRoom;
        FreshCardExpExpire();
        UpdateData();

    }

    /// <summary>
    /// The online-package controls show only while onlinePackageId is below 5 and platCmd is
    /// "1400"; MouseUp increments the id with each claim, so after the claim that takes it to 5
    /// they stay hidden.
    /// </summary>
    public bool isActOnlinePackage { get { return DataFactory.MyUserData.onlinePackageId < 5 && Native.i.platCmd == "1400"; } }
    /// <summary>
    /// Stays false once HideNewPackage has stored "1" in newPackage, so later scene changes do not
    /// bring the button back.
    /// </summary>
    public bool isActNewPackage { get { return DataFactory.MyUserData.newPackage != "1" && Native.i.platCmd == "1400"; } }

    /// <summary>
    /// The experience-rate arrow shows only in the player's own room while the experience card is
    /// unexpired.
    /// </summary>
    public void FreshCardExpExpire()
    {
        Tool.ActComp(Global.i.IsMyRoom && !DataFactory.MyUserData.isCardExpExpire , guiExpRate);
    }

    public void FreshCareRobot()
    {
        Tool.ActComp(Global.i.IsMyRoom && Global.i.loc == Locale.Room && DataFactory.MyUserData.prop.m_fLeftTime > 0, m_btnCareMach);
    }

    public void OnYard()
    {
        // Yard layout matches Room, except that getBaby, robot, experience-rate and storage are
        // always hidden.
        Tool.ActComp(false, userExt, bar, userName, txtLvl, guiGetBaby, guiRobot, guiExpRate , guiBtyVote );
        Tool.ActComp(true, bgPower, bgPowerLine, guiMsgs, txtPower, guiCamera);
        Tool.ActComp(Global.i.IsMyRoom && Global.i.loc == Locale.Room && DataFactory.MyUserData.prop.m_fLeftTime > 0, m_btnCareMach);
        Tool.ActComp(false, guiStorage);
        Tool.ActComp(true, guiMarket);
        Tool.ActComp(isInActivity, m_btnActivity);
        Tool.ActComp(Global.i.IsMyRoom, txtMoney, user, userHead, userHeadBg, guiBtnInter);
        Tool.ActComp(!Global.i.IsMyRoom, guiHeadBK, guiOHead, guiOBK, guiMoney, txtOName, txtOLvl, txtOExp, txtCMoney, btnGift);
        Tool.ActComp(false, guiTicketBar, txtTicket, guiBeautyAdd, guiBeautyDetail);
        isShow = Global.i.IsMyRoom;
        UpdateData();
        // Package visibility is applied after UpdateData, so ShowVisible's repositioning does not
        // affect these two.
        Tool.ActComp(isActOnlinePackage, guiOnlinePackage, guiOnlinePackageTime, txtOnlinePackageTime);
        Tool.ActComp(isActNewPackage, guiNewPackage);
    }
    public void OnPark()
    {
        // Park layout hides every feature button; the power and message group appears only in the
        // player's own park, and the camera is forced on.
        Tool.ActComp(false, userExt, bar, userName, txtLvl, guiGetBaby, guiRobot, guiExpRate , guiBtyVote , m_btnCareMach , guiStorage , guiMarket ,  m_btnActivity);
        Tool.ActComp(Global.i.IsMyRoom, bgPower, bgPowerLine, guiMsgs, txtMoney, txtPower, user, userHead, userHeadBg, guiBtnInter);
        Tool.ActComp(!Global.i.IsMyRoom, guiHeadBK, guiOHead, guiOBK, guiMoney, txtOName, txtOLvl, txtOExp, txtCMoney, btnGift);
        Tool.ActComp(false, guiTicketBar, txtTicket, guiBeautyAdd, guiBeautyDetail);
        Tool.ActComp(true, guiCamera);
        isShow = Global.i.IsMyRoom;
        UpdateData();
        // Packages are always hidden outside Room and Yard.
        Tool.ActComp(false, guiOnlinePackage, guiOnlinePackageTime, txtOnlinePackageTime);
        Tool.ActComp(false, guiNewPackage);
    }

    public void OnAuction() {
        Tool.ActComp( false, userExt, bar, userName, txtLvl, guiGetBaby, guiRobot, guiExpRate , guiBtyVote , m_btnCareMach , guiStorage , guiMarket ,  m_btnActivity );
        Tool.ActComp( Global.i.IsMyRoom, bgPower, bgPowerLine, guiMsgs, txtMoney, txtPower, user, userHead, userHeadBg, guiBtnInter );
        Tool.ActComp( !Global.i.IsMyRoom, guiHeadBK, guiOHead, guiOBK, guiMoney, txtOName, txtOLvl, txtOExp, txtCMoney, btnGift );
        // This later call wins over the lines above, so camera, messages, gift and interaction
        // buttons end up hidden at auctions regardless of IsMyRoom.
        Tool.ActComp( false, guiTicketBar, txtTicket, guiBeautyAdd, guiBeautyDetail , guiCamera , guiMsgs , btnGift , guiBtnInter );
        isShow = Global.i.IsMyRoom;
        UpdateData();
        Tool.ActComp( false, guiOnlinePackage, guiOnlinePackageTime, txtOnlinePackageTime );
        Tool.ActComp( false, guiNewPackage );
    }

    public void OnButy()
    {
        // Beauty-contest layout hides the power group, messages and feature buttons, then shows
        // the beauty add, detail, ticket and vote controls.
        Tool.ActComp(false, userExt, bar, userName, txtLvl, guiGetBaby, guiRobot, guiExpRate ,
            bgPower, bgPowerLine, guiBtnInter, guiMsgs, txtPower, btnFeeds2, m_btnCareMach, guiStorage, guiMarket, m_btnActivity);
        Tool.ActComp(Global.i.IsMyRoom, txtMoney, user, userHead, userHeadBg);
        Tool.ActComp(!Global.i.IsMyRoom, guiHeadBK, guiOHead, guiOBK, guiMoney, txtOName, txtOLvl, txtOExp, txtCMoney, btnGift);
        Tool.ActComp(true, guiBeautyAdd, guiBeautyDetail, guiTicketBar, txtTicket, guiBtyVote, guiCamera);
        isShow = Global.i.IsMyRoom;
        // The ticket text is refreshed before UpdateData, so it is current when the bar appears.
        UpdButyTicket();
        UpdateData();
        Tool.ActComp(false, guiOnlinePackage, guiOnlinePackageTime, txtOnlinePackageTime);
        Tool.ActComp(false, guiNewPackage);
    }
    public void OnSport()
    {
        // Sport layout hides every group except the camera; it does not call UpdateData, so the
        // texts keep their previous values.
        Tool.ActComp(false, userExt, bar, userName, txtLvl , guiGetBaby , guiRobot , guiExpRate , guiBtyVote ,
            btnFeeds2 , m_btnCareMach , guiStorage , guiMarket , m_btnActivity );
        Tool.ActComp(false, bgPower, bgPowerLine, guiMsgs, txtMoney, txtPower, user, userHead, userHeadBg, guiBtnInter);
        Tool.ActComp(false, guiHeadBK, guiOHead, guiOBK, guiMoney, txtOName, txtOLvl, txtOExp, txtCMoney, btnGift);
        Tool.ActComp(false, guiTicketBar, txtTicket, guiBeautyAdd, guiBeautyDetail); 
        // The camera is moved to 3 and its tooltip is pointed right (Dir.R), unlike the downward
        // tip used elsewhere.
        Tool.GuiEH(guiCamera, 3);
        Tool.ActComp(true, guiCamera);
        Tool.ActComp( false , guiBinding );
        UpdateGuiCameraTipDir(Dir.R);
        // Clearing isShow stops the message-button blink in Update while in sport or little-game
        // mode.
        isShow = false;

    }
    public void OnEnterPlant()
    {
        Tool.ActComp( false , guiMarket );
    }

    public void OnExitPlant() {
        Tool.ActComp( true , guiMarket );
    }
    /// <summary>
    /// Little games reuse the sport layout unchanged.
    /// </summary>
    public void OnLittleGame(){
        OnSport();  
    }



    public void UpdButyTicket()
    {
        // Shows the used vote count against the fixed limit, for example "3/10" when beautyCnt is
        // 3 and butyVoteCnt is 10.
        txtTicket.text = DataFactory.MyUserData.beautyCnt + "/" + Constants.butyVoteCnt;
    }


    /// <summary>
    /// Lays out the button row for own (isMy) or visited views; it is called from UpdateData after
    /// the visibility of each element has already been chosen.
    /// </summary>
    private void ShowVisible(bool isMy)
    {
        UpdateGuiCameraTipDir( Dir.D );
        if (CommonUtils.IsEmpty(LoadMgr.i.uId) && !SwithPlat.ISFaceBook())
        {
            Tool.ActComp(true, guiBinding);
        }
        if (isMy)
        {
            // Own view: base 120, and the camera at 125 except on WEB_QQ, where it is given -100.
            Tool.GuiEH(guiMsgs, 120);
            if (Native.i.myPlat == MyPlat.WEB_QQ)
            {
                Tool.GuiEH(guiCamera, -100);
            }
            else
            {
                Tool.GuiEH(guiCamera, 125);
            }
            // Binding and interaction buttons follow one feed-button width plus 4 past the base.
            Tool.GuiEH(guiBinding, 125 + btnFeedsInfo.h + 4);
            Tool.GuiEH(btnFeeds2, 120);
            Tool.GuiEH( guiBtnInter , 120 + btnFeedsInfo.h + 4 );
        }
        else
        {
            Tool.GuiEH(guiMsgs, 270);
            if (Native.i.myPlat == MyPlat.WEB_QQ)
            {
                Tool.GuiEH(guiCamera, -100);
            }
            else
            {
                Tool.GuiEH(guiCamera, 270);
            }
            Tool.GuiEH(guiBinding, 270 + btnFeedsInfo.h + 4);
            // btnFeeds2 stays at 120 in both views.
            Tool.GuiEH(btnFeeds2, 120);
            Tool.GuiEH(btnGift, 270 + btnFeedsInfo.h + 4);
            Tool.GuiEH( guiBtnInter , 270 + btnFeedsInfo.h + 4 );
        }
    }
    //经验条百分比
    public float _expPer = -1f;//防止同数值不刷新
    /// <summary>
    /// Fraction of the level's experience earned, drawn as the width of bar.
    /// </summary>
    public float expPer
    {
        get
        {
            return _expPer;
        }
        set
        {
            // Compared before clamping, so a repeated value above 1 still redraws; _expPer starts
            // at -1 so the first real value always redraws.
            if (_expPer == value) return;
            _expPer = value;
            // Values above 1 become a full bar; a levelExp of zero with positive exp gives
            // infinity here and is also clamped to 1.
            if (_expPer > 1)
            {
                _expPer = 1;
            }
            // Example: 30 of 120 exp gives 0.25, so bar width becomes a quarter of barLen, which
            // Start captures before the first assignment.
            Tool.GuiTtPxH(bar, _expPer * barLen);
        }
    }

    #region base
    /// <summary>
    /// Runs before Start: re-parents under Global so the bar lives alongside it, publishes the
    /// instance, and evaluates the activity window.
    /// </summary>
    public void Awake()
    {
        transform.parent = Global.i.transform;
        i = this;
        CheckActivity();
    }
    #endregion

    #region 自己用户图标
    public Texture2D picUser;//size
    ResInfo userInfo;
    public Texture2D picUserExt;//size
    ResInfo userExtInfo;
    public Texture2D picBar;
    public Texture2D picPowerBg;
    public Texture2D picPowerLine;
    public Texture2D picPowerSub;
    ResInfo powerInfo;//size
    ResInfo btnFeedsInfo;//size
    ResInfo btnFeedsInfo2;//size
    GUITexture user;//ui
    GUITexture userExt;//ui
    GUITexture bar;//ui
    GUITexture userHeadBg;
    GUITexture userHead;
    GUIText userName;//ui
    GUIText txtMoney;//ui
    GUIText txtLvl;
    GUIText txtExp;
    GUITexture btnFeeds2;
    public Texture2D feedTt2;
    public Texture2D picInter;
    public Texture2D picInterDown;
    public Texture2D picGetBaby;
    public Texture2D picGetBabyDown;
    GUITexture guiGetBaby;


    public Texture2D picExpRate;
    private GUITexture guiExpRate;


    private GUITexture bgPower;
    private GUITexture bgPowerLine;
    private GUIText txtPower;
    public Texture2D bgOBK;
    public Texture2D bgMoney;
    #endregion
    #region 他人图标
    GUITexture guiOBK;//ui
    GUITexture guiHeadBK;
    GUITexture guiMoney;//ui
    GUITexture guiOHead;
    GUIText txtOName;
    GUIText txtOLvl;
    GUIText txtOExp;
    GUIText txtCMoney;
    ResInfo bgOBKInfo;
    ResInfo bgMoneyInfo;

    #endregion

    #region 赠送

    public Texture2D picGiftSend;
    public Texture2D picGiftSendDown;
    GUITexture btnGift;

    #endregion

    public Texture2D picCareMach;
    public Texture2D picCareMachDown;
    private GUITexture  m_btnCareMach;

    public Texture2D picActivity;
    public Texture2D picActivityDown;
    private GUITexture m_btnActivity;

    private GUITexture guiBtnInter;
    #region init
    public void Start()
    {
        // Each ResInfo read here supplies pixel sizes (h, v) used below to place elements as
        // offsets from 640.
        string path = "Scene/UiRes/User/user01_2";
        userInfo = ResInfoMgr.i.GetPic(path);
        string pathExt = "Scene/UiRes/User/UserExt";
        userExtInfo = ResInfoMgr.i.GetPic(pathExt);
        string pathBar = "Scene/UiRes/User/Bar";
        string pathPowerBg = "Scene/UiRes/User/power";
        powerInfo = ResInfoMgr.i.GetPic(pathPowerBg);
        string pathMsgs = "Scene/UiRes/User/log_xinxianshi";
        btnFeedsInfo = ResInfoMgr.i.GetPic(pathMsgs);
        string pathFeeds2 = "Scene/UiRes/User/message01";
        btnFeedsInfo2 = ResInfoMgr.i.GetPic(pathFeeds2);
        string pathGift = "Scene/UiRes/User/gift_give_icon";
        string pathBinding = "Scene/UiRes/User/binding";

        // The avatar is placed 8 units plus its own height below 640.
        user = Tool.BldGuiTt(picUser, 10, 640 - userInfo.v - 8, this, path);
        userExt = Tool.BldGuiTt(picUserExt, 70, 640 - userExtInfo.v - 8, this, pathExt);

        bar = Tool.BldGuiTt(picBar, 102, 554, this, pathBar);
        userName = FontTool.GetGUITextCC(this, 178, 611, DataFactory.MyUserData.NickName);
        userName.name = "userName";
        txtMoney = FontTool.GetGUITextCC(this, 65, 547, DataFactory.MyUserData.sGameMoney);
        txtMoney.name = "txtMoney";
        txtLvl = FontTool.GetGUITextCC(this, 176, 582);
        txtLvl.name = "txtLvl";
        guiMsgs = Tool.BldGuiTt(picMsgs, this, pathMsgs);
        guiCamera = Tool.BldGuiTt(picCamera, this, pathMsgs);
        guiBinding = Tool.BldGuiTt(picBinding, this, pathBinding);
        guiBtyVote = Tool.BldGuiTt(picMsgs , this , pathMsgs );

        btnFeeds2 = Tool.BldGuiTt(feedTt2, this, pathFeeds2);
        // Messages and vote buttons share the top row; camera and binding sit one row lower at 640
        // - 2*(v+8), and btnFeeds2 is placed separately using its own height and a 48 gap.
        Tool.GuiEV(guiMsgs, 640 - btnFeedsInfo.v - 8);
        Tool.GuiEV(guiCamera, 640 - 2 * (btnFeedsInfo.v+8));
        Tool.GuiEV(guiBinding, 640 - 2 * (btnFeedsInfo.v+8));
        Tool.GuiEV( guiBtyVote , 640 - btnFeedsInfo.v - 8 );
        Tool.GuiEV(btnFeeds2, 640 - btnFeedsInfo2.v - 48);
        //
        MsgRecvr recvr = guiMsgs.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.D;
        recvr.tipTxt = LocalLang.TipsConst.TIPS_MSGS;
        recvr = guiCamera.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.D;
        recvr.tipTxt = LocalLang.TipsConst.TIPS_CAPTURE;
        recvr = guiBinding.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.D;
        recvr.tipTxt = LocalLang.TipsConst.TIP_BINDING;
       
        Tool.ActComp(false, btnFeeds2);
        // Gift and interaction buttons share the same position and path; OnRoom and the other
        // layouts show only one of them at a time, depending on IsMyRoom.
        btnGift = Tool.BldGuiTt(picGiftSend, 270 + btnFeedsInfo.h + 4 , 640 - btnFeedsInfo.v - 8, this, pathGift);

        // Built from the gift texture for its size and then switched to picInter.
        guiBtnInter = Tool.BldGuiTt( picGiftSend , 270 + btnFeedsInfo.h + 4 , 640 - btnFeedsInfo.v - 8 , this , pathGift );
        guiBtnInter.texture = picInter;


        recvr = btnGift.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.D;
        recvr.tipTxt = LocalLang.TipsConst.TIPS_GIFT_MSG;

        recvr = guiBtnInter.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.D;
        recvr.tipTxt = LocalLang.TipsConst.TIPS_INTER_MSG;

        //
        float dltTimelimit = 50;
        // dltTimelimit shifts the whole power, getBaby and ticket group 50 units right.
        bgPower = Tool.BldGuiTt(picPowerBg, 357 + dltTimelimit, 563, this, pathPowerBg);
        bgPowerLine = Tool.BldGuiTt(picPowerLine, 404.9f + dltTimelimit, 600.9f, this, "Scene/UiRes/User/power_line");
        txtPower = FontTool.GetGUITextCC(this, 441 + dltTimelimit, 640 - powerInfo.v + 2);
        txtPower.name = "txtPower";
        string picBgPath = "Scene/UiRes/User/broadcast";
        ResInfo picBgInfo = ResInfoMgr.i.GetPic(picBgPath);
        // The head starts with the girl icon and is sized to 68% by 78% of the avatar frame; the
        // block below replaces it with the cached head image, the NPC icon or the boy icon.
        userHead = Tool.BldGuiTt(ResRef.i.girlIcon, 4+userInfo.v*0.15f, 629.7f - userInfo.v*0.8f, this, "Scene/ParkRes/NbInfo/Textures/npc_photo_b");
        Tool.GuiTtPxHV(userHead, user.pixelInset.width * 0.68f, user.pixelInset.height * 0.78f);
        userHead.name = "userHead";

        guiGetBaby = Tool.BldGuiTt(picGetBaby, 500 + dltTimelimit, 563, this, picBgPath);
        recvr = guiGetBaby.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.D;
        recvr.tipTxt = LocalLang.TipsConst.TIPS_GET_DOG;

        //robot
        guiRobot = Tool.BldGuiTt(picRobot[picRobotIdx], 740 , 563, this, picBgPath);

        //care robot
        m_btnCareMach = Tool.BldGuiTt(picCareMach, 684 , 563, this, picBgPath);
        recvr = m_btnCareMach.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.D;
        recvr.tipTxt = LocalLang.TipsConst.TIPS_CARE_MACHIN;

        //经验加速箭头
        guiExpRate = Tool.BldGuiTt(picExpRate, 800, 563, this, picBgPath);

        //storage
        guiStorage = Tool.BldGuiTt( picStorageLight , 620 , 563 , this , picBgPath );
        recvr = guiStorage.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.D;
        recvr.tipTxt = LocalLang.FixUi.tip_storage;

        //market
        guiMarket = Tool.BldGuiTt( picMarket , 880 , 510 , this , picBgPath );
        recvr = guiMarket.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.L;
        recvr.tipTxt = LocalLang.FixUi.tip_market;

        //online packege
        string pathOnlinePackage = "Scene/UiRes/User/onlinepackage";
        // The countdown text is drawn over the time background at font size 12 and starts empty
        // until FreshOnlinePackageTime fills it.
        string pathOnlinePackageTime = "Scene/UiRes/User/onlinepackagetime";
        guiOnlinePackage = Tool.BldGuiTt( picOnlinePackage , 870 , 370 , this , pathOnlinePackage );
        guiOnlinePackageTime = Tool.BldGuiTt( picOnlinePackageTime , 865 , 360 , this , pathOnlinePackageTime );
        txtOnlinePackageTime = FontTool.GetGUITextCC( this , 910 , 375 , string.Empty );
        txtOnlinePackageTime.name = "txtOnlinePackageTime";
        txtOnlinePackageTime.fontSize = 12;

        //new package
        guiNewPackage = Tool.BldGuiTt( picNewPackage , 870 , 270 , this , pathOnlinePackage );

        // The activity button's visibility is decided by isInActivity in each On… method, not
        // here.
        m_btnActivity = Tool.BldGuiTt( picActivity , 880 , 440 , this , picBgPath );
        recvr = m_btnActivity.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.L;
        recvr.tipTxt = LocalLang.TIMELIMIT_ACTIVITY;

        // A cached head image wins; otherwise NPC accounts get the NPC icon and boys the boy icon,
        // while anyone else keeps the girl icon set at creation.
        if( HeadImgManager.MyImgData.HeadTt == null )
        {
            if( DataFactory.MyUserNId == Constants.NPC_NID )
            {
                userHead.texture = ResRef.i.npcIcon;
            }
            else
            {
                if( DataFactory.MyUserData.IsBoy )
                {
                    userHead.texture = ResRef.i.boyIcon;
                }
            }
        }
        else
        {
            userHead.texture = HeadImgManager.MyImgData.HeadTt;
        }
        // A copy of the head element with a white texture serves as its background.
        userHeadBg = Tool.Inst<GUITexture>(userHead);
        userHeadBg.name = "userHeadBg";
        userHeadBg.texture = DarkUi.i.whiteTt;
        //
        guiTicketBar = Tool.BldGuiTt(picTicketBar, 357 + dltTimelimit, 563, this, "Scene/UiRes/User/voting0");
        // The ticket text sits over guiTicketBar, both shifted by dltTimelimit.
        txtTicket = GameUtils.GetGUIText(transform, "txtTicket", CustomColor.COLOR_WHITE, TextAnchor.MiddleCenter, 438 + dltTimelimit, 588);

        //
        guiBeautyAdd = Tool.BldGuiTt(picBeautyAdd, 960 - picBgInfo.h, 640 - picBgInfo.v, this, picBgPath);
        //
        guiBeautyDetail = Tool.BldGuiTt(picBeautyDetail, 960 - picBgInfo.h, 640 - picBgInfo.v*2, this, picBgPath);

        // Beauty buttons stack at the right edge, one background height apart, with tooltips
        // opening to the left.
        recvr = guiBeautyAdd.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.L;
        recvr.tipTxt = LocalLang.TipsConst.TIPS_BUTY_ADD;
        recvr = guiBeautyDetail.gameObject.AddComponent<MsgRecvr>();
        recvr.tipDir = Dir.L;
        recvr.tipTxt = LocalLang.TipsConst.TIPS_BUTY_RULE;

        // Every own-user element gets depth 1000; InitOtherGUI gives the visited-user group 1020.
        Tool.DepthComp(1000, userExt, bar, userHeadBg, userHead, user, btnGift, guiStorage, 
            guiMarket, guiOnlinePackage, guiOnlinePackageTime, txtOnlinePackageTime, guiNewPackage, 
            m_btnActivity,m_btnCareMach, guiBtyVote , 
            guiMsgs, bgPower, bgPowerLine, guiPowerTip, guiTxtPowerTip, userName, txtMoney,
			txtLvl,btnFeeds2 , guiGetBaby , 
			guiRobot, guiExpRate, guiTicketBar, txtTicket, guiBeautyAdd, guiBeautyDetail, guiCamera, guiBinding);
        // Facebook accounts never show binding here; the checks at the end of Start can still
        // change this.
        if (SwithPlat.ISFaceBook()) {
            Tool.ActComp( false , guiBinding);
        }
        InitOtherGUI();
        // Triggers the collapsed layout through the setter, since _isAct starts true.
        isAct = false;
        isShow = true;

        // Reset so that the first UpdateExpBar always redraws; barLen must be read from the
        // full-width bar before that call.
        _expPer = -1;
        barLen = bar.pixelInset.width;
        UpdateExpBar(DataFactory.MyUserData);
        // Starts the power-refresh interval now, so the first request goes out one full interval
        // after Start.
        prePowerTime = System.DateTime.Now;
        powerLineWidth = bgPowerLine.pixelInset.width;
        FreshPowerLine();
		// Created here, so FreshGuiPowerList does nothing until Start has run.
		guiPowerList = new System.Collections.Generic.List<PowerGUI>();
        Tool.ActComp(true, guiCamera);
        // A known uId hides binding, but Renren platforms always show it, because that check comes
        // last.
        if (!CommonUtils.IsEmpty(LoadMgr.i.uId))
        {
            Tool.ActComp(false, guiBinding);
        }
        if (SwithPlat.IsRenrenPlat() || Native.i.myPlat == MyPlat.WEB_RR)
        {
            Tool.ActComp(true, guiBinding);
        }
        // Package visibility is applied after the layout work above, using the same rules as
        // OnRoom.
        Tool.ActComp( isActOnlinePackage , guiOnlinePackage, guiOnlinePackageTime, txtOnlinePackageTime );
        Tool.ActComp( isActNewPackage, guiNewPackage );
    }

    /// <summary>
    /// Marks the new package as handled in user data so isActNewPackage stays false.
    /// </summary>
    public void HideNewPackage()
    {
        DataFactory.MyUserData.newPackage = "1";
        Tool.ActComp( false , guiNewPackage );
    }


    /// <summary>
    /// Builds the visited-user panel (background, money bag, head, name, level, exp, collected
    /// money) and leaves it hidden until a layout enables it for another user's space.
    /// </summary>
    private void InitOtherGUI()
    {
        //others
        string UserBgKPath = "Scene/UiRes/User/user_friend01";
        bgOBKInfo = ResInfoMgr.i.GetPic(UserBgKPath);
        string bgMPath = "Scene/UiRes/User/my-bag";
        bgMoneyInfo = ResInfoMgr.i.GetPic(bgMPath);
        // Positions derive from the background height: with bgOBKInfo.v at 100, the panel spans
        // from 532 and the name sits at 612.
        guiOBK = Tool.BldGuiTt(bgOBK, 10, 640 - bgOBKInfo.v - 8, this, UserBgKPath);
        guiMoney = Tool.BldGuiTt(bgMoney, 120, 640 - bgOBKInfo.v + 7 - bgMoneyInfo.v, this, bgMPath);
        // The head is a fixed 66 by 66 element with no texture; UpdateData or FreshHead assigns
        // it.
        guiOHead = Tool.BldGuiTt(22, 640 - bgOBKInfo.v + 15, 66, 66, this);
        guiOHead.name = "guiOHead";
        guiHeadBK = Tool.Inst<GUITexture>(guiOHead);
        guiHeadBK.name = "guiHeadBK";
        guiHeadBK.texture = DarkUi.i.whiteTt;
        txtOName = FontTool.GetGUITextCC(this, 182, 640 - bgOBKInfo.v+72);
        txtOName.name = "txtOName";
        txtOLvl = FontTool.GetGUITextCC(this, 199, 640 - bgOBKInfo.v + 38);
        txtOLvl.name = "txtOLvl";
        txtOExp = FontTool.GetGUITextCC(this, 205, 640 - bgOBKInfo.v + 14);
        txtOExp.name = "txtOExp";
        txtCMoney = FontTool.GetGUITextWhiteMatCC(this,200, 640 - bgOBKInfo.v - bgMoneyInfo.v/2);
        txtCMoney.name = "txtCMoney";
        // Drawn above the own-user elements at depth 1020.
        Tool.DepthComp(1020, guiHeadBK, guiOHead, guiOBK, guiMoney, txtOName, txtOLvl, txtOExp, txtCMoney);
        // The power tooltip elements are also hidden here.
        Tool.ActComp(false, guiHeadBK, guiOHead, guiOBK, guiMoney, txtOName, txtOLvl, txtOExp, txtCMoney, guiPowerTip, guiTxtPowerTip);
    }
    #endregion

    #region 更新方法
    /// <summary>
    /// 更新经验条
    /// </summary>
    public void UpdateExpBar(UserData userData)
    {
        // Ignores data for any user other than the player.
        if(userData.ID != DataFactory.MyUserId)return;
        // Float division, so 30 exp of 120 gives 0.25 rather than an integer 0.
        expPer = userData.exp / (float)userData.levelExp;
        UpdateTxtLvl(userData);
    }
    /// <summary>
    /// 更新等级数
    /// </summary>
    /// <param name="userData"></param>
    private void UpdateTxtLvl(UserData userData)
    {
        // Only the player's level is written; visited users' levels go to txtOLvl in UpdateData.
        if (userData.ID != DataFactory.MyUserId) return;
        txtLvl.text = "LV "+userData.level;
    }

    /// <summary>
    /// Applies a newly loaded head to the own avatar when the player is in their own room, or to
    /// the visited-user head when the id matches the visited user; any other id is ignored.
    /// </summary>
    public void FreshHead(string userId, Texture2D head)
    {
        if (Global.i.IsMyRoom && userId == DataFactory.MyUserId)
        {
            userHead.texture = head;
        }
        else if (DataFactory.VisitUserId == userId)
        {
            guiOHead.texture = head;
        }
    }

    /// <summary>
    /// Time of the last power request; FreshPower compares against it every frame.
    /// </summary>
    private System.DateTime prePowerTime;

    /// <summary>
    /// Called every frame; at most one "up" message per ADD_POWER_TIME minutes.
    /// </summary>
    private void FreshPower()
    {
        System.TimeSpan sp = System.DateTime.Now.Subtract(prePowerTime);
        if (sp.TotalSeconds <= Constants.ADD_POWER_TIME*60)//定义到时机器才去向后台请求
        {
            return;
        }
        // Resets the timer before sending, so the next request waits another full interval whether
        // or not the server answers.
        prePowerTime = System.DateTime.Now;
        GameUtils.SendMsg("up", "1");
    }

    /// <summary>
    /// Draws the power line and its "power/max" text from the player's data; does nothing before
    /// Start creates the line or while no user id is set.
    /// </summary>
    public void FreshPowerLine()
    {
        if (bgPowerLine != null && !CommonUtils.IsEmpty(DataFactory.MyUserId))
        {
            UserData userData = DataFactory.MyUserData;
            float per = 0;
            // per stays 0 when either value is zero or negative, which avoids dividing by zero and
            // shows an empty line.
            if (userData.power > 0 && userData.maxPower > 0)
            {
                per = (float)userData.power / userData.maxPower;
            }
            // Example: power 30 of maxPower 120 gives width powerLineWidth * 0.25 and the text
            // "30/120".
            Tool.GuiTtPxH(bgPowerLine, powerLineWidth * per);
            txtPower.text = userData.power + "/" + userData.maxPower;
        }
    }


    /// <summary>
    /// The feeds blink runs only while isShow is set; the other timers run every frame regardless
    /// of layout.
    /// </summary>
    public void Update()
    {
        if (isShow)
        {
            FreshFeedsPic();
        }
        FreshPower();
		FreshGuiPowerList();
        FreshRobot();
        FreshOnlinePackageTime();
    }
    /// <summary>
    /// Zero means the countdown has not started; the first call only records the time.
    /// </summary>
    private float preTime;

    /// <summary>
    /// Counts onlineLeftSeconds down by one per elapsed second and renders it as minutes and
    /// seconds on the package button.
    /// </summary>
    private void FreshOnlinePackageTime()
    {
        if( preTime == 0 )
        {
            preTime = Time.realtimeSinceStartup;
            return;
        }
        // Fewer than one real second since the last tick: nothing changes this frame.
        if( Time.realtimeSinceStartup - preTime < 1 ) return;
        // Exactly one is subtracted per tick, regardless of how many seconds passed.
        DataFactory.MyUserData.onlineLeftSeconds--;
        string time = string.Empty;
        // While time remains, the tick time is advanced and the normal texture is kept; at zero
        // the count is pinned to 0 and the finished texture is shown.
        if( DataFactory.MyUserData.onlineLeftSeconds > 0 )
        {
            preTime = Time.realtimeSinceStartup;

            // Example: 125 seconds decrements to 124, min is 2, giving "2分" + "4秒" = "2分4秒"; under
            // a minute only the seconds part appears.
            int min = DataFactory.MyUserData.onlineLeftSeconds / 60;
            if( min > 0 ) time = min + "分";

            guiOnlinePackage.texture = picOnlinePackage;
        }
        else
        {
            DataFactory.MyUserData.onlineLeftSeconds = 0;
            guiOnlinePackage.texture = picOnlinePackageDown;
        }

        time = time + DataFactory.MyUserData.onlineLeftSeconds % 60 + "秒";

        txtOnlinePackageTime.text = time;
    }

    /// <summary>
    /// Time of the last robot frame swap.
    /// </summary>
    private float preRobot;
    private int picRobotIdx;
    /// <summary>
    /// Latch so an expired card hides guiRobot once instead of every frame; FreshRobotVisible
    /// resets it.
    /// </summary>
    private bool isExp;//防止刷新时robot已过期
    private void FreshRobot()
    {
        // A null user or expired card hides the robot once and then skips all blinking.
        if (DataFactory.MyUserData == null || DataFactory.MyUserData.isCardFrdExpire)
        {
            if (!isExp)
            {
                isExp = true;
                Tool.ActComp(false, guiRobot);
            }
            return;
        }
        // Swaps frames at most every 0.5 seconds, and only in the player's own room at the Room
        // location.
        if (Time.time - preRobot < 0.5f)
        {
            return;
        }
        if (!Global.i.IsMyRoom || Global.i.loc != Locale.Room) return;
        preRobot = Time.time;
        // Alternates between 0 and 1.
        picRobotIdx = 1 - picRobotIdx;
        guiRobot.texture = picRobot[picRobotIdx];
    }
    /// <summary>
    /// Re-reads expiry into the latch and applies the same visibility rule as OnRoom.
    /// </summary>
    public void FreshRobotVisible()
    {
        isExp = DataFactory.MyUserData.isCardFrdExpire;
        Tool.ActComp(Global.i.IsMyRoom && Global.i.loc == Locale.Room && !isExp, guiRobot);
    }

    /// <summary>
    /// Set by other code when new feeds arrive; cleared when the player opens the messages panel.
    /// </summary>
    private bool hasNewFeeds;

    public bool HasNewFeeds
    {
        get
        {
            return hasNewFeeds;
        }
        set
        {
            hasNewFeeds = value;
        }
    }
    /// <summary>
    /// preFreshTime and feedFlag hold the blink timer and the current on/off state of btnFeeds2.
    /// </summary>
    float preFreshTime;
    bool feedFlag;
    /// <summary>
    /// Blinks btnFeeds2 every 0.5 seconds while new feeds exist in the player's own place.
    /// </summary>
    private void FreshFeedsPic()
    {
        if (!hasNewFeeds || !Global.i.IsMyRoom)
        {
            return;
        }
        if (Time.time - preFreshTime < 0.5f)
        {
            return;
        }
        preFreshTime = Time.time;
        // Toggles on each tick, but in Sport or Buty locations the result is always false, so the
        // button stays hidden there.
        feedFlag = !feedFlag && Global.i.loc != Locale.Sport && Global.i.loc != Locale.Buty;
        Tool.ActComp(feedFlag, btnFeeds2);
    }

    bool isClickedOnlinePackage;


    /// <summary>
    /// Only swaps in pressed textures; every action happens in MouseUp.
    /// </summary>
    public override void MouseDown( GUIElement guiE, Vector3 posi )
    {
        if( guiE == guiCamera )
        {
            guiCamera.texture = picCameraDown;
        }
        else if( guiE == guiBinding )
        {
            guiBinding.texture = picBindingDown;
            SoundManager.ClickBtn();
        }
        else if( guiE == guiMsgs || guiE == btnFeeds2 )
        {
            // Pressing either message control hides the blinking btnFeeds2 immediately.
            Tool.ActComp( false , btnFeeds2 );
            guiMsgs.texture = picMsgsDown;
        }
        else if (guiE == guiBtyVote)
        {
            // The vote button reuses the message textures for its pressed state.
            guiBtyVote.texture = picMsgsDown;
        }
        else if( guiE == btnGift )
        {
            btnGift.texture = picGiftSendDown;
        }
        else if( guiE == m_btnCareMach )
        {
            m_btnCareMach.texture = picCareMachDown;
        }
        else if( guiE == guiBtnInter )
        {
            guiBtnInter.texture = picInterDown;
        }
        else if( guiE == guiGetBaby )
        {
            guiGetBaby.texture = picGetBabyDown;
        }
        else if( guiE == guiBeautyAdd )
        {
            guiBeautyAdd.texture = picBeautyAddDown;
        }
        else if( guiE == guiBeautyDetail )
        {
            guiBeautyDetail.texture = picBeautyDetailDown;
        }
        else if( guiE == guiExpRate )
        {
            
        }
        else if( guiE == guiStorage )
        {
            guiStorage.texture = picStorageDown;
        }
        else if( guiE == guiMarket )
        {
            guiMarket.texture = picMarketDown;
        }
        else if( guiE == m_btnActivity )
        {
            m_btnActivity.texture = picActivityDown;
        }

    }

    /// <summary>
    /// Restores the normal texture of the released element and runs its action; elements not listed
    /// are ignored.
    /// </summary>
    public override void MouseUp( GUIElement guiE, Vector3 posi )
    {
        // Clicking the avatar, head or money text toggles the expanded panel through the isAct
        // setter.
        if (guiE == user || guiE == userHead || guiE == txtMoney)
        {
            isAct = !isAct;
        }
        else if (guiE == guiOBK || guiE == guiOHead || guiE == txtOName ||
            guiE == txtOLvl || guiE == txtOExp)
        {
            // Any part of the visited-user panel opens CenterUI with that user's data.
            UserData userData = DataFactory.OUserData;
            CenterUI.OpenUI(userData);
        }
        else if( guiE == guiBtyVote )
        {
            guiBtyVote.texture = picMsgs;
            NewsUI.OpenUI( 10 );
        }
        else if( guiE == guiMsgs || guiE == btnFeeds2 )
        {
            guiMsgs.texture = picMsgs;
            NewsUI.OpenUI();
            hasNewFeeds = false;
        }
        else if( guiE == guiCamera )
        {
            guiCamera.texture = picCamera;
            ScreenShot.OpenUi(ScreenShot.Type.ON_BTN);
        }
        else if (guiE == guiBinding)
        {
            guiBinding.texture = picBinding;
            // Renren platforms go straight to the "RRBind" level; other platforms first show a
            // confirmation, and BindLogout runs only if it is accepted.
            if (SwithPlat.IsRenrenPlat() || Native.i.myPlat == MyPlat.WEB_RR)
            {
                Native.i.LoadLv( "RRBind" );
            }
            else 
            {
                MsgConfirmUI.i.Alert(false, new OkFunction( BindLogout ), null, "10283");
            }
        }
        else if (guiE == btnGift)
        {
            btnGift.texture = picGiftSend;
            GiftUI.OpenUI(1, DataFactory.VisitUserId, DataFactory.GetData<UserData>(DataFactory.VisitUserId).NickName);
        }
        else if( guiE == m_btnCareMach )
        {
            m_btnCareMach.texture = picCareMach;
            // Loads the "RobotUI" scene additively the first time; once CareRobotMgr exists, it
            // refreshes and reactivates it.
            if( CareRobotMgr.i == null )
            {
                Application.LoadLevelAdditive( "RobotUI" );
            }
            else
            {
                CareRobotMgr.i.Refresh();
                CareRobotMgr.i.SetAct( true );
            }
        }
        else if( guiE == guiStorage )
        {
            guiStorage.texture = picStorageLight;
            // Below storageOpenLv a prompt with the required level is shown instead of opening
            // storage.
            if( DataFactory.MyUserData.level < Constants.storageOpenLv )
            {
                TipDlg.i.AlertMsg( LocalLang.CommConst.STR_PROMPT, string.Format(LocalLang.STORAGE_OPEN_LV, Constants.storageOpenLv ) , LocalLang.OK );
            }
            else
            {
                StorageMgr.i.ClickStorage();
            }
        }
        else if( guiE == guiMarket )
        {
            guiMarket.texture = picMarket;
            Debug.Log( "Click market" );
            MarketUI.OpenUI();
        }
        else if( guiE == guiOnlinePackage || guiE == guiOnlinePackageTime || guiE == txtOnlinePackageTime )
        {
            // Claims only when the countdown has reached zero; earlier clicks do nothing.
            if( DataFactory.MyUserData.onlineLeftSeconds > 0 ) return;
            // Advancing the id can hide the controls, since isActOnlinePackage needs the id below
            // 5.
            DataFactory.MyUserData.onlinePackageId++;
            Tool.ActComp( isActOnlinePackage , guiOnlinePackage, guiOnlinePackageTime, txtOnlinePackageTime );//刷新领取按钮是否处于可点状态

            // The next countdown comes from NEED_TIME_ARR at the incremented id.
            DataFactory.MyUserData.onlineLeftSeconds = UserData.NEED_TIME_ARR[DataFactory.MyUserData.onlinePackageId];
            guiOnlinePackage.texture = picOnlinePackage;

            // Reports the claim to the server as an "up" message of type "10".
            JSONObject obj = GameUtils.GetJSONObject( "up" , "10" , "online_package_id" , 1 );
            GameUtils.SendMsg( obj );
        }
        else if( guiE == guiNewPackage )
        {
            PackageUI.OpenUI();
        }
        else if( guiE == m_btnActivity )
        {
            m_btnActivity.texture = picActivity;
            Debug.Log( "click activity" );
            TimelimitActivityUI.OpenUI();
        }
        else if( guiE == guiBtnInter )
        {
            guiBtnInter.texture = picInter;
            NewsUI.OpenUI( 5 );
        }
        else if( guiE == guiGetBaby )
        {
            guiGetBaby.texture = picGetBaby;
            // The baby panel opens only when mustSysBkDog is false.
            if( !DataFactory.MyUserData.mustSysBkDog )
            {//是被病毒感染的小狗
                BabyUI.OpenUI( 10 );
            }
            
        }
        else if( guiE == guiBeautyAdd )
        {
            guiBeautyAdd.texture = picBeautyAdd;
            // Outside voting (IsByVote false) a confirmation message is shown instead of the baby
            // panel.
            if( GameUtils.IsByVote )
            {
                BabyUI.OpenUI( 13 );
            }
            else
            {
                MsgConfirmUI.i.Alert( "10229" );
            }
        }
        else if( guiE == guiBeautyDetail )
        {
            guiBeautyDetail.texture = picBeautyDetail;
            MsgConfirmUI.i.Alert( "10224" );
        }
        else if( guiE == guiRobot )
        {
            // The robot and experience-rate buttons only show confirmation messages built from the
            // card expiry data.
            MsgConfirmUI.i.Alert( "10252" , DataFactory.MyUserData.cardFrdExpire );
        }
        else if( guiE == guiExpRate )
        {
            MsgConfirmUI.i.Alert("10257", DataFactory.MyUserData.cardExpRate.ToString(), DataFactory.MyUserData.cardExpExpire);  
        }
    }



    #endregion

    #region 更新显示界面
    /// <summary>
    /// 更新他人的名字和头像
    /// </summary>
    /// <param name="userData"></param>
    public void UpdateNameAndHead(UserData userData)
    {
        // Only updates the own-user name and head; outside the own room it does nothing.
        if (Global.i.IsMyRoom)
        {
            userName.text = userData.NickName;
            ImgData imgData = HeadImgManager.MyImgData;
            if (imgData.HeadTt == null)
            {
                if (userData.IsBoy)
                {
                    userHead.texture = ResRef.i.boyIcon;
                }
                else
                {
                    userHead.texture = ResRef.i.girlIcon;
                }
            }
            else 
            {
                userHead.texture = imgData.HeadTt;
            }
        }
    }

    /// <summary>
    /// 更新界面数据
    /// </summary>
    private void UpdateData()
    {
        // Fills the own panel, or the visited-user panel, and then repositions the button row
        // through ShowVisible.
        UserData userData = null;
        if (Global.i.IsMyRoom)
        {
            userData = DataFactory.MyUserData;
            UpdateGameMoney(userData);
            UpdateNameAndHead(userData);
            UpdateTxtLvl(userData);
            ShowVisible(true);
        }
        else
        {
            // Visited view: the head comes from the image cache, falling back to NPC, boy or girl
            // icons.
            userData = DataFactory.GetData<UserData>(DataFactory.VisitUserId);
            ImgData imgData = HeadImgManager.GetImgData(DataFactory.VisitUserId);
            if (imgData.HeadTt == null)
            {
                if (DataFactory.VisitNId == Constants.NPC_NID)
                {
                    guiOHead.texture = ResRef.i.npcIcon;
                }
                else
                {
                    if (userData.IsBoy)
                    {
                        guiOHead.texture = ResRef.i.boyIcon;
                    }
                    else
                    {
                        guiOHead.texture = ResRef.i.girlIcon;
                    }
                } 

                // On WEB_QQ a missing head is also downloaded; DownCallBack stores it in the cache
                // and applies it through FreshHead.
                if (Native.i.myPlat == MyPlat.WEB_QQ) 
                { 
                    DownLoadData dldata = new DownLoadData();
                    dldata.param = DataFactory.VisitUserId;
                    dldata.imgData = imgData;
                    // The visited user id travels in dldata.param so the callback knows which head
                    // to update.
                    HTTPBase.DownloadFileThread(imgData.HeadUrl, string.Empty, this.DownCallBack, dldata);
                }
              
            } 
            else
            {
                guiOHead.texture = imgData.HeadTt;
            }
            ShowVisible(false);
            txtOName.text = userData.NickName;
            txtOLvl.text = userData.level.ToString();
            txtOExp.text = userData.exp + "/" + userData.levelExp;
            // Collected money is reset to "0" on each visit; FreshTxtCMoney builds it up from
            // there.
            txtCMoney.text =   "0";
        }
    }

    /// <summary>
    /// Skips failed downloads; otherwise caches the texture in that user's ImgData and hands it to
    /// FreshHead, which ignores it if the user is no longer shown.
    /// </summary>
    private void DownCallBack(DownLoadData data)
    {
        if (!CommonUtils.IsEmpty(data.www.error))
        {
            return;
        }
        string userId = data.param as string;
        ImgData imgData = HeadImgManager.GetImgData(userId);
        imgData.HeadTt = data.www.texture;
        FreshHead(userId, data.www.texture);
    }

    /// <summary>
    /// nowUserId and allMoney hold the running total of money collected in the current visited
    /// user's space.
    /// </summary>
    private string nowUserId;
    private int allMoney;

    /// <summary>
    /// Example: visiting A, adding 5 then 3 shows "8"; moving to B and adding 2 resets the total
    /// and shows "2".
    /// </summary>
    public void FreshTxtCMoney( int addMoney )
    {
        if (CommonUtils.IsEmpty(nowUserId) || nowUserId != DataFactory.VisitUserId)
        {
            allMoney = 0;
        }
        allMoney += addMoney;
        nowUserId = DataFactory.VisitUserId;
        txtCMoney.text =  allMoney.ToString();
    }

    /// <summary>
    /// 更新游戏币
    /// </summary>
    /// <param name="userData"></param>
    public void UpdateGameMoney(UserData userData)
    {
        if (userData.ID != DataFactory.MyUserId)return;
        txtMoney.text = userData.sGameMoney;
    }

	/// <summary>
	/// Spawns a floating power-loss popup whose number image is loaded by the value of power;
	/// nothing is shown while the power line is inactive.
	/// </summary>
	public void AddPowerSub(int power)
	{
        if (!Tool.IsObjActive(bgPowerLine.gameObject)) return;
        PowerGUI gui = new PowerGUI();
		gui.guiPowerBg = Tool.BldGuiTt(picPowerSub, 405, 640 - powerInfo.v - 8 , this , "Scene/UiRes/User/sub_power");
        // The number texture is looked up by path as "other/fbx/Textures/" followed by power.
        gui.guiPowerNum = Tool.BldGuiTt(Store.i.GetRes<Texture>( "other/fbx/Textures/" + power) , 460, 640 - powerInfo.v + 10, this, "Resources/other/fbx/Textures/0");
		gui.Visible = true;
		guiPowerList.Add(gui);
	}

	/// <summary>
	/// Advances every popup once per frame and drops those whose ChgPos returns false.
	/// </summary>
	private void FreshGuiPowerList()
	{
		if(guiPowerList == null) return;
		int guiPowerListCount = guiPowerList.Count;
		if(guiPowerListCount <= 0 ) return;
		// Walks backward so RemoveAt does not shift entries that have not been visited yet.
		for(int i = guiPowerListCount - 1 ; i >= 0 ; i --)
		{
			PowerGUI gui = guiPowerList[i];
			if(!gui.ChgPos() )
			{
				guiPowerList.RemoveAt(i);
			}
		}
	}

	/// <summary>
	/// Active power-loss popups; created in Start.
	/// </summary>
	private System.Collections.Generic.List<PowerGUI> guiPowerList;
    private Vector3 initGuiPowerSubPos;
    #endregion

    /// <summary>
    /// Runs when the binding confirmation is accepted: flags the login screen for binding and then
    /// logs out.
    /// </summary>
    private void BindLogout( object param )
    {
        LoginUi.isBind = true;
        Native.i.Logout( true );
    }

    /// <summary>
    /// Decides isInActivity from the server clock and the configured activity start and end times.
    /// </summary>
    private void CheckActivity()
    {
        // An empty start time disables the activity button entirely.
        if( CommonUtils.IsEmpty( BaseData.actLimitStartTime ) )
        {
            isInActivity = false;
            return;
        }

        System.DateTime startTime = CommonUtils.DateParse( BaseData.actLimitStartTime );

        // The button appears three days early: a start on day 10 opens the window on day 7.
        System.DateTime actPreTime = startTime.AddDays( -3 );

        // Both ends are inclusive; the end time is parsed with the same DateParse helper.
        if ( BaseData.nowServerDateTime >= actPreTime && BaseData.nowServerDateTime <= CommonUtils.DateParse(BaseData.actLimitEndTime))
        {
            isInActivity = true;
        }
        else
        {
            isInActivity = false;
        }
        
    }
}
