/*
 * Runs the main-menu screen: Start finds child objects by name, wires button handlers, builds the
 * currency, chat, task and teammate sub-panels, and subscribes to event-bus messages. After Start,
 * three things keep the screen current: event callbacks, Update's countdowns and the shared state
 * in UserManager and LocalSave. RefreshTeam and RefreshMatchState rebuild the team slots and the
 * start, ready, matching and leave-team buttons from the room cache and the match start tick.
 * SetGameMode keeps the static mode, the local save and, for the room owner, the server room in
 * step. GenerateFightInstance builds a fight-start message locally and broadcasts EnterFight,
 * which this class handles by playing its entry animation. End unregisters the listeners and ends
 * the sub-panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoGen;
using Common;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;
using UnityEngine.Events;

/// <summary>
/// Depends on inherited members not declared here: m_kRcScript (looks up child objects by name),
/// m_bDestory, m_kGraphicRaycaster and m_kUIObject. Several layouts are found by child index, so
/// reordering children in the prefab changes which object is shown.
/// </summary>
public class UIMainMenu : UIBase
{
    public Button m_kButtonStart;
    public Button m_kButtonMatching;
    /// <summary>
    /// Text on the first child of the matching button; RefreshMatchState writes the elapsed
    /// matching time into it.
    /// </summary>
    public Text m_kTextMatchingTime;

    private GameObject m_kButtonHero;
    private GameObject m_kButtonKongFu;
    private GameObject m_kButtonFightAcc;
    private GameObject m_kButton_LotterySkill;
    private GameObject m_kButtonFightDiff;
    private GameObject m_kButtonSetting;
    private Image m_kImage_BK;

    private GameObject m_kButtonPlayerInformation;

    private GameObject m_kPanelCharacters;

    private GameObject m_kMainCharacter;
    private SkeletonGraphic m_kMainCharacterSpine;

    private GameObject m_kRoleName;
    private GameObject m_kObjectBubble;

    /// <summary>
    /// Each click handler that checks this flag returns early while it is true, so the button does
    /// nothing during guiding.
    /// </summary>
    private bool m_bIsGuiding = false;
    /// <summary>
    /// Separate from the static s_iCurrentMode. SelectMode sets it and PlayAnim_EnterGame resets it
    /// to Net_8. onEventCallback_EnterGame reads it to choose ChuChang_7 for Net_8 and ChuChang_3
    /// for any other value.
    /// </summary>
    private FIGHT_Mode m_kCurrentMode = FIGHT_Mode.Net_8;

    /// <summary>
    /// Countdown in the units of dt that Update receives. It starts at 0, so the first Update
    /// already runs the heartbeat work, and it is then reset to 1000.
    /// </summary>
    private float iHeartCutDown;

    private GameObject m_kButtonRankingList;
    private GameObject m_kButton_OwnerSkill;
    private UISub_Common_Gold m_kUISub_Common_Gold;
    private UISub_Common_Diamond m_kUISub_Common_Diamond;
    private UISub_Common_YuFu m_kUISub_Common_YuFu;
    private GameObject m_kButton_Email;
    private GameObject m_kButton_Friend;


    private UISubMainMenu_MateList m_kUISubMainMenu_MateList;
    private Button m_kButton_Ready;
    
    private GameObject m_kButton_ReturnTeam;
    private GameObject m_kButton_JiangHu;

    private UISubMainChat_MiniChat m_kUISubMainChat_MiniChat;

    /// <summary>
    /// Static, so every instance of this class shares the selected game mode, stored as the int
    /// value of FIGHT_Mode. Start overwrites the Scorerace default with the saved mode through
    /// SetGameMode.
    /// </summary>
    public static int s_iCurrentMode = (int)(FIGHT_Mode.Scorerace);
    private GameObject m_kButton_Task;
    private Button m_kButton_Biography;
    private GameObject m_kButtonHelp;
    private GameObject m_kButton_DailySigin;
    private Button m_kButton_Store;
    /// <summary>
    /// Latch set just before the auto sign-in panel is created, so CheckCanAutoSignDay opens it at
    /// most once per instance of this menu.
    /// </summary>
    private bool bCreateUIMainSignIn;
    private Button m_kButton_JiangHuHaoXia;
    /// <summary>
    /// First character speech bubble fires after 5 * 1000 units of dt. After that, Update resets it
    /// to Random.Range(20, 30) * 1000, which is 20000 to 29000 because the int overload excludes
    /// the upper bound.
    /// </summary>
    private float iCharaDialogueCutDownTime = 5 * 1000;
    private UISubMainMenu_Task m_kUISubMainMenu_Task;
    private UISubMainMenu_DingZhi m_kUISubMainMenu_DingZhi;
    private Button m_kButton_Start_Recreation;
    /// <summary>
    /// Own ready flag for a team room. onClickButton_Ready flips it locally, and RefreshTeam
    /// overwrites it with IsReady from the room cache entry whose role ID is this player's.
    /// </summary>
    private bool m_bIsReady=true;
    /// <summary>
    /// Filled in Start in the order MateTitleInfo1..3, so index i pairs with Panel_Role_{i+1} and
    /// Button_AddMate{i+1} in RefreshTeam.
    /// </summary>
    private List<UISubMainMenu_MateTitleInfo> m_kUiMainMenu_MateTitleInfo=new List<UISubMainMenu_MateTitleInfo>();
    
    public override void Start(params object[] p)
    {
        // Both audio names are cleared before base.Start(p) runs, so the base start sees empty
        // names for this screen.
        m_kOpenAudioName = "";
        m_kCloseAudioName = "";
        base.Start(p);


        //播放背景音乐
        AudioManager.Instance.PlayBKMusic("Yinyue_zhujiemian");

        // The character panel is shown right away but frozen (below); PlayAnim_EnterGame later
        // resumes the same Animator.
        m_kPanelCharacters = m_kRcScript.Get("Panel_Characters");
        m_kPanelCharacters.SetActive(true);
        
        Animator panelCharacterAnimator = m_kPanelCharacters.GetComponent<Animator>();
        // Plays ChuChang_7 from normalized time 0, then sets speed 0 and calls Update(0) so the
        // pose of that first frame is applied immediately and held. PlayAnim_EnterGame sets speed
        // back to 1 to run the animation.
        panelCharacterAnimator.Play("ChuChang_7", 0, 0f);
        panelCharacterAnimator.speed = 0;
        panelCharacterAnimator.Update(0);


        m_kImage_BK = m_kRcScript.Get("Image_BK").GetComponent<Image>();
        


        m_kButtonPlayerInformation = m_kRcScript.Get("Button_HeadFrame");
        m_kButtonPlayerInformation.GetComponent<Button>().onClick
            .AddListener(onClickButtonPlayerInformation);
        
        m_kButton_Start_Recreation = m_kRcScript.Get("Button_Start_Recreation").GetComponent<Button>();
        // Lambda listener, which End can only clear with RemoveAllListeners. Members who are not
        // the room owner get a tip and the mode picker does not open. The owner opens
        // UIMainGameMode with this menu passed as its argument.
        m_kButton_Start_Recreation.onClick.AddListener(() =>
        {
            if (!UserManager.Instance.IsRoomOwener)
            {
                //不能修改
                LogTipsManager.Instance.AddTipsContent("队伍中只能队长更换游戏模式");
                return;
            }
            UIManager.Instance.CreateUI<UIMainGameMode>(UI_LAYOUT.Normal,this);
        });
        m_kButtonStart = m_kRcScript.Get("Button_Start").GetComponent<Button>();
        // Always passes battle ID 0. onClickButtonStart replaces it with 5001 in Scorerace mode;
        // any other matching mode keeps 0 for ReqEnterGame.
        m_kButtonStart.onClick.AddListener(() => onClickButtonStart(0)); //开始游戏的按钮
        m_kButtonStart.gameObject.SetActive(true);
        m_kButtonStart.interactable = true;
        
        m_kButtonMatching = m_kRcScript.Get("Button_Matching").GetComponent<Button>();
        m_kButtonMatching.onClick.AddListener(onClickButtonCancelMatching);
        m_kButtonMatching.gameObject.SetActive(false);
        m_kButtonMatching.interactable = true;
        // The matching button's first child must carry the Text used for the elapsed time.
        m_kTextMatchingTime = m_kButtonMatching.transform.GetChild(0).GetComponent<Text>();
        m_kButton_Ready = m_kRcScript.Get("Button_Ready").GetComponent<Button>();
        m_kButton_Ready.onClick.AddListener(onClickButton_Ready);
        // Hidden here; RefreshTeam shows it for members who are not the room owner.
        m_kButton_Ready.gameObject.SetActive(false);
        
        
        m_kButton_Biography = m_kRcScript.Get("Button_Biography").GetComponent<Button>();
        m_kButton_Biography.onClick.AddListener(onClickButton_Biography);

        m_kButton_JiangHuHaoXia = m_kRcScript.Get("Button_JiangHuHaoXia").GetComponent<Button>();
        m_kButton_JiangHuHaoXia.onClick.AddListener(onClickButton_JiangHuHaoXia);

        m_kButton_JiangHu = m_kRcScript.Get("Button_JiangHu");
        m_kButton_JiangHu.GetComponent<Button>().onClick
            .AddListener(onClickButton_JiangHu);

        m_kButton_Task = m_kRcScript.Get("Button_Task");
        m_kButton_Task.GetComponent<Button>().onClick
            .AddListener(onClickButton_Task);
        m_kButton_DailySigin = m_kRcScript.Get("Button_DailySigin");
        m_kButton_DailySigin.GetComponent<Button>().onClick
            .AddListener(onClickButton_DailySigin);

        m_kButtonHero = m_kRcScript.Get("Button_Hero");
        m_kButtonHero.GetComponent<Button>().onClick.AddListener(onClickButtonHero);

        m_kButtonKongFu = m_kRcScript.Get("Button_KongFu");
        m_kButtonKongFu.GetComponent<Button>().onClick.AddListener(onClickButtonKongFu);

        m_kButtonFightAcc = m_kRcScript.Get("Button_Acc");
        m_kButtonFightAcc.GetComponent<Button>().onClick.AddListener(onClickButtonAcc);

        m_kButton_LotterySkill = m_kRcScript.Get("Button_LotterySkill");
        m_kButton_LotterySkill.GetComponent<Button>().onClick
            .AddListener(onClickButton_LotterySkill);
        // Registers a dirty-mark function on the lottery button that returns false together with
        // AssetDirtyManager's m_iHaveFreeLottery count. End removes it through the same
        // gameObject.
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kButton_LotterySkill.gameObject,function:
            () => (false, AssetDirtyManager.Instance.m_iHaveFreeLottery)
        );

        m_kButton_OwnerSkill = m_kRcScript.Get("Button_OwnerSkill");
        m_kButton_OwnerSkill.GetComponent<Button>().onClick
            .AddListener(onClickButton_OwnerSkill);

        m_kButtonFightDiff = m_kRcScript.Get("Button_Diff");
        m_kButtonFightDiff.GetComponent<Button>().onClick
            .AddListener(onClickButtonDiffMenu); //点击弹出难度选择界面

        m_kButtonSetting = m_kRcScript.Get("Button_Setting");
        m_kButtonSetting.GetComponent<Button>().onClick
            .AddListener(onClickButtonSetting); //点击进入设置页面

        m_kButtonRankingList = m_kRcScript.Get("Button_RankingList");
        m_kButtonRankingList.GetComponent<Button>().onClick
            .AddListener(onClickButtonRankingList); //点击进入玩家排行榜

        m_kButton_Email = m_kRcScript.Get("Button_Email");
        m_kButton_Email.GetComponent<Button>().onClick
            .AddListener(onClickButtonEmail);

        m_kButton_Friend = m_kRcScript.Get("Button_Friend");
        m_kButton_Friend.GetComponent<Button>().onClick
            .AddListener(onClickButtonFriend);
        
        m_kButtonHelp = m_kRcScript.Get("Button_Help");
        m_kButtonHelp.GetComponent<Button>().onClick
            .AddListener(onClickButtonHelp);

        //点击进入商店界面
        m_kButton_Store = m_kRcScript.Get("Button_Store").GetComponent<Button>();
        m_kButton_Store.onClick
            .AddListener(onClickButton_Store);


        //退出队伍
        m_kButton_ReturnTeam = m_kRcScript.Get("Button_ReturnTeam");
        m_kButton_ReturnTeam.GetComponent<Button>().onClick
            .AddListener(onClickButton_ReturnTeam);

        //添加队友
        m_kRcScript.Get("Button_AddMate1").GetComponent<Button>().onClick
            .AddListener(onClickButton_AddMate);
        m_kRcScript.Get("Button_AddMate2").GetComponent<Button>().onClick
            .AddListener(onClickButton_AddMate);
        m_kRcScript.Get("Button_AddMate3").GetComponent<Button>().onClick
            .AddListener(onClickButton_AddMate);

        // Each sub-panel follows the same order: construct it, bind it to its named child with
        // Creator, then Start it. Most receive this menu; the mate list's Start takes no argument.
        // End calls End on each of them.
        m_kUISub_Common_Gold = new UISub_Common_Gold();
        m_kUISub_Common_Gold.Creator(m_kRcScript.Get("UISub_Common_Gold"));
        m_kUISub_Common_Gold.Start(this);
        
        m_kUISub_Common_Diamond = new UISub_Common_Diamond();
        m_kUISub_Common_Diamond.Creator(m_kRcScript.Get("UISub_Common_Diamond"));
        m_kUISub_Common_Diamond.Start(this);

        m_kUISub_Common_YuFu = new UISub_Common_YuFu();
        m_kUISub_Common_YuFu.Creator(m_kRcScript.Get("UISub_Common_YuFu"));
        m_kUISub_Common_YuFu.Start(this);

        
        m_kUISubMainMenu_MateList = new UISubMainMenu_MateList();
        m_kUISubMainMenu_MateList.Creator(m_kRcScript.Get("UISubMainMenu_MateList"));
        m_kUISubMainMenu_MateList.Start();
        
        m_kUISubMainChat_MiniChat = new UISubMainChat_MiniChat();
        m_kUISubMainChat_MiniChat.Creator(m_kRcScript.Get("UISubMainChat_MiniChat"));
        m_kUISubMainChat_MiniChat.Start(this);
        
        m_kUISubMainMenu_Task = new UISubMainMenu_Task();
        m_kUISubMainMenu_Task.Creator(m_kRcScript.Get("UISubMainMenu_Task"));
        m_kUISubMainMenu_Task.Start(this);
        
        m_kUISubMainMenu_DingZhi = new UISubMainMenu_DingZhi();
        m_kUISubMainMenu_DingZhi.Creator(m_kRcScript.Get("UISubMainMenu_DingZhi"));
        m_kUISubMainMenu_DingZhi.Start(this);
        
        
        // Builds title panels 1 to 3 by name. RefreshTeam fills them in that order with teammates
        // other than the player.
        for (int i = 1; i <= 3; i++)
        {
            UISubMainMenu_MateTitleInfo mateTitleInfo = new UISubMainMenu_MateTitleInfo();
            mateTitleInfo.Creator(m_kRcScript.Get($"UISubMainMenu_MateTitleInfo{i}"));
            mateTitleInfo.Start(this);
            m_kUiMainMenu_MateTitleInfo.Add(mateTitleInfo);
        }


        m_kRoleName = m_kRcScript.Get("Text_RoleName");
        
        m_kObjectBubble = m_kRcScript.Get("Image_Bubble");
        m_kObjectBubble.SetActive(false);

        // The difficulty button is hidden, although SelectMode still writes the label text under
        // it.
        m_kButtonFightDiff.SetActive(false);

        // m_kCurrentMode is still its Net_8 initial value here, so the label gets the Net_8 text.
        SelectMode(m_kCurrentMode);

        // SelectCharacter also runs DisPlayerInfo, so the name, level, rank, frame and head icon
        // are filled at this point. It also caches m_kMainCharacterSpine, which PlayAnim_EnterGame
        // needs.
        SelectCharacter(UserManager.Instance.MainCharSkinID);

        // Only one branch can run per Start. If either the first-enter or the first-fight guide is
        // incomplete, the question guide opens. Otherwise, an incomplete rename guide opens the
        // rename UI plus dialogue 200125. Otherwise, if this character ID is not yet in the
        // locally saved list, it is added and saved, and the enter-game dialogue is shown, so that
        // dialogue appears once per character for this local save.
        if (!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstEnterMainmenu) ||
            !GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight))
        {
            UIManager.Instance.CreateUI<UIGuide_Question>(UI_LAYOUT.Normal);
            
        }
        else if(!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstChangename))
        {
            UIManager.Instance.CreateUI<UiMainRename>(UI_LAYOUT.Normal);
            UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal,new object[]{200125,DIALOGUE_TYPE.EndQuestion_ChangeName});
        }
        else if (!LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Contains(UserManager.Instance.CharacterID))
        {
            LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Add(UserManager.Instance.CharacterID);
            LocalSave.Instance.DoThreadSave();
            UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal,new object[]{UserManager.Instance.EnterDialogue,DIALOGUE_TYPE.EnterGame});
        }

        // Each registration here has a matching RemoveListener in End. A handler registered
        // without a matching removal would keep this destroyed menu reachable from the event bus.
        EventLib.AddListener<MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterGame);
        EventLib.AddListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        EventLib.AddListener<int>(UserHelper_Event.ChangeRoleFrameID, onEventCallBack_ChangeRoleFrameID);
        EventLib.AddListener<int>(UserHelper_Event.ChangeRoleHeadIconID, onEventCallBack_ChangeRoleHeadIconID);

        EventLib.AddListener(GameManager_Event.GameServer2Client_RltMatchingFight,
            onEventCallBack_RltMatchingFight);
        EventLib.AddListener(GameManager_Event.GameServer2Client_RltCancelMatchingFight,
            onEventCallBack_RltCancelMatchingFight);
        EventLib.AddListener<int>(UserHelper_Event.ChangeRoleCharacterID,
            onEventCallBack_ChangeRoleCharacterID);
        EventLib.AddListener<long, ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendRoleInfoChange,
            onEventCallback_NotifyFriendRoleInfoChange);
        EventLib.AddListener<ST_SCORE_RACE_ROOM>(GameManager_Event.RltJoinScoreRaceRoom,
            onEventCallback_RltJoinScoreRaceRoom);
        EventLib.AddListener<ST_SCORE_RACE_ROOM_ROLE>(GameManager_Event.NotifyJoinScoreRaceRoom,
            onEventCallback_NotifyJoinScoreRaceRoom);
        EventLib.AddListener<MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE>(GameManager_Event.NotifyChangeScoreraceRoomState,
            onEventCallback_NotifyChangeScoreraceRoomState);
        EventLib.AddListener<long>(GameManager_Event.NotifyExitScoreRaceRoom,
            onEventCallback_NotifyExitScoreRaceRoom);
        // A kick and a voluntary exit share one handler, because both only need the team slots
        // rebuilt.
        EventLib.AddListener<long>(GameManager_Event.NotifyKickScoreRaceRoom,
            onEventCallback_NotifyExitScoreRaceRoom);
        
        EventLib.AddListener<long>(GameManager_Event.NotifyExitMatchingScoreRace,
            onEventCallback_NotifyExitMatchingScoreRace);
        EventLib.AddListener<ROOM_STATE>(GameManager_Event.NotifyMatchingScoreRace,
            onEventCallback_NotifyMatchingScoreRace);
        
        EventLib.AddListener<ST_SCORE_RACE_ROOM>(GameManager_Event.RltCreatorScoreRaceRoom,
            onEventCallback_RltCreatorScoreRaceRoom);
        EventLib.AddListener<int>(UIMainStore_Event.RltChangeMainSceneSkin,
            onEventCallBack_RltChangeMainSceneSkin);
        
        // Asks the game server for world info with the trend flag set, sending the PointID of each
        // cached lord item so the reply can cover those points.
        var request = new Client2GameServer_ReqJiangHuWorldInfo_Sender();
        request.m_kMessage.IsNeedWordTrend = true;
        foreach (var VARIABLE in UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo
                     .JianghuLordItemCacheList)
        {
            request.m_kMessage.PointInfoList.Add(VARIABLE.PointID);
        }
        request.Send(NetHelper.GetGameServerSession);
        // Dirty marks, team slots, match buttons and background are set up before SetGameMode.
        // SetGameMode needs m_kButton_Start_Recreation, assigned earlier in Start, and may send a
        // room change if this player owns a room whose mode differs from the saved one.
        CheckButtonDirty();
        RefreshTeam();
        RefreshMatchState();
        RefreshBK();

        SetGameMode(LocalSave.Instance.m_kSaveData.m_kUserCache.m_iGameMode);
    }

    /// <summary>
    /// Called from Start, from room notifications and from outside this class. Example: iMode
    /// equals Scorerace while the save holds Normal, so the save is updated and written. Then, if
    /// this player owns a room whose BattleMode is not Scorerace, a room state change is sent with
    /// IsReady true. Last, only child 1 of the mode button is shown.
    /// </summary>
    public void SetGameMode(int iMode)
    {
        s_iCurrentMode = (iMode);
        // The save is only written when the value actually changes, which avoids a thread save on
        // every room notification that repeats the same mode.
        if (s_iCurrentMode != LocalSave.Instance.m_kSaveData.m_kUserCache.m_iGameMode)
        {
            LocalSave.Instance.m_kSaveData.m_kUserCache.m_iGameMode = s_iCurrentMode;
            LocalSave.Instance.DoThreadSave();
        }

        if (UserManager.Instance.m_kScoreRaceRoomCache != null)
        {
            // Only the owner pushes the mode to the server. For other members this method just
            // mirrors the mode they were told about.
            if (UserManager.Instance.m_kScoreRaceRoomCache.RoomOwenerID == UserManager.Instance.RoleLogicID)
            {
                if (UserManager.Instance.m_kScoreRaceRoomCache.BattleMode!=s_iCurrentMode)
                {
                    new Client2GameServer_ReqChangeScoreraceRoomState_Sender()
                    {
                        m_kMessage =
                        {
                            RoomID = UserManager.Instance.m_kUserAsset.m_iRoomID,
                            BattleMode = s_iCurrentMode,
                            IsReady = true
                        }
                    }.Send(NetHelper.GetGameServerSession());
                }
            }   
        }

        // Children 0, 1 and 2 of the mode button are the Normal, Scorerace and CoopScorerace
        // labels. A mode outside these three leaves all of them hidden.
        m_kButton_Start_Recreation.transform.GetChild(0).gameObject
            .SetActive(s_iCurrentMode == (int)FIGHT_Mode.Normal);
        m_kButton_Start_Recreation.transform.GetChild(1).gameObject
            .SetActive(s_iCurrentMode == (int)FIGHT_Mode.Scorerace);
        m_kButton_Start_Recreation.transform.GetChild(2).gameObject
            .SetActive(s_iCurrentMode == (int)FIGHT_Mode.CoopScorerace);
    }


    private void onEventCallBack_RltChangeMainSceneSkin(int arg1)
    {
        RefreshBK();
    }

    /// <summary>
    /// Looks up the main-scene skin config by the player's MainSceneSkinID and loads its kModel
    /// sprite from the DynUI_Utility set. Runs at Start and again when the store reports a skin
    /// change.
    /// </summary>
    private void RefreshBK()
    {
        var config = Config_MainSceneSkin.Instance.Get(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData
            .MainSceneSkinID);
        m_kImage_BK.sprite = UIManager.Instance.GetImageSprite(config.kModel, "DynUI_Utility");
    }

    /// <summary>
    /// Same guard as the other menu buttons: nothing opens while guiding or after this menu is
    /// destroyed, since callbacks can still arrive then. The store opens on its hero-skin tab.
    /// </summary>
    private void onClickButton_Store()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UIMainStore>(UI_LAYOUT.Normal,UIMainStore.LeftOption.HEROSKIN);
    }
    /// <summary>
    /// 自动签到成功 弹出签到界面
    /// </summary>
    private void CheckCanAutoSignDay()
    {
        if (bCreateUIMainSignIn)
        {
            return;
        }

        foreach (var VARIABLE in UIManager.Instance.UIDict)
        {
            // Any live, active UI other than a main menu blocks the sign-in popup, so it never
            // stacks on top of another open window.
            if (!VARIABLE.Value.m_bDestory && VARIABLE.Value.m_kUIObject.activeSelf && !(VARIABLE.Value is UIMainMenu))
            {
                return;
            }
        }

        if (JiangHuHelper.CheckCanAutoSignDay(UserManager.Instance.m_kUserAsset))
        {
            bCreateUIMainSignIn = true;
            UIManager.Instance.CreateUI<UIMainSignIn>(UI_LAYOUT.Normal);
        }
    }

    /// <summary>
    /// The arguments are ignored; any friend info change rebuilds all team slots from the room
    /// cache.
    /// </summary>
    private void onEventCallback_NotifyFriendRoleInfoChange(long RoleID, ST_LOOK_ROLE_INFO RoleInfo)
    {
        RefreshTeam();
    }

    private void onClickButton_JiangHuHaoXia()
    {
        UIManager.Instance.CreateUI<UIJiangHuHaoXia>(UI_LAYOUT.Normal);
    }

    private void onClickButton_Biography()
    {
        UIManager.Instance.CreateUI<UIMainBiography>(UI_LAYOUT.Normal);
    }

    private void onClickButton_Task()
    {
        UIManager.Instance.CreateUI<UIMainTask>(UI_LAYOUT.Normal);
    }


    private void onClickButton_DailySigin()
    {
        UIManager.Instance.CreateUI<UIMainSignIn>(UI_LAYOUT.Normal);
    }

    private void onClickButton_JiangHu()
    {
        // The helper fills allSkillItems from the user asset. With fewer than 2 entries a tip is
        // shown and the state change to Jianghu does not happen.
        SkillItemsHelper.TryGetJiangHuRoleSkillRoleMaxProp(UserManager.Instance.m_kUserAsset,out var allSkillItems);
        if (allSkillItems.Count < 2)
        {
            LogTipsManager.Instance.AddTipsContent("江湖凶险，少侠请拥有2个武学再来！");
            return;
        }
        GameManager.Instance.ChangeGameState(GAME_STATE.Jianghu, false);
        
    }

    private void onEventCallback_RltCreatorScoreRaceRoom(ST_SCORE_RACE_ROOM obj)
    {
        RefreshTeam();
    }

    /// <summary>
    /// For a teammate, the name comes from the chat asset's cached role info before the tip is
    /// shown. Both the player's own cancel and a teammate's cancel then refresh the buttons the
    /// same way as a cancel result.
    /// </summary>
    private void onEventCallback_NotifyExitMatchingScoreRace(long iExitRoleID)
    {
        if (iExitRoleID != UserManager.Instance.RoleLogicID)
        {
            ST_LOOK_ROLE_INFO exitRoleInfo = UserManager.Instance.m_kChatAsset.GetCacheLookRole(iExitRoleID);
            LogTipsManager.Instance.AddTipsContent(
                $"队友 {exitRoleInfo.RoleName}取消了匹配!");
        }

        onEventCallBack_RltCancelMatchingFight();
    }

    private void onEventCallback_NotifyMatchingScoreRace(ROOM_STATE kRoomState)
    {
        Debug.Log("NotifyMatchingScoreRace 通知天梯赛匹配");
        // Only the transition into RsMatching redraws here; Update keeps redrawing on its own
        // while the room state stays RsMatching.
        if (kRoomState != ROOM_STATE.RsMatching)
        {
            return;
        }

        RefreshMatchState();
    }

    private void onEventCallback_NotifyExitScoreRaceRoom(long kRoleID)
    {
        RefreshTeam();
    }

    /// <summary>
    /// Sends an empty exit request. The UI is not changed here and waits for the exit notification,
    /// which calls RefreshTeam.
    /// </summary>
    private void onClickButton_ReturnTeam()
    {
        new Client2GameServer_ReqExitScoreRaceRoom_Sender()
        {
        }.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// The flag is flipped and shown before the server answers. Child 0 is shown while not ready
    /// and child 1 while ready. The request also carries the current mode, so a ready toggle
    /// resends the mode this client holds.
    /// </summary>
    private void onClickButton_Ready()
    {
        m_bIsReady = !m_bIsReady;
        m_kButton_Ready.transform.GetChild(0).gameObject.SetActive(!m_bIsReady);
        m_kButton_Ready.transform.GetChild(1).gameObject.SetActive(m_bIsReady);
        new Client2GameServer_ReqChangeScoreraceRoomState_Sender()
        {
            m_kMessage =
            {
                IsReady = m_bIsReady,
                RoomID = UserManager.Instance.m_kUserAsset.m_iRoomID,
                BattleMode = s_iCurrentMode
            }
        }.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Marks the teammate whose RoleLogicId matches the message's RoleID. The player's own role has
    /// no title panel, so a change for the player matches nothing. The message's BattleMode is then
    /// applied through SetGameMode so members follow the owner's mode.
    /// </summary>
    private void onEventCallback_NotifyChangeScoreraceRoomState(MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE kMessage)
    {
        for (int i = 0; i < m_kUiMainMenu_MateTitleInfo.Count; i++)
        {
            if (m_kUiMainMenu_MateTitleInfo[i].RoleLogicId==kMessage.RoleID)
            {
                m_kUiMainMenu_MateTitleInfo[i].SetReady();
            }
        }
        SetGameMode(kMessage.BattleMode);
    }

    private void onEventCallback_RltJoinScoreRaceRoom(ST_SCORE_RACE_ROOM kRoomInfo)
    {
        // The mode is applied before the refreshes, so the mode button already matches the joined
        // room when the team and buttons are rebuilt.
        SetGameMode(kRoomInfo.BattleMode);
        RefreshTeam();
        RefreshMatchState();
    }

    private void onEventCallback_NotifyJoinScoreRaceRoom(ST_SCORE_RACE_ROOM_ROLE obj)
    {
        RefreshTeam();
        RefreshMatchState();
    }


    private void onClickButton_AddMate()
    {
        m_kUISubMainMenu_MateList.ChangeOpenState();
    }

    /// <summary>
    /// Rebuilds from scratch: resets to the owner or member button layout, hides all three role
    /// panels and shows all three add buttons, then fills slots from the room cache. With no room
    /// cache everything stays in that default state.
    /// </summary>
    private void RefreshTeam()
    {
        m_kButton_Ready.gameObject.SetActive(!UserManager.Instance.IsRoomOwener);
        m_kButtonStart.gameObject.SetActive(UserManager.Instance.IsRoomOwener);
        m_kButton_ReturnTeam.SetActive(false);
        m_kRcScript.Get("Panel_Role_1").SetActive(false);
        m_kRcScript.Get("Panel_Role_2").SetActive(false);
        m_kRcScript.Get("Panel_Role_3").SetActive(false);

        m_kRcScript.Get($"Button_AddMate1").SetActive(true);
        m_kRcScript.Get($"Button_AddMate2").SetActive(true);
        m_kRcScript.Get($"Button_AddMate3").SetActive(true);

        if (UserManager.Instance.m_kScoreRaceRoomCache != null)
        {
            var rolesSet = UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList;
            // The leave-team button is shown only when the room has someone besides this player.
            m_kButton_ReturnTeam.SetActive(rolesSet.Count > 1);

            // Example: RoleInfoList is [A, self, B]. The player's entry only sets the ready flag
            // and buttons. A fills title 0 and Panel_Role_1 and B fills title 1 and Panel_Role_2,
            // while Button_AddMate3 stays visible.
            int displayIndex = 0;
            for (int i = 0; i < rolesSet.Count; i++)
            {
                if (rolesSet[i].RoleInfo.RoleID == UserManager.Instance.RoleLogicID)
                {
                    m_bIsReady = rolesSet[i].IsReady;
                    m_kButton_Ready.transform.GetChild(0).gameObject.SetActive(!m_bIsReady);
                    m_kButton_Ready.transform.GetChild(1).gameObject.SetActive(m_bIsReady);
                }
                else
                {
                    // The title is filled using displayIndex before it is incremented, while the
                    // panel and add button names use the value after it, so title index 0 goes
                    // with Panel_Role_1.
                    m_kUiMainMenu_MateTitleInfo[displayIndex].SetMateTitleInfo(rolesSet[i]);
                    displayIndex++;
                    m_kRcScript.Get($"Panel_Role_{displayIndex}").SetActive(true);
                    // Shows the teammate's half-body Spine on the panel's first child, using the
                    // skin ID that UserHelper derives from the teammate's detailed info.
                    UILib.SetHero_HalfBodySpine(
                        m_kRcScript.Get($"Panel_Role_{displayIndex}")
                            .transform.GetChild(0).GetComponent<SkeletonGraphic>(), UserHelper.GetUseSkinID(rolesSet[i].RoleInfo.DetailInfo));

                    m_kRcScript.Get($"Button_AddMate{displayIndex}").SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Opens the help handbook with the Kezhan type, under the same guiding and destroyed guard as
    /// the other menu buttons.
    /// </summary>
    private void onClickButtonHelp()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UIHelpHandbook>(UI_LAYOUT.Normal,UIHelpHandbook.s_UIType_Kezhan);
    }

    /// <summary>
    /// Opens the friend UI; the unread count on this button comes from the dirty mark set in
    /// CheckButtonDirty.
    /// </summary>
    private void onClickButtonFriend()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UIMainFriend>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// Opens the mail UI once the guiding and destroyed checks pass.
    /// </summary>
    private void onClickButtonEmail()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UIMainEmail>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// The new ID passed in is ignored; the character is redrawn from UserManager's MainCharSkinID,
    /// which also refreshes the header through SelectCharacter.
    /// </summary>
    private void onEventCallBack_ChangeRoleCharacterID(int obj)
    {
        SelectCharacter(UserManager.Instance.MainCharSkinID);
    }

    /// <summary>
    /// Looks up the frame config by the new ID and swaps the Image_Frame sprite from the
    /// DynUI_PlayerPic set.
    /// </summary>
    private void onEventCallBack_ChangeRoleFrameID(int iID)
    {
        string kAssetName = Config_PlayerCharacterAsset_Frame.Instance.Get(iID).kAssetName;
        Sprite _headSprite = UIManager.Instance.GetImageSprite(kAssetName, "DynUI_PlayerPic");
        m_kRcScript.Get("Image_Frame").GetComponent<Image>().sprite = _headSprite;
    }

    /// <summary>
    /// Same pattern as the frame handler, using the head icon config and Image_HeadPic.
    /// </summary>
    private void onEventCallBack_ChangeRoleHeadIconID(int iID)
    {
        string kAssetName = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(iID).kAssetName;
        Sprite _headSprite = UIManager.Instance.GetImageSprite(kAssetName, "DynUI_PlayerPic");
        m_kRcScript.Get("Image_HeadPic").GetComponent<Image>().sprite = _headSprite;
    }

    /// <summary>
    /// Fills the header from the user asset. The level uses rich text to shrink the label. The rank
    /// icon object is hidden when its sprite cannot be loaded.
    /// </summary>
    private void DisPlayerInfo()
    {
        ST_ROLE_DETAILED_DATA kSelfRoleDetailedData = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData;
        m_kRoleName.GetComponent<OutLineText>().text = UserManager.Instance.m_kUserAsset.m_kRoleName;
        //等级
        m_kRcScript.Get("Text_HeroLevel").GetComponent<OutLineText>().text =
            $"<size=45>等级:</size>" + kSelfRoleDetailedData.Level;
        Config_ScoreRaceRank_Object scoreRaceRankConfig =
            Config_ScoreRaceRank.Instance.Get(UserManager.Instance.m_kUserAsset.ScoreRaceRank);
        m_kRcScript.Get("Text_HeroRank").GetComponent<OutLineText>().text = scoreRaceRankConfig.kSmallName;
        Sprite scoreRaceRankSprite =
            UIManager.Instance.GetImageSprite(scoreRaceRankConfig.kSmallIcon, "DynUI_Common");
        m_kRcScript.Get("Image_HeroRank").SetActive(scoreRaceRankSprite != null);
        m_kRcScript.Get("Image_HeroRank").GetComponent<Image>().sprite = scoreRaceRankSprite;

        //头像框设置
        string kAssetName = Config_PlayerCharacterAsset_Frame.Instance
            .Get(kSelfRoleDetailedData.CharacterFrameID)?.kAssetName;
        if (kAssetName != null)
        {
            Sprite _headSprite = UIManager.Instance.GetImageSprite(kAssetName, "DynUI_PlayerPic");
            m_kRcScript.Get("Image_Frame").GetComponent<Image>().sprite = _headSprite;
        }

        //头像设置
        kAssetName = Config_PlayerCharacterAsset_HeadIcon.Instance
            .Get(kSelfRoleDetailedData.CharacterHeadIconID)?.kAssetName;
        if (kAssetName != null)
        {
            Sprite _headSprite = UIManager.Instance.GetImageSprite(kAssetName, "DynUI_PlayerPic");
            m_kRcScript.Get("Image_HeadPic").GetComponent<Image>().sprite = _headSprite;
        }
    }

    /// <summary>
    /// The skin's iRandomDialogue config holds a range in kContent as start|end. For example
    /// "100|104": i == -1 picks 100 to 104 inclusive, because the int Random.Range excludes its max
    /// and the code adds 1, and i == 2 picks 102. No bounds check is made on i.
    /// </summary>
    void RandomDisplayCharaDialogue(int i = -1)
    {
        if (UserManager.Instance.PlayerCharacterSkinObject == null)
        {
            return;
        }
        Config_Dialogue_Object configDialogue =
            Config_Dialogue.Instance.Get(UserManager.Instance.PlayerCharacterSkinObject.iRandomDialogue);
        if (configDialogue == null)
        {
            LoggerLib.Error(
                $"Config_Dialogue not found Id ： {UserManager.Instance.PlayerCharacterSkinObject.iRandomDialogue}");
            return;
        }

        var split = configDialogue.kContent.Split('|');
        int finalId;
        if (i == -1)
        {
            // Only the first two parts of the split are read; kContent must have at least two
            // numeric parts or int.Parse and the indexing throw.
            finalId = UnityEngine.Random.Range(int.Parse(split[0]), int.Parse(split[1]) + 1);
        }
        else
        {
            finalId = int.Parse(split[0]) + i;
        }

        var configDialogueDetail = Config_DialogueDetail.Instance.Get(finalId);
        if (configDialogueDetail == null)
        {
            LoggerLib.Error($"Config_DialogueDetail not found Id ： {finalId}");
            return;
        }

        string content = configDialogueDetail.kContent;
        m_kObjectBubble.transform.GetChild(0).GetComponent<Text>().text = content;
        m_kObjectBubble.SetActive(true);
        // Hides the bubble after 5 real seconds through a delayed call. The m_bDestory check stops
        // that call from touching the bubble after the menu is gone.
        UtilsLib.InvokeDelay(() =>
        {
            if (m_bDestory)
            {
                return;
            }

            m_kObjectBubble.SetActive(false);
        }, new WaitForSeconds(5));
    }

    /// <summary>
    /// The mate list needs this per-frame update because it is not a UIBase of its own. The
    /// heartbeat (phone status and auto sign-in check) runs each time iHeartCutDown drops below
    /// zero, then the countdown is reset to 1000.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
        m_kUISubMainMenu_MateList?.Update(dt);
        iHeartCutDown -= dt;
        if (iHeartCutDown < 0)
        {
            iHeartCutDown = 1000;
            UILib.RefreshPhoneStatus(m_kRcScript);
            this.CheckCanAutoSignDay();
        }

        // While the room state is RsMatching, RefreshMatchState runs every frame so the elapsed
        // time text keeps counting.
        if (UserManager.Instance.RoomState == Protocol.ROOM_STATE.RsMatching)
        {
            //点击开始匹配后游戏匹配视图
            RefreshMatchState();
        }
        
        iCharaDialogueCutDownTime -= dt;
        if (iCharaDialogueCutDownTime < 0)
        {
            // Next bubble in 20000 to 29000 dt units; -1 makes RandomDisplayCharaDialogue pick a
            // random line from the skin's range.
            iCharaDialogueCutDownTime = UnityEngine.Random.Range(20, 30) * 1000;
            RandomDisplayCharaDialogue(-1);
        }
    }


    /// <summary>
    /// Registers a count function per button with AssetDirtyManager. Achievement sums normal and
    /// JiangHu rewards to accept, and mail sums friend and system unread mail. The first tuple
    /// value is true for mail and friend and false for achievement and task. End removes all four.
    /// </summary>
    void CheckButtonDirty()
    {
        AssetDirtyManager.Instance.AddListener_DirtyMark(
            m_kButtonFightAcc, function: () => (false,
                AssetDirtyManager.Instance.m_iNeedAcceptReward_Normal +
                AssetDirtyManager.Instance.m_iNeedAcceptReward_JiangHu));
        
        AssetDirtyManager.Instance.AddListener_DirtyMark(
            m_kButton_Email, function: () => (true,
                AssetDirtyManager.Instance.m_iUnreadEmail_Friend +
                AssetDirtyManager.Instance.m_iUnreadEmail_System));
        
        AssetDirtyManager.Instance.AddListener_DirtyMark(
            m_kButton_Friend, function: () => (true,
                AssetDirtyManager.Instance.m_iHaveFriendRequst));

        AssetDirtyManager.Instance.AddListener_DirtyMark(
            m_kButton_Task, function: () => (false,AssetDirtyManager.Instance.m_iHaveTaskReward));
    }

    /// <summary>
    /// Removes listeners by the same method references that Start added, so each removal finds its
    /// handler.
    /// </summary>
    public override void End()
    {
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButtonFightAcc);
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_Email);
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_Friend);
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_Task);
        m_kButton_Friend.GetComponent<Button>().onClick.RemoveListener(onClickButtonFriend);
        m_kButton_Email.GetComponent<Button>().onClick.RemoveListener(onClickButtonEmail);
        m_kButton_Biography.onClick.RemoveListener(onClickButton_Biography);
        m_kButton_JiangHuHaoXia.onClick.RemoveListener(onClickButton_JiangHuHaoXia);
        m_kButton_JiangHu.GetComponent<Button>().onClick
            .RemoveListener(onClickButton_JiangHu);
        m_kButton_Task.GetComponent<Button>().onClick
            .RemoveListener(onClickButton_Task);
        m_kButton_DailySigin.GetComponent<Button>().onClick
            .RemoveListener(onClickButton_DailySigin);
        m_kButtonHero.GetComponent<Button>().onClick.RemoveListener(onClickButtonHero);

        m_kButtonKongFu.GetComponent<Button>().onClick.RemoveListener(onClickButtonKongFu);

        m_kButtonFightAcc.GetComponent<Button>().onClick.RemoveListener(onClickButtonAcc);
        m_kButton_LotterySkill.GetComponent<Button>().onClick
            .RemoveListener(onClickButton_LotterySkill);
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_LotterySkill.gameObject);
        m_kButton_OwnerSkill.GetComponent<Button>().onClick
            .RemoveListener(onClickButton_OwnerSkill);
        m_kButtonFightDiff.GetComponent<Button>().onClick
            .RemoveListener(onClickButtonDiffMenu);

        m_kButtonSetting.GetComponent<Button>().onClick
            .RemoveListener(onClickButtonSetting);

        m_kButtonPlayerInformation.GetComponent<Button>().onClick
            .RemoveListener(onClickButtonPlayerInformation);

        m_kButtonRankingList.GetComponent<Button>().onClick
            .RemoveListener(onClickButtonRankingList);

        m_kButton_ReturnTeam.GetComponent<Button>().onClick
            .RemoveListener(onClickButton_ReturnTeam);

        m_kButtonHelp.GetComponent<Button>().onClick
            .RemoveListener(onClickButtonHelp);

        m_kButton_Store.onClick
            .RemoveListener(onClickButton_Store);
        m_kRcScript.Get("Button_AddMate1").GetComponent<Button>().onClick
            .RemoveListener(onClickButton_AddMate);
        m_kRcScript.Get("Button_AddMate2").GetComponent<Button>().onClick
            .RemoveListener(onClickButton_AddMate);
        m_kRcScript.Get("Button_AddMate3").GetComponent<Button>().onClick
            .RemoveListener(onClickButton_AddMate);
        m_kButton_Ready.onClick.RemoveListener(onClickButton_Ready);

        // The start and mode buttons were given lambdas in Start, which cannot be removed by
        // reference, so all their listeners are cleared instead.
        m_kButtonStart.onClick.RemoveAllListeners();
        m_kButton_Start_Recreation.onClick.RemoveAllListeners();

        (m_kButtonMatching.onClick).RemoveListener(onClickButtonCancelMatching);

        EventLib.RemoveListener<MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterGame);
        EventLib.RemoveListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);

        EventLib.RemoveListener(GameManager_Event.GameServer2Client_RltMatchingFight,
            onEventCallBack_RltMatchingFight);
        EventLib.RemoveListener(GameManager_Event.GameServer2Client_RltCancelMatchingFight,
            onEventCallBack_RltCancelMatchingFight);

        EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleFrameID, onEventCallBack_ChangeRoleFrameID);
        EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleHeadIconID, onEventCallBack_ChangeRoleHeadIconID);
        EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleCharacterID,
            onEventCallBack_ChangeRoleCharacterID);
        EventLib.RemoveListener<long, ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendRoleInfoChange,
            onEventCallback_NotifyFriendRoleInfoChange);
        EventLib.RemoveListener<ST_SCORE_RACE_ROOM>(GameManager_Event.RltJoinScoreRaceRoom,
            onEventCallback_RltJoinScoreRaceRoom);
        EventLib.RemoveListener<ST_SCORE_RACE_ROOM_ROLE>(GameManager_Event.NotifyJoinScoreRaceRoom,
            onEventCallback_NotifyJoinScoreRaceRoom);
        EventLib.RemoveListener<MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE>(GameManager_Event.NotifyChangeScoreraceRoomState,
            onEventCallback_NotifyChangeScoreraceRoomState);
        EventLib.RemoveListener<long>(GameManager_Event.NotifyExitScoreRaceRoom,
            onEventCallback_NotifyExitScoreRaceRoom);
        EventLib.RemoveListener<long>(GameManager_Event.NotifyKickScoreRaceRoom,
            onEventCallback_NotifyExitScoreRaceRoom);
        
        EventLib.RemoveListener<long>(GameManager_Event.NotifyExitMatchingScoreRace,
            onEventCallback_NotifyExitMatchingScoreRace);
        EventLib.RemoveListener<ROOM_STATE>(GameManager_Event.NotifyMatchingScoreRace,
            onEventCallback_NotifyMatchingScoreRace);
        
        EventLib.RemoveListener<ST_SCORE_RACE_ROOM>(GameManager_Event.RltCreatorScoreRaceRoom,
            onEventCallback_RltCreatorScoreRaceRoom);
        EventLib.RemoveListener<int>(UIMainStore_Event.RltChangeMainSceneSkin,
            onEventCallBack_RltChangeMainSceneSkin);
        // Sub-panels end before base.End, while this menu's objects still exist.
        m_kUISubMainChat_MiniChat.End();
        m_kUISub_Common_Gold.End();
        m_kUISub_Common_Diamond.End();
        m_kUISub_Common_YuFu.End();
        m_kUISubMainMenu_MateList.End();
        m_kUISubMainMenu_Task.End();
        m_kUISubMainMenu_DingZhi.End();
        for (int i = 0; i < m_kUiMainMenu_MateTitleInfo.Count; i++)
        {
            m_kUiMainMenu_MateTitleInfo[i].End();
        }
        base.End();
    }

    /// <summary>
    /// Normal mode does not match: it asks for confirmation and, only on confirm, requests a single
    /// fight with battle ID 10001. Scorerace forces battle ID 5001. For the other modes the
    /// caller's value, 0 from the start button, is used.
    /// </summary>
    private void onClickButtonStart(int iBattleID = 0)
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        if (s_iCurrentMode == (int)FIGHT_Mode.Normal)
        {
            UICommon_MessageBox uiCommonMessageBox = UIManager.Instance.CreateSingleUI<UICommon_MessageBox>(UI_LAYOUT.Tip);
            uiCommonMessageBox.SetBaseInfo("提示","教学模式中途无法退出\n是否继续?",0);
            uiCommonMessageBox.m_kEnterActionCallBack = () =>
            {
                new Client2GameServer_ReqStartSingleFight_Sender()
                {
                    m_kMessage =
                    {
                        BattleID = 10001
                    }
                }.Send(NetHelper.GetGameServerSession());
            };
            return;
        }

        if (s_iCurrentMode == (int)FIGHT_Mode.Scorerace)
        {
            iBattleID = 5001;
        }

        // The cancel button becomes usable only 1 second after a start, so the click that starts
        // matching cannot also land on the cancel button that replaces it.
        m_kButtonMatching.interactable = false;
        UtilsLib.InvokeDelay(() => { m_kButtonMatching.interactable = true; }, new WaitForSeconds(1f));
        EffectManager.Instance.ClearEffect("Fx_ui_zhiyin");
        // The local save is written before the match request so saved state is current if a fight
        // follows.
        LocalSave.Instance.DoThreadSave();
        this.ReqEnterGame(iBattleID);
    }

    /// <summary>
    /// Mirrors the start guard: the start button is locked for 1 second after a cancel. The menu
    /// music is restored at once, and the buttons themselves change when the cancel result event
    /// arrives.
    /// </summary>
    private void onClickButtonCancelMatching()
    {
        m_kButtonStart.interactable = false;
        UtilsLib.InvokeDelay(() => { m_kButtonStart.interactable = true; }, new WaitForSeconds(1f));
        AudioManager.Instance.PlayBKMusic("Yinyue_zhujiemian");
        new Client2GameServer_ReqExitMatchingScoreRace_Sender()
        {
        }.Send(NetHelper.GetGameServerSession());
    }

    /*
     * 发出匹配服务器请求后回调，公共事件
     * 更新匹配界面
     */
    private void onEventCallBack_RltMatchingFight()
    {
        this.RefreshMatchState();
    }

    /// <summary>
    /// A nonzero _startMatchTick means matching is in progress. Example: Tick 125000 and start
    /// 60000 give 65 whole seconds, passed to UILib.IntToTime for the text.
    /// </summary>
    private void RefreshMatchState()
    {
        if (UserManager.Instance._startMatchTick != 0)
        {
            var times = (TimerManager.Instance.Tick - UserManager.Instance._startMatchTick) / 1000;
            m_kTextMatchingTime.text = UILib.IntToTime((int)times);
            m_kButtonStart.gameObject.SetActive(false);
            m_kButtonMatching.gameObject.SetActive(true);
            m_kButton_ReturnTeam.SetActive(false);
            m_kButton_Ready.gameObject.SetActive(false);
        }
        else
        {
            // This only turns on the owner or member button; it does not hide the other one, since
            // RefreshTeam sets both sides from IsRoomOwener.
            if (UserManager.Instance.IsRoomOwener)
            {
                m_kButtonStart.gameObject.SetActive(true);
            }
            else
            {
                m_kButton_Ready.gameObject.SetActive(true);
            }

            if (UserManager.Instance.m_kScoreRaceRoomCache != null)
            {
                var rolesSet = UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList;
                // The leave-team button is shown unless the room holds exactly one member.
                m_kButton_ReturnTeam.SetActive(!(rolesSet.Count == 1));
            }
            else
            {
                m_kButton_ReturnTeam.SetActive(false);
            }

            m_kButtonMatching.gameObject.SetActive(false);
        }
    }

    /*
     * 公共事件
     */
    private void onEventCallBack_RltCancelMatchingFight()
    {
        this.RefreshMatchState();
    }

    /// <summary>
    /// A room ID above 0 means a team. Every member in the room cache, the caller included, must be
    /// ready, otherwise a tip is shown and nothing is sent. The check reads m_kScoreRaceRoomCache,
    /// so the cache must be set whenever m_iRoomID is positive.
    /// </summary>
    public void ReqEnterGame(int iBattleID = 0)
    {
        if (UserManager.Instance.m_kUserAsset.m_iRoomID > 0)
        {
            for (int i = 0; i < UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count; i++)
            {
                if (!UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList[i].IsReady)
                {
                    LogTipsManager.Instance.AddTipsContent("有队友尚未准备，无法开始匹配!");
                    return;
                }
            }
        }

        Debug.Log("ReqEnterGame 开始天梯赛匹配");
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui01");
        // The menu music stops and the matching music starts before the request is sent, not on
        // the server's reply.
        AudioManager.Instance.StopBKMusic();
        AudioManager.Instance.PlayBKMusic("Yinyue_pipeizhong");

        //发起反馈到匹配服务器
        new Client2GameServer_ReqMatchingScoreRace_Sender()
        {
            m_kMessage =
            {
                TargetBattleField = iBattleID
            }
        }.Send(NetHelper.GetGameServerSession);
    }


    /*
     * 匹配成功后触发
     * 匹配成功客户端界面和本地缓存数据同步
     */
    public void GenerateFightInstance(int iBattleID)
    {
        //Select Battle scene
        Config_BattleFields_Object configBattleField = Config_BattleFields.Instance.Get(iBattleID);
        if (configBattleField == null)
        {
            LoggerLib.Error($"配置缺失Config_BattleFields:{iBattleID}");
            return;
        }

        //生成战斗逻辑ID
        long fightLogicID = IDGenerater.NextID();
        //生成战斗随机种子
        int seed = new System.Random().Next(0, 10000);

        //生成战斗消息
        MG_CG_NOTIFY_FIGHT_START msg = new MG_CG_NOTIFY_FIGHT_START();
        msg.FightLogicID = fightLogicID;
        msg.BattleID = iBattleID;
        msg.Seed = seed;
        msg.TickTime = TimerManager.Instance.Tick;

        int iEloScore;
        //加入玩家
        ST_FIGHT_ROLE_INFO kFightRoleInfo = new ST_FIGHT_ROLE_INFO();
        kFightRoleInfo.BaseInfo = new ST_ROLE_BASE_INFO();
        kFightRoleInfo.BaseInfo.RoleID = UserManager.Instance.RoleLogicID;
        kFightRoleInfo.MaxHP = configBattleField.iRoleHP;
        kFightRoleInfo.DefaultCoin = configBattleField.iDefaultCoin;
        kFightRoleInfo.RoundAddExp = configBattleField.iRoundAddExp;
        kFightRoleInfo.RoundAddCoin = configBattleField.iRoundAddCoin;
        kFightRoleInfo.WinAddCoin = configBattleField.iWinAddCoin;

        var kUserAsset = UserManager.Instance.m_kUserAsset;
        iEloScore = kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe;
        // Clears the room ID before the broadcast, so PlayAnim_EnterGame, reached through this
        // broadcast, skips the teammate animations.
        kUserAsset.m_iRoomID = 0;
        //--------------------------------
        kFightRoleInfo.BaseInfo.Name = kUserAsset.m_kRoleName;
        kFightRoleInfo.IsAutoLineup = kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoLineUp;
        kFightRoleInfo.BaseInfo.CharacterID = kUserAsset.m_kRoleDetailedData.CharacterID;
        kFightRoleInfo.BaseInfo.CharacterHeadIconID
            = kUserAsset.m_kRoleDetailedData.CharacterHeadIconID;
        kFightRoleInfo.BaseInfo.CharacterFrameID
            = kUserAsset.m_kRoleDetailedData.CharacterFrameID;
        kFightRoleInfo.BaseInfo.Level = kUserAsset.m_kRoleDetailedData.Level;
        kFightRoleInfo.BaseInfo.Exp = kUserAsset.m_kRoleDetailedData.Exp;
        kFightRoleInfo.BaseInfo.RankScore = kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore;
        kFightRoleInfo.BaseInfo.EloScroe = kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe;
        kFightRoleInfo.BaseInfo.CharSkinID = UserHelper.GetUseSkinID(kUserAsset.m_kRoleDetailedData);

        SkillItemsHelper.TryGetRoleSkillRoleMaxProp(kUserAsset, out var dict);
        // Adds every value from the max-prop skill dictionary to the player's skill list.
        kFightRoleInfo.SkillItemList.Add(dict.Values);
        kFightRoleInfo.RoleType = FIGHT_ROLE_TYPE.FrtFighter;
        kUserAsset.m_iFightLogicID = fightLogicID;
        msg.FightRoleList.Add(kFightRoleInfo);
        msg.EloScore = iEloScore;


        //extract 1-total-role out of NPC
        if (configBattleField.kFightNPCList == null ||
            configBattleField.iRoleCount - msg.FightRoleList.Count > configBattleField.kFightNPCList.Count)
        {
            LoggerLib.Error($"战斗配置错误 无法生成补位NPC:{iBattleID}");
            return;
        }

        // Works on a copy so RemoveAt never changes the config list; removing the picked ID keeps
        // NPCs distinct within one fight.
        List<int> kNPCIDList = new List<int>(configBattleField.kFightNPCList);
        int iFightRoleOffset = msg.FightRoleList.Count; //自己一个人
        while (msg.FightRoleList.Count < configBattleField.iRoleCount)
        {
            // A new Random per NPC drives three draws: the list index, the 50 percent skill roll
            // and which real player's skills to copy.
            var random = new System.Random();
            int index = random.Next(0, kNPCIDList.Count);
            ST_FIGHT_ROLE_INFO kFightRoleNPCInfo = new ST_FIGHT_ROLE_INFO();
            kFightRoleNPCInfo.IsAutoLineup = true;
            kFightRoleNPCInfo.BaseInfo = new ST_ROLE_BASE_INFO();
            kFightRoleNPCInfo.BaseInfo.RoleID = kNPCIDList[index];
            kNPCIDList.RemoveAt(index);
            // RoleID is wider than int, so it is converted before the NPC config lookup; the NPC
            // IDs come from the int list, so the value fits.
            Config_FightNPC_Object configF = Config_FightNPC.Instance.Get(Convert.ToInt32(kFightRoleNPCInfo.BaseInfo.RoleID));
            if (configF == null)
            {
                LoggerLib.Error($"配置缺失Config_FightNPC:{kFightRoleNPCInfo.BaseInfo.RoleID}");
                return;
            }
            kFightRoleNPCInfo.MaxHP = configBattleField.iRoleHP;
            kFightRoleNPCInfo.DefaultCoin = configBattleField.iDefaultCoin;
            kFightRoleNPCInfo.RoundAddExp = configBattleField.iRoundAddExp;
            kFightRoleNPCInfo.RoundAddCoin = configBattleField.iRoundAddCoin;
            kFightRoleNPCInfo.WinAddCoin = configBattleField.iWinAddCoin;

            kFightRoleNPCInfo.BaseInfo.Name = configF.kName;
            kFightRoleNPCInfo.BaseInfo.CharacterID = configF.iID;
            kFightRoleNPCInfo.BaseInfo.CharSkinID = configF.iSkinID;
            // The head icon comes from UserManager's lookup on the NPC's skin ID, and the frame is
            // set to 0.
            kFightRoleNPCInfo.BaseInfo.CharacterHeadIconID = UserManager.Instance.GetCharacterCharSkinID(configF.iSkinID);
            kFightRoleNPCInfo.BaseInfo.CharacterFrameID = 0;       
            if ((random.Next(0, 100) < 50))
            {
                // About half of the NPCs copy the whole skill list of a random entry among the
                // first iFightRoleOffset roles. With one player that is always index 0, the
                // player.
                kFightRoleNPCInfo.SkillItemList.Add(msg.FightRoleList[random.Next(0, iFightRoleOffset)].SkillItemList);
            }
            kFightRoleNPCInfo.RoleType = FIGHT_ROLE_TYPE.FrtNpc;
            kFightRoleNPCInfo.BattleFieldSkinID = configF.iBattleSkinID;
            msg.FightRoleList.Add(kFightRoleNPCInfo);
        }

        // This class's own EnterFight listener receives the message and starts the entry
        // animation.
        EventLib.Broadcast(FightEvent.EnterFight, msg);
    }

    /// <summary>
    /// Shows the name object too, in case it was hidden.
    /// </summary>
    private void onEventCallBack_ChangeRoleName(string kNewRoleName)
    {
        m_kRoleName.SetActive(true);
        m_kRoleName.GetComponent<OutLineText>().text = kNewRoleName;
    }

    /*
     * 本地方法 公共事件
     * 接收并更新战斗界面
     */
    private void onEventCallback_EnterGame(MG_CG_NOTIFY_FIGHT_START kMessage)
    {
        m_kGraphicRaycaster.enabled = false;
        m_kButtonMatching.gameObject.SetActive(false);
        this.PlayAnim_EnterGame(m_kCurrentMode == FIGHT_Mode.Net_8 ? "ChuChang_7" : "ChuChang_3");
    }

    /*
     * 城市图片播放动画
     */
    private void PlayAnim_EnterGame(string kAnim = null)
    {
        //动画播放 警告: 城市图片播放跳转动画
        AudioManager.Instance.PlayAudioEffect("Audio_Start2");

        //播放首页头子动画
        m_kMainCharacterSpine.AnimationState.SetAnimation(0, "taitou_Anim", false);
        m_kMainCharacterSpine.AnimationState.AddAnimation(0, "taitou_idle_Anim", true, 0f);

        //响应组队情况判断是否播放动画
        if (UserManager.Instance.m_kUserAsset.m_iRoomID > 0)
        {
            // The loop visits Panel_Role_1 and Panel_Role_2, and only panels currently active are
            // animated.
            for (int i = 1; i < 3; i++)
            {
                GameObject huangZi = m_kRcScript.Get($"Panel_Role_{i}");
                if (huangZi.activeSelf)
                {
                    SkeletonGraphic huangZiSpine = huangZi.transform.GetChild(0).GetComponent<SkeletonGraphic>();
                    huangZiSpine.AnimationState.SetAnimation(0, "taitou_Anim", false);
                    huangZiSpine.AnimationState.AddAnimation(0, "taitou_idle_Anim", true, 0f);
                }
            }
        }


        m_kPanelCharacters.SetActive(true);
        Animator panelCharacterAnimator = m_kPanelCharacters.GetComponent<Animator>();
        if (kAnim != null)
        {
            panelCharacterAnimator.Play(kAnim, 0, 0);
        }

        panelCharacterAnimator.speed = 1;
        panelCharacterAnimator.Update(0);
        // Reset after playing, so the next EnterFight again uses ChuChang_7 unless SelectMode runs
        // first.
        m_kCurrentMode = FIGHT_Mode.Net_8;
        AudioManager.Instance.PlayAudioEffect("Audio_Start1");
    }

    private void onClickButtonPlayerInformation()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // Opens the player info UI with a tuple of this player's role ID, name and detailed data.
        UIManager.Instance.CreateUI<UIPlayerInformation>(UI_LAYOUT.Normal, new ValueTuple<long, string, ST_ROLE_DETAILED_DATA>
            (UserManager.Instance.RoleLogicID, UserManager.Instance.m_kUserAsset.m_kRoleName, UserManager.Instance.m_kUserAsset.m_kRoleDetailedData));
    }

    /// <summary>
    /// Opens the achievement UI; its badge count is the sum registered in CheckButtonDirty.
    /// </summary>
    private void onClickButtonAcc()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UIMainAchievement>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// 抽武学界面
    /// </summary>
    private void onClickButton_LotterySkill()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UIMainLotterySkill>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// Opens the owned-skill UI after the usual guiding and destroyed checks.
    /// </summary>
    private void onClickButton_OwnerSkill()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UIMainOwnerSkill>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// Opens the level select as a UiModule layer, passing this menu's root object and the menu
    /// itself.
    /// </summary>
    private void onClickButtonDiffMenu()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UITipsMainLevelSelect>(UI_LAYOUT.UiModule, new object[] { m_kUIObject, this });
    }

    /// <summary>
    /// 进入设置界面
    /// </summary>
    private void onClickButtonSetting()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UISetting>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// 进入排行榜界面
    /// </summary>
    private void onClickButtonRankingList()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UIMainRankList>(UI_LAYOUT.Normal);
    }

    /*
     * 选择看板娘
     */
    public void SelectCharacter(int iCharSkinID)
    {
        DisPlayerInfo();
        m_kMainCharacter = m_kRcScript.Get("SpineMainCharacter");
        m_kMainCharacterSpine = m_kMainCharacter.GetComponent<SkeletonGraphic>();
        UILib.SetHero_HalfBodySpine(m_kMainCharacterSpine, iCharSkinID);
    }

    private void onClickButtonHero()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // Opens the hero UI with -1 as its argument.
        UIManager.Instance.CreateUI<UIMainHero>(UI_LAYOUT.Normal, -1);
    }

    /// <summary>
    /// Stores the mode for the entry animation choice. Single_8 and Net_8 get their own label, and
    /// any other mode gets the generic difficulty label in Text_Diff.
    /// </summary>
    public void SelectMode(FIGHT_Mode i)
    {
        m_kCurrentMode = i;
        string result;
        switch (i)
        {
            case FIGHT_Mode.Single_8:
                result = "单机8人";
                break;
            case FIGHT_Mode.Net_8:
                result = "联机8人";
                break;
            default:
                result = "难度";
                break;
        }

        m_kRcScript.Get("Text_Diff").GetComponent<Text>().text = result;
    }



    /// <summary>
    /// Opens the skill UI after the guiding and destroyed checks.
    /// </summary>
    private void onClickButtonKongFu()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        UIManager.Instance.CreateUI<UIMainSkill>(UI_LAYOUT.Normal);
    }
}
