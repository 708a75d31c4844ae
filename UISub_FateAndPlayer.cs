/*
 * Fight-screen sub-panel that shows the roster of fighters, a preview of the quiz reward, the
 * chat, emoji and fight-report buttons, and the sect and way fate icons of the selected role.
 * Start resolves UI nodes through the reference collector, wires six buttons and seven event-bus
 * listeners, builds the roster and the big-emoji grid, then runs the ready-state handler once; End
 * removes each of those listeners and ends every sub-panel it created. The selected role id and
 * the per-role cache data are static fields on UIFight that several handlers read and write.
 * DisplayPlayerItem rebuilds the roster and quiz entries from one display list, ordered by pairing
 * during action or playback and by remaining HP otherwise. The reward preview is computed from the
 * battle config and a count of living roles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using AutoGen;
using Protocol;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sub-panel owned by a UIFight; it needs Start before other calls and End to undo its listeners
/// and pooled children.
/// </summary>
public class UISub_FateAndPlayer : UISubBase
{
    /// <summary>
    /// Exposes the base class reference collector under a shorter name.
    /// </summary>
    public ReferenceCollector RC => m_kRcScript;

    /// <summary>
    /// Only the first DispPlayBuff call reads this; that call drops any gather effects, so opening
    /// the panel plays no upgrade animation.
    /// </summary>
    bool m_bFirstRefresh = true;

    public GameObject m_kContent_PlayerItem;
    /// <summary>
    /// Keyed by role logic id and rebuilt by DisplayPlayerItem; selection code treats a role as
    /// selectable only if its id is a key here.
    /// </summary>
    public Dictionary<long, UISub_FateAndPlayer_PlayerItem> m_kPlayerRcDic = new Dictionary<long, UISub_FateAndPlayer_PlayerItem>();
    /// <summary>
    /// Quiz entry sub-panels keyed by role logic id, rebuilt alongside the roster.
    /// </summary>
    private Dictionary<long, UISub_FateAndPlayer_QuizSelect> m_kSlectQuizSelectDic = new Dictionary<long, UISub_FateAndPlayer_QuizSelect>();
    /// <summary>
    /// Current display order; in the grouped order each home-side role at index 2i is followed by
    /// its opponent at 2i+1, which RefreshBattleIcon relies on.
    /// </summary>
    private List<FightRecordRoleItem> m_kDispRoleItemList = new List<FightRecordRoleItem>();


    // 显隐 按钮   
    private static bool m_bDisPlayers = false;

    /// <summary>
    /// These flags are static, so their values are shared by every instance of this panel.
    /// </summary>
    private static bool m_bDisFate = false;
    /// <summary>
    /// Latch for DispPlayersAndFate; once set, later calls on any instance return at once.
    /// </summary>
    private static bool m_bIsFirst = false;

    // 战斗回放
    bool m_bGameStateFightPlayBack = false;

    // 名单image
    private GameObject m_kImage_PlayerRoot;

    // 战报按钮
    public GameObject m_kButtonFightReport;

    /// <summary>
    /// Owning fight UI passed in by the constructor.
    /// </summary>
    UIFight m_kUiFight;

    // 名单和天地运
    private GameObject m_kButton_FightPlayersInfo;

    /// <summary>
    /// Button that jumps the selection back to the local player; DisplayButtonReturnSelf controls
    /// whether it is shown.
    /// </summary>
    public GameObject m_kButton_ReturnSelf;


    //聊天
    private GameObject m_kButton_FightChat;
    // 表情
    private Button m_kButton_FightEmoji;
    // 检查大表情间隔
    private float m_kButton_FightEmojiCutdown = 0;
    
    // 竞猜奖励当前数量
    private Text m_kText_QuizRewards;
    // 开启竞猜页面
    private GameObject m_kButton_OpenQuizSelect;
    // 是否 打开竞猜玩家选项
    private bool m_bOpenPanel_QuizPanel;
    /// <summary>
    /// Parent of the quiz entries; it is shown and hidden together with Image_QuizTips.
    /// </summary>
    private GameObject  m_kContent_QuizSelects;
    // 存活玩家数量
    private int m_iUnQuiz;
    
    /// <summary>
    /// The playback flag is read once here; later checks use this cached value.
    /// </summary>
    public UISub_FateAndPlayer(UIFight kUiFight)
    {
        // Stored for the lifetime of the panel.
        m_kUiFight = kUiFight;
        // GameManager Script 由于CLIENTMASTER 无法引用 类，暂时手动判断
        m_bGameStateFightPlayBack = (GameManager.Instance.m_kGameState is GameStateFightPlayBack);
    }

    /// <summary>
    /// The order matters: m_kText_QuizRewards must be resolved before SetQuizRewardsNumber writes
    /// to it, and the roster must exist before any selection event looks it up.
    /// </summary>
    public override void Start(params object[] p)
    {
        // The base Start sets up m_kRcScript, which every lookup below uses.
        base.Start(p);
        m_kContent_PlayerItem = m_kRcScript.Get("Content_PlayerItem");
        
        // Resolved before DisplayPlayerItem, which parents the quiz entries under it.
        m_kContent_QuizSelects= m_kRcScript.Get("Content_QuizSelects");

        m_kImage_PlayerRoot = m_kRcScript.Get("Image_PlayerRoot");

        // The big-emoji list starts hidden; OpenOrCloseBigEmoji compares against activeSelf, so
        // this initial state decides whether its first call plays a sound.
        m_kRcScript.Get("ScrollView_BigEmoji").SetActive(false);
        // The fate root starts visible.
        m_kRcScript.Get("Image_FateRoot").SetActive(true);

        // return Self
        m_kButton_ReturnSelf = m_kRcScript.Get("Button_ReturnSelf");
        // Return-to-self is routed through onClickButton_SelectRole, the same path the roster
        // uses.
        m_kButton_ReturnSelf.GetComponent<Button>().onClick.AddListener(this.onClickButton_ReturnSelf);

        // 我的人物
        m_kButton_FightPlayersInfo = m_kRcScript.Get("Button_FightPlayersInfo");
        // Shown here; WuXingEnable can hide it again later.
        m_kButton_FightPlayersInfo.SetActive(true);
        m_kButton_FightPlayersInfo.GetComponent<Button>().onClick.AddListener(this.onClickButtonPlaysInfo);


        // 战报
        m_kButtonFightReport = m_kRcScript.Get("Button_FightReport");
        // Opening the report also switches off the button's highlight effect.
        m_kButtonFightReport.GetComponent<Button>().onClick.AddListener(this.onClickButtonFightReport);

        // 竟猜奖励数量
        m_kText_QuizRewards = m_kRcScript.Get("Text_QuizRewards").GetComponent<Text>();
        // The first preview, using the local player's quiz entry or falling back to the count of
        // living roles.
        SetQuizRewardsNumber();

        // 竟猜选项按钮
        m_kButton_OpenQuizSelect = m_kRcScript.Get("Button_OpenQuizSelect");
        // Toggles the quiz entry list; the guards in the handler can refuse to open it.
        m_kButton_OpenQuizSelect.GetComponent<Button>().onClick.AddListener(this.onClickButton_OpenQuizSelect);
        // Shown by default and hidden below for guide fights and for playback.
        m_kButton_OpenQuizSelect.SetActive(true);
        
        // 教学战开关
        if (FightManager.Instance.m_kFightInstance.m_kFightType == FIGHT_TYPE.Guide)
        {
            // Guide fights have no quiz.
            m_kButton_OpenQuizSelect.SetActive(false);
        }
        else if (GameManager.Instance.m_kGameState is GameStateFightPlayBack)
        {
            // This branch tests the current game state again instead of the cached playback flag.
            m_kButton_OpenQuizSelect.SetActive(false);
        }

        // 聊天按钮
        m_kButton_FightChat = m_kRcScript.Get("Button_FightChat");
        // Chat is hidden during playback.
        m_kButton_FightChat.SetActive(!m_bGameStateFightPlayBack);
        m_kButton_FightChat.GetComponent<Button>().onClick.AddListener(this.onClickButton_FightChat);

        //表情
        m_kButton_FightEmoji = m_kRcScript.Get("Button_FightEmoji").GetComponent<Button>();
        // The emoji button is also hidden during playback and starts enabled, with no cooldown.
        m_kButton_FightEmoji.gameObject.SetActive(!m_bGameStateFightPlayBack);
        m_kButton_FightEmoji.interactable = true;
        // Opening the big-emoji list; InitChatEmoji fills it below.
        m_kButton_FightEmoji.onClick.AddListener(this.onClickButton_FightEmoji);

        // 战斗就绪事件
        EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        // 收到战斗动画数据指令事件
        EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        // 选择角色事件
        EventLib.AddListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallbackSelectPlayer);
        // Touch-down gives the names of the UI objects under the touch, which the handler uses to
        // close popups when the touch lands outside them.
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        // A quiz notification from the server only triggers a new reward preview.
        EventLib.AddListener<MG_CG_NOTIFY_FIGHT_QUIZ>(FightEvent.NotifyFightQuiz, onCallBack_NotifyFightQuiz);
        EventLib.AddListener<string>(UIManager_Event.Close_OneTipsUI, onCallBack_CloseTipsUI);
        // The tips create and close events hide and show the roster while the skill tip is open.
        EventLib.AddListener<string>(UIManager_Event.Creator_OneTipsUI, onCallBack_CreatorTipsUI);
        
        // 初始化 战斗名单
        DisplayPlayerItem();

        // 聊天表情
        InitChatEmoji();
        // Run once now so m_iUnQuiz holds a count before the player can press the quiz button.
        onEventCallback_ReadlyState(FightManager.Instance.m_kFightInstance.m_iFightRound);
    }

    /// <summary>
    /// 战斗每轮的的选择刷新
    /// </summary>
    /// <param name="iRound"></param>
    void onEventCallback_ReadlyState(int iRound)
    {
        // 统计存活玩家数量
        m_iUnQuiz = 0;
        // Counts every role with HP above zero; unlike the counts in PreviewQuizRewardsChache,
        // this loop does not skip the mirror role id.
        foreach (var item in FightManager.Instance.m_kFightInstance.m_kRoleItemDict)
        {
            if (item.Value.m_iCurrentHP > 0)
            {
                m_iUnQuiz++;
            }
        }
        
        // 竞猜数量是规则剩余玩家数量没扣除可竞猜的数量
        SetQuizRewardsNumber();

    }
    
    /// <summary>
    /// Hides the roster while the tip UI named "UITipsSkill" is open; other tip names are ignored.
    /// </summary>
    void onCallBack_CreatorTipsUI(string kTipsName)
    {
        if (kTipsName == "UITipsSkill")
        {
            m_kImage_PlayerRoot.SetActive(false);
        }
    }
    /// <summary>
    /// Shows the roster again when that same tip closes.
    /// </summary>
    void onCallBack_CloseTipsUI(string kTipsName)
    {
        if (kTipsName == "UITipsSkill")
        {
            m_kImage_PlayerRoot.SetActive(true);
        }
    }


    /// <summary>
    /// 战斗中收到预判型竞猜数据
    /// </summary>
    /// <param name="kmessage"></param>
    void onCallBack_NotifyFightQuiz(MG_CG_NOTIFY_FIGHT_QUIZ kmessage)
    {
        // Redraws the local player's preview from the updated quiz data.
        SetQuizRewardsNumber();
    }
    /// <summary>
    /// 设置竞猜独赢数额
    /// </summary>
    private void SetQuizRewardsNumber(long RoleLogicID = -1)
    {
        // In playback the text is left as it is.
        if (m_bGameStateFightPlayBack)return; // 战斗回放场景不设竞猜数据
        // -1 is the default marker for the local player; 0 is passed through and means the count
        // of living roles.
        if (RoleLogicID == -1) RoleLogicID = UserManager.Instance.RoleLogicID;
        // Null when the battle config is missing or when the given role has no quiz entry.
        Dictionary<int, int> serverStoneCountThingids = PreviewQuizRewardsChache(RoleLogicID);
        if (serverStoneCountThingids != null)
        {
            // The preview dictionary holds one entry, so the text ends up showing that single
            // amount.
            foreach (var item1 in serverStoneCountThingids)
            {
                m_kText_QuizRewards.text = item1.Value.ToString();
            }
        }
        else if (RoleLogicID != 0)
        {
            // Fallback from a role with no quiz entry to the living-role count; a second null with
            // id 0 stops here, because 0 does not recurse again.
            SetQuizRewardsNumber(0);
        }
    }

    /// <summary>
    /// 计算获胜竞猜奖励数量
    /// </summary>
    /// <param name="roleId">发起得玩家，0 表示按存活玩家统计</param>
    public Dictionary<int, int> PreviewQuizRewardsChache(long roleId = 0)
    {
        // Battle config for the current fight; the quiz factors are taken from its kQuizRewards
        // array.
        var battleConfig = Config_BattleFields.Instance.Get(FightManager.Instance.m_kFightInstance.m_iBattleID);
        if (battleConfig == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_BattleFields:{0}", FightManager.Instance.m_kFightInstance.m_iBattleID));
            return null;
        }

        Dictionary<int, int> dic = new Dictionary<int, int>();
        // 计算奖励石头倍数
        int quizRewards = 0;
        float rewards;
        // Id 0 counts the living roles; any other id reads RemainRoleCount from that role's quiz
        // entry.
        if (roleId == 0)
        {
            // 战斗过程中 玩家存活要从缓存数据里统计
            if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Action && UIFight.m_kPlayerCacheData.Count > 0)
            {
                // During the Action state, when cache data exists, living roles are counted from
                // UIFight's cache instead of the fight instance, skipping the mirror id and anyone
                // at 0 HP or less.
                foreach (var item in UIFight.m_kPlayerCacheData)
                {
                    // 剔除镜像角色
                    if (item.Key == FightConfig.MIRROR_ROLE_ID) continue;
                    if (item.Value.m_iCurrentHp <= 0) continue; // 跳过死亡玩家
                    quizRewards++;
                }
            }
            // 战斗之前竞猜数量 根据上一场战斗存活玩家
            else
            {
                // Outside Action, the count comes from the fight instance's role dictionary, again
                // without the mirror id and dead roles.
                foreach (var item in FightManager.Instance.m_kFightInstance.m_kRoleItemDict)
                {
                    if(item.Key==FightConfig.MIRROR_ROLE_ID)continue;
                    if (item.Value.m_iCurrentHP <= 0) continue; // 跳过死亡玩家
                    quizRewards++;
                }
            
            }
            
        }
        else
        {
            
            // Null here makes SetQuizRewardsNumber fall back to the living-role count.
            if (!FightManager.Instance.m_kFightInstance.m_kQuizInfoDict.ContainsKey(roleId)) return null;
            var QuizInfo= FightManager.Instance.m_kFightInstance.m_kQuizInfoDict[roleId];
            quizRewards = QuizInfo.RemainRoleCount; 
        }

        // Counts below 2 are raised to 2, so the multiplier below is never under 1.
        quizRewards = Math.Max(quizRewards, 2);
        // The multiplier is (count - 2) times kQuizRewards[0] percent, plus 1. With a count of 5
        // and kQuizRewards[0] = 50 it is 3 * 0.5 + 1 = 2.5; with a count of 2 or less it is
        // exactly 1.
        rewards = (quizRewards - 2) *(battleConfig.kQuizRewards[0] / 100f) + 1;

        // The key is kQuizRewards[1] and the value is kQuizRewards[2] times the multiplier,
        // truncated to int; for example 100 * 2.5 gives 250, and 100 * 1.25 gives 125.
        dic.Add(battleConfig.kQuizRewards[1], (int)(battleConfig.kQuizRewards[2]*rewards));

        return dic;
    }

    /// <summary>
    /// 显示隐藏 打开竞猜选项按钮
    /// </summary>
    void onClickButton_OpenQuizSelect()
    {
        // Both guards apply only while the panel is closed, so closing always works. With exactly
        // 2 living roles the panel can be opened only outside the Action state; with 1 or fewer it
        // cannot be opened.
        if (!m_bOpenPanel_QuizPanel && m_iUnQuiz == 2 && FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
        {
            LogTipsManager.Instance.AddTipsContent("剩余2位玩家且战斗阶段不可竞猜");
            return;
        }

        if (!m_bOpenPanel_QuizPanel && m_iUnQuiz <= 1)
        {
            LogTipsManager.Instance.AddTipsContent("剩余1位玩家不可竞猜");
            return;
        }

        // Opening switches the preview to the living-role count (0); closing returns it to the
        // local player's entry (-1).
        m_bOpenPanel_QuizPanel = !m_bOpenPanel_QuizPanel;
        m_kRcScript.Get("Image_QuizTips").SetActive(m_bOpenPanel_QuizPanel);
        m_kContent_QuizSelects.SetActive(m_bOpenPanel_QuizPanel);
        // 显示竞猜奖励
        SetQuizRewardsNumber(m_bOpenPanel_QuizPanel == true ? 0 : -1);
    }
    /// <summary>
    /// 打开大表情，的点击事件
    /// </summary>
    void onClickButton_FightEmoji()
    {
        // Only opens the list; touch handling and picking an emoji close it.
        OpenOrCloseBigEmoji(true);
    }

    /// <summary>
    /// 打开或关闭大表情
    /// </summary>
    void OpenOrCloseBigEmoji(bool bactive)
    {
        // Returns early when the list is already in the requested state, so the open or close
        // sound plays only on a real change.
        if (m_kRcScript.Get("ScrollView_BigEmoji").activeSelf == bactive) return; // 调用 重复删掉
        AudioManager.Instance.PlayAudioEffect(bactive ? "Yinxiao_ui03" : "Yinxiao_ui03_1", 0);
        m_kRcScript.Get("ScrollView_BigEmoji").SetActive(bactive);
    }

    /// <summary>
    /// 大表情列表
    /// </summary>
    List<GameObject> m_kUISubEmojiList = new List<GameObject>();

    /// <summary>
    /// Recycles the buttons from any earlier build, then fetches one pooled button for each config
    /// entry, parented under Content_ChatBigEmoji.
    /// </summary>
    void InitChatEmoji()
    {
        // 删除 清理之前的数据
        for (int j = 0; j < m_kUISubEmojiList.Count; j++)
        {
            // Listeners are stripped before recycling, so a reused pooled button does not also
            // send an old emoji id.
            m_kUISubEmojiList[j].GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(m_kUISubEmojiList[j]);
        }

        m_kUISubEmojiList.Clear();
        // 创建 大表情 
        foreach (var it in Config_ChatBigEmoji.Instance.m_kAllObject)
        {
            GameObject emoji = ObjectPool.Instance.Fetch("UISub_FateAndPlayer_BigEmoji");
            emoji.transform.SetParent(m_kRcScript.Get("Content_ChatBigEmoji").transform, false);
            // Each button's closure captures its own config entry, so it sends that entry's key.
            emoji.GetComponent<Button>().onClick.AddListener(() =>
            {
                // 5S 冷却时间
                m_kButton_FightEmojiCutdown = 5000;
                m_kButton_FightEmoji.interactable = false;
                OpenOrCloseBigEmoji(false);
                Client2GameServer_ReqSendBigEmoji_Sender packetSender = new Client2GameServer_ReqSendBigEmoji_Sender();
                packetSender.m_kMessage.EmojiId = it.Key;
                // The emoji request goes to the game server session; the panel itself shows
                // nothing until the server responds elsewhere.
                packetSender.Send(NetHelper.GetGameServerSession);
            });

            // The sprite is looked up by the config's asset name in the DynUI_ChatEmoji set.
            Sprite headImg = UIManager.Instance.GetImageSprite(it.Value.kAssetName, "DynUI_ChatEmoji");

            emoji.transform.GetComponent<Image>().sprite = headImg;
            m_kUISubEmojiList.Add(emoji);
        }
    }

    void onClickButton_FightChat()
    {
        // The static channel is set before the chat UI is created, so the chat opens on the battle
        // channel.
        UIMainChat._SelectChannel = CHAT_CHANNEL.CcBattle;
        UIManager.Instance.CreateSingleUI<UIMainChat>(UI_LAYOUT.Tip, 0L);
    }

    /// <summary>
    /// 设置 战报高亮
    /// </summary>
    /// <param name="blighting"></param>
    public void DisplayFightReportEffect(bool blighting)
    {
        // Expects the report button to have a child named "effect".
        m_kButtonFightReport.transform.Find("effect").gameObject.SetActive(blighting);
    }

    /// <summary>
    /// The flag is kept so that WuXingEnable can show the report button only if it was enabled
    /// here.
    /// </summary>
    public void DisplayFightReport(bool enable)
    {
        m_bEnableButton = enable;
        m_kButtonFightReport.SetActive(m_bEnableButton);
    }

    /// <summary>
    /// Outside Action the report shows the latest record and the current round. During Action it
    /// uses the second-to-last list entry and the previous round number, so the list needs at least
    /// two entries then.
    /// </summary>
    public void onClickButtonFightReport()
    {
        DisplayFightReportEffect(false);
        FightRecordRoundItem roundItem;
        int iReportRound;

        // 根据战斗状态判定
        FightRecord fightRecord = FightManager.Instance.m_kFightRecord;
        if (FightManager.Instance.FightCurrentState != FIGHT_STATE.Action)
        {
            roundItem = fightRecord.GetFightRecordItem(int.MaxValue);
            iReportRound = fightRecord.CurrentRecordRound;
        }
        else
        {
            // 战斗状态判定
            roundItem = fightRecord.m_kFightRecordRoundItemList[fightRecord.m_kFightRecordRoundItemList.Count - 2];
            iReportRound = fightRecord.CurrentRecordRound - 1;
        }

        // The report opens for the currently selected role.
        UIManager.Instance.CreateUI<UIFightReport>(UI_LAYOUT.Normal, UIFight.m_iSelectedRolelogicID, roundItem, iReportRound);
    }

    /// <summary>
    /// The only per-frame work is counting down the emoji cooldown.
    /// </summary>
    public override void Update(float dt)
    {
        // 解除表情冷却
        if (m_kButton_FightEmoji.interactable == false)
        {
            m_kButton_FightEmojiCutdown -= dt;
            if (m_kButton_FightEmojiCutdown <= 0)
            {
                m_kButton_FightEmoji.interactable = true;
            }
        }
    }

    /// <summary>
    /// Builds the HP-ordered roster without the mirror role. With no record yet every role shows
    /// max HP; a role missing from the latest record gets 0 HP.
    /// </summary>
    List<FightRecordRoleItem> GetPlayerItemDic_SoftByHp()
    {
        List<FightRecordRoleItem> kPlayerList = new List<FightRecordRoleItem>();
        var roundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue);
        foreach (var item in FightManager.Instance.m_kFightInstance.m_kRoleItemDict.Values)
        {
            if (item.m_iLogicID == FightConfig.MIRROR_ROLE_ID) continue;

            if (roundItem == null)
            {
                FightRecordRoleItem fireRoleItem = new FightRecordRoleItem(item, null);
                fireRoleItem.m_kRemainHp = fireRoleItem.RoleMaxHP;
                kPlayerList.Add(fireRoleItem);
            }
            else
            {
                if (roundItem.m_kRoleItemDic.ContainsKey(item.m_iLogicID))
                {
                    FightRecordRoleItem fireRoleItem = roundItem.m_kRoleItemDic[item.m_iLogicID];
                    kPlayerList.Add(fireRoleItem);
                }
                else
                {
                    FightRecordRoleItem fireRoleItem = new FightRecordRoleItem(item, null);
                    fireRoleItem.m_kRemainHp = 0;
                    kPlayerList.Add(fireRoleItem);
                }
            }
        }

        // Reversed comparison gives descending HP; for example 300, 0, 120 becomes 300, 120, 0.
        // Ties have no fixed order.
        kPlayerList.Sort((left, right) => right.m_kRemainHp.CompareTo(left.m_kRemainHp));

        return kPlayerList;
    }

    /// <summary>
    /// With no record, every role in the fight instance is listed in dictionary order, including
    /// the mirror role. With a record, each home-side entry is followed by its opponent.
    /// </summary>
    List<FightRecordRoleItem> GetPlayerItemDic_SorfByGroup()
    {
        List<FightRecordRoleItem> kPlayerList = new List<FightRecordRoleItem>();
        var roundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue);
        if (roundItem == null)
        {
            foreach (var item in FightManager.Instance.m_kFightInstance.m_kRoleItemDict.Values)
            {
                kPlayerList.Add(new FightRecordRoleItem(item, null));
            }
        }
        else
        {
            foreach (var item in roundItem.m_kRoleItemDic.Values)
            {
                if (!item.m_bHomeFiled) continue;
                kPlayerList.Add(item);
                // The opponent id must be present in the same round dictionary, or the indexer
                // throws.
                kPlayerList.Add(roundItem.m_kRoleItemDic[item.m_kAgainstRoleID]);
            }
        }
        return kPlayerList;
    }

    /// <summary>
    /// 根据 攻守 刷新  对战图标
    /// </summary>
    /// <param name="bEnable"></param>
    void RefreshBattleIcon(bool bEnable)
    {
        // Integer division counts the pairs; for example 7 entries give 3 icons, and the last
        // entry gets none.
        int battleIconCount = m_kDispRoleItemList.Count / 2;
        // 清理列表
        UIManager.ClearChildren(m_kRcScript.Get("Content_BattleItem"));
        // The old icons are cleared even when the icons are switched off, so the HP-ordered view
        // shows none.
        if (!bEnable)
        {
            return;
        }

        GameObject content = m_kRcScript.Get("Content_BattleItem");
        for (int i = 0; i < battleIconCount; i++)
        {
            GameObject kBi = ObjectPool.Instance.Fetch("UISub_FateAndPlayer_BattleIconItem");
            // Makes sure the home-side role has a cache entry before its animation flag is read;
            // onEventCallbackFightAnimEnd later indexes the cache with no such check.
            if (!UIFight.m_kPlayerCacheData.ContainsKey(m_kDispRoleItemList[i * 2].m_iRoleLogicID))
            {
                UIFight.m_kPlayerCacheData.Add(m_kDispRoleItemList[i * 2].m_iRoleLogicID, new UIFight_CacheData(m_kDispRoleItemList[i * 2]));
            }

            bool bEnableAnim = UIFight.m_kPlayerCacheData[m_kDispRoleItemList[i * 2].m_iRoleLogicID].m_bPlayingFightAnim;
            // The animator runs only while that pair's fight animation is marked as playing.
            kBi.GetComponent<Animator>().enabled = bEnableAnim;
            if (!bEnableAnim)
            {
                // When the animator is off, both images get their rotation set directly.
                kBi.GetComponent<ReferenceCollector>().Get("Image_01").transform.rotation = new Quaternion(0.0f, 0.0f, 0.0f, 0);
                kBi.GetComponent<ReferenceCollector>().Get("Image_02").transform.rotation = new Quaternion(0.0f, 0.0f, 0.0f, 0);
            }
            kBi.transform.SetParent(content.transform, false);
        }
    }

    /// <summary>
    /// The default false only refreshes the existing roster items; pass true to rebuild them and
    /// their order.
    /// </summary>
    public void RefreshAllParams(bool bReSpawn = false)
    {
        DisplayButtonReturnSelf();
        DisplayPlayerItem(bReSpawn);
        // 刷新竞猜奖励数量
        SetQuizRewardsNumber();
    }

    /// <summary>
    /// 刷新 战斗 名单
    /// </summary>
    public void DisplayPlayerItem(bool bReSpawn = true)
    {
        // The refresh-only path keeps the current items and order.
        if (!bReSpawn)
        {
            foreach (var item in m_kPlayerRcDic)
            {
                item.Value.RefreshPlayerInfo();
            }

            return;
        }

        // Playback and the Action state use the pairing order with battle icons; other states use
        // the HP order without them.
        if (m_bGameStateFightPlayBack || FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
        {
            m_kDispRoleItemList = GetPlayerItemDic_SorfByGroup();
            RefreshBattleIcon(true);
        }
        else
        {
            m_kDispRoleItemList = GetPlayerItemDic_SoftByHp();
            RefreshBattleIcon(false);
        }

        // Fight名单
        {

            // Old items are ended before their children are cleared, then one pooled item is made
            // for each display entry.
            foreach (var item in m_kPlayerRcDic)
            {
                item.Value.End();
            }

            UIManager.ClearChildren(m_kContent_PlayerItem);
            m_kPlayerRcDic.Clear();
            foreach (var item in m_kDispRoleItemList)
            {
                GameObject kUiObj = ObjectPool.Instance.Fetch("UISub_FateAndPlayer_PlayerItem");
                kUiObj.transform.SetParent(m_kContent_PlayerItem.transform, false);
                UISub_FateAndPlayer_PlayerItem subUI = new UISub_FateAndPlayer_PlayerItem(item);
                subUI.Creator(kUiObj);
                subUI.Start();
                // Add throws if two display entries share a role logic id.
                m_kPlayerRcDic.Add(item.m_iRoleLogicID, subUI);
            }
            
        }  // 竞猜 玩家
        {

            foreach (var item in m_kSlectQuizSelectDic)
            {
                item.Value.End();
            }

            UIManager.ClearChildren(m_kContent_QuizSelects);
            m_kSlectQuizSelectDic.Clear();
            foreach (var item in m_kDispRoleItemList)
            {
                // Each quiz entry builds its own object under m_kContent_QuizSelects from the
                // given name.
                UISub_FateAndPlayer_QuizSelect subUI = new UISub_FateAndPlayer_QuizSelect(item, m_kContent_QuizSelects);
                subUI.Creator("UISub_FateAndPlayer_QuizSelect");
                subUI.Start();
                m_kSlectQuizSelectDic.Add(item.m_iRoleLogicID, subUI);
            }
        }
        
    }

    /// <summary>
    /// 显示隐藏 返回自己按钮
    /// </summary>
    void DisplayButtonReturnSelf()
    {
        // F5 观察 永远不显示
        if(UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID >0)
        {
            // While watching another fight, this button is never shown.
            m_kButton_ReturnSelf.SetActive(false);
            return;
        }
        // 只在 不是自己的时候显示
        if (UIFight.m_iSelectedRolelogicID != UserManager.Instance.RoleLogicID)
        {
            // Shown only when the selection is not the local player.
            m_kButton_ReturnSelf.SetActive(true);
        }
        else
        {
            m_kButton_ReturnSelf.SetActive(false);
        }
    }

    /// <summary>
    /// The first call on any instance sets both static display flags to true; every later call does
    /// nothing.
    /// </summary>
    public void DispPlayersAndFate()
    {
        if (m_bIsFirst)
        {
            return;
        }
        m_bIsFirst = !m_bIsFirst;
        m_bDisPlayers = true;
        m_bDisFate = true;
    }

    /// <summary>
    /// Turning the players display off plays a 0.2 s scale tween from 2 down to 1 on the open icon.
    /// </summary>
    private void onClickButton_DisPlayers(bool enable)
    {
        m_bDisPlayers = enable;
        if (!m_bDisPlayers)
        {
            m_kRcScript.Get("Image_OpenPlayersInfo").transform.localScale = new Vector3(2f, 2f, 0f);
            m_kRcScript.Get("Image_OpenPlayersInfo").transform.DOScale(new Vector2(1f, 1f), 0.2f);
        }
    }

    /// <summary>
    /// Same tween for the fate open icon when the fate display is turned off.
    /// </summary>
    private void onClickButton_DisFate(bool enable)
    {
        m_bDisFate = enable;
        if (!m_bDisFate)
        {
            m_kRcScript.Get("Image_OpenFate").transform.localScale = new Vector3(2f, 2f, 0f);
            m_kRcScript.Get("Image_OpenFate").transform.DOScale(new Vector2(1f, 1f), 0.2f);
        }
    }

    void onClickButtonPlaysInfo()
    {
        // Opens the full players and fate info UI.
        UIManager.Instance.CreateUI<UIFightPlayersInfo>(UI_LAYOUT.Normal);
    }


    private void onClickButton_ReturnSelf()
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick", 0);
        // When the local player is already selected, the shared path returns without doing
        // anything.
        onClickButton_SelectRole(UserManager.Instance.RoleLogicID);
    }

    /// <summary>
    /// A touch outside the quiz button and the quiz entries toggles the open panel shut; closing
    /// passes the open guards. The emoji list then closes unless the touch hit the list or its
    /// button.
    /// </summary>
    void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        // 关闭竞猜列表
        if (m_bOpenPanel_QuizPanel && !clickui.Contains("Button_OpenQuizSelect") && !clickui.Contains("UISub_FateAndPlayer_QuizSelect"))
        {
            onClickButton_OpenQuizSelect();
        }
        // 这两个可以打开
        if (clickui.Contains("ScrollView_BigEmoji")) return;

        if (clickui.Contains("Button_FightEmoji"))
        {
            return;
        }

        OpenOrCloseBigEmoji(false);
    }

    /// <summary>
    /// Called when a role's fight animation ends: it updates the preview, clears the role's playing
    /// flag, redraws the icons, then plays win or lose on that role's roster item.
    /// </summary>
    private void onEventCallbackFightAnimEnd(long logicId)
    {
        SetQuizRewardsNumber();

        // The role must already have a cache entry, or this indexer throws.
        UIFight.m_kPlayerCacheData[logicId].m_bPlayingFightAnim = false;

        RefreshBattleIcon(true);

        FightRecordRoleItem kfightRecordRoleItem;
        // The latest round record must exist here, since it is dereferenced directly; TryGetValue
        // leaves the item null when the role is missing.
        FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue).m_kRoleItemDic.TryGetValue(logicId, out kfightRecordRoleItem);
        if (kfightRecordRoleItem == null)
        {
            Debug.LogError("kfightRecordRoleItem 数据缺失");
            return;
        }
        UISub_FateAndPlayer_PlayerItem kPlayerItem;
        m_kPlayerRcDic.TryGetValue(kfightRecordRoleItem.m_iRoleLogicID, out kPlayerItem);
        // A role that has no roster item is skipped.
        kPlayerItem?.PlayAnimation_WinOrLose(kfightRecordRoleItem);
    }

    /// <summary>
    /// An id that is not in the roster is replaced by the first roster key; First throws if the
    /// roster is empty.
    /// </summary>
    public void onEventCallbackSelectPlayer(long iRoleLogicID)
    {
        UIFight.m_iSelectedRolelogicID = iRoleLogicID;
        if (!m_kPlayerRcDic.ContainsKey(UIFight.m_iSelectedRolelogicID))
        {
            UIFight.m_iSelectedRolelogicID = m_kPlayerRcDic.First().Key;
        }

        // Redraws the fate icons for the new selection without gather effects, then updates the
        // return button.
        DispPlayBuff(false);
        DisplayButtonReturnSelf();
    }

    /// <summary>
    /// Entry point for selecting a role from this panel; repeat selections return early, and ids
    /// missing from the roster show the fallen-role tip.
    /// </summary>
    public void onClickButton_SelectRole(long logicId)
    {
        // 相同操作不继续
        if (UIFight.m_iSelectedRolelogicID == logicId)
        {
            return;
        }

        if (!m_kPlayerRcDic.ContainsKey(logicId))
        {
            LogTipsManager.Instance.AddTipsContent("此角色已阵亡，无法操作！");
            return;
        }

        // The roster item carries out the actual selection.
        m_kPlayerRcDic[logicId].onClickButton_SelectRole(logicId);
    }


    /// <summary>
    /// Fate icon sub-panels currently shown, in grade order after DispPlayBuff.
    /// </summary>
    public List<UISubBuffStats> kUiSubList = new List<UISubBuffStats>();

    /// <summary>
    /// Last seen sect and way levels, by config id; CalGatherNewFates compares against them to find
    /// changes.
    /// </summary>
    Dictionary<int, int> m_kSectLevelDic = new Dictionary<int, int>();
    Dictionary<int, int> m_kWayLevelDic = new Dictionary<int, int>();

    /// <summary>
    /// Name from the sect or way config, followed by the level converted by UILib.IntToRoman.
    /// </summary>
    string GetFatesDiffDes(int iConfigId, int iFateLevel, bool bSect)
    {
        string kDes = "";
        if (bSect)
        {
            kDes = Config_Sects.Instance.Get(iConfigId).kName;
        }
        else
        {
            kDes = Config_Ways.Instance.Get(iConfigId).kName;
        }

        kDes += UILib.IntToRoman(iFateLevel);
        return kDes;
    }

    /// <summary>
    /// Compares new levels with old ones. A rise adds the id, shows an activation tip and plays a
    /// sound; a drop only shows a downgrade tip with the old level; a new id above 0 adds the id
    /// silently; ids only in the old map are ignored. For example old {5:1} and new {5:2, 7:1}
    /// return [5, 7], with a tip only for 5.
    /// </summary>
    List<int> CalGatherNewFates(ref Dictionary<int, int> kOldLevelDict, Dictionary<int, int> kNewLevelDict, bool bSect)
    {
        List<int> disPlayEffect = new List<int>();
        List<int> kDownGrade = new List<int>();
        foreach (var item in kNewLevelDict)
        {
            if (kOldLevelDict.ContainsKey(item.Key))
            {
                if (kOldLevelDict[item.Key] < item.Value)
                {
                    disPlayEffect.Add(item.Key);
                    LogTipsManager.Instance.AddTipsContent("激活" + GetFatesDiffDes(item.Key, item.Value, bSect));
                    AudioManager.Instance.PlayAudioEffect("Yinxiao_lianxiedacheng1", 3);
                }
                else if (kOldLevelDict[item.Key] > item.Value)
                {
                    kDownGrade.Add(item.Key);
                    LogTipsManager.Instance.AddTipsContent(GetFatesDiffDes(item.Key, kOldLevelDict[item.Key], bSect) + "降级");
                }
            }
            else if (item.Value > 0)
            {
                disPlayEffect.Add(item.Key);
            }
        }

        // The caller's field now refers to the dictionary passed in, which becomes the baseline
        // for the next comparison.
        kOldLevelDict = kNewLevelDict;
        return disPlayEffect;
    }

    /// <summary>
    /// After the base attaches the panel, the buttons and the roster are shown again.
    /// </summary>
    public override void SetParentAndInit(UIBase kPar, Transform root)
    {
        base.SetParentAndInit(kPar, root);
        WuXingEnable(true);
        m_kImage_PlayerRoot.SetActive(true);
    }

    bool m_bEnableButton = false;

    /// <summary>
    /// The report button needs both this flag and the one saved by DisplayFightReport.
    /// </summary>
    public void WuXingEnable(bool enable)
    {
        m_kButton_FightPlayersInfo.SetActive(enable);
        m_kButtonFightReport.gameObject.SetActive(enable && m_bEnableButton);
    }

    /// <summary>
    /// Rebuilds the fate icons for UIFight's selected role. Playback reads the recorded role and
    /// live fights wrap the live one; a missing role returns before anything is cleared.
    /// </summary>
    public void DispPlayBuff(bool needSpawnEffect)
    {
        long iRoleLogicID = UIFight.m_iSelectedRolelogicID;

        FightRecordRoleItem kSelRcItem;
        if (m_bGameStateFightPlayBack)
        {
            kSelRcItem = FightManager.Instance.GetFightRoleItem_ByRecord(iRoleLogicID);
            if (kSelRcItem == null) return;
        }
        else
        {
            var kSelR = FightManager.Instance.GetFightRoleItem(iRoleLogicID);
            if (kSelR == null) return;
            kSelRcItem = new FightRecordRoleItem(kSelR, null);
        }

        List<int> sectSpawnEffect = new List<int>();
        List<int> waySpawnEffect = new List<int>();
        // Without effects, the stored level maps are not updated, so the next call with effects
        // compares against older levels.
        if (needSpawnEffect)
        {
            sectSpawnEffect = CalGatherNewFates(ref m_kSectLevelDic, kSelRcItem.SectFateLevelDict, true);
            waySpawnEffect = CalGatherNewFates(ref m_kWayLevelDic, kSelRcItem.WayFateLevelDict, false);
        }

        // The very first call drops all effects, whatever was requested.
        if (m_bFirstRefresh)
        {
            m_bFirstRefresh = false;
            sectSpawnEffect.Clear();
            waySpawnEffect.Clear();
        }

        GameObject content = m_kRcScript.Get("Panel_GridLeft");
        // With no tracked icons the content is cleared directly; otherwise each icon ends itself.
        if (kUiSubList.Count == 0)
        {
            UIManager.ClearChildren(content);
        }
        else
        {
            foreach (var item in kUiSubList)
            {
                item.End();
            }
        }

        kUiSubList.Clear();
        // 宗门
        foreach (var item in kSelRcItem.m_kSectFateTakeEffectDict)
        {
            // Entries with an empty effect list get no icon.
            if (item.Value.Count == 0) continue;
            {
                UISubBuffStats uiSub = new UISubBuffStats(true, 1.0f);
                uiSub.Creator("UISubBuffStats");
                uiSub.Start(content, item.Key, item.Value.Count);
                uiSub.RegisterButtonFun(() =>
                {
                    // The tip opens at a fixed anchored position, for the id and type the icon was
                    // created with.
                    UITipsLianXie lxUI = UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kParUi.m_kUIObject, uiSub.m_iConfigId, uiSub.m_bIsSect ? FIGHT_FATE_TYPE.SECT : FIGHT_FATE_TYPE.WAY, UIFight.m_iSelectedRolelogicID);
                    lxUI.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(335, 123);
                });
                kUiSubList.Add(uiSub);
                if (sectSpawnEffect.Contains(item.Key))
                {
                    // Gather effects play at the role's current level for ids that rose or newly
                    // appeared.
                    uiSub.PlayGatherEffect(kSelRcItem.SectFateLevelDict[item.Key]);
                }
            }
        }

        // 五行
        foreach (var item in kSelRcItem.m_kWayFateTakeEffectDict)
        {
            if (item.Value.Count == 0) continue;
            {
                UISubBuffStats uiSub = new UISubBuffStats(false, 1.0f);
                uiSub.Creator("UISubBuffStats");
                uiSub.Start(content, item.Key, item.Value.Count);
                uiSub.RegisterButtonFun(() =>
                {
                    UITipsLianXie lxUI = UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kParUi.m_kUIObject, uiSub.m_iConfigId, uiSub.m_bIsSect ? FIGHT_FATE_TYPE.SECT : FIGHT_FATE_TYPE.WAY, UIFight.m_iSelectedRolelogicID);
                    lxUI.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(335, 123);
                });
                kUiSubList.Add(uiSub);
                if (waySpawnEffect.Contains(item.Key))
                {
                    uiSub.PlayGatherEffect(kSelRcItem.WayFateLevelDict[item.Key]);
                }
            }
        }

        // Sorts ascending by grade and pops the icons in that order.
        kUiSubList.Sort((UISubBuffStats left, UISubBuffStats right) => left.m_iGrade.CompareTo(right.m_iGrade));
        foreach (var item in kUiSubList)
        {
            item.PopUI();
        }

        // A vertical normalized position of 1 scrolls the fate list to the top.
        m_kRcScript.Get("Scroll View_Fate").GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
    }

    public void SetPartialActive(bool enable)
    {
        // Shows or hides the Root_Partial node.
        m_kRcScript.Get("Root_Partial").SetActive(enable);
    }

    /// <summary>
    /// Each listener must be removed with the same delegate that Start added.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<string>(UIManager_Event.Close_OneTipsUI, onCallBack_CloseTipsUI);
        EventLib.RemoveListener<string>(UIManager_Event.Creator_OneTipsUI, onCallBack_CreatorTipsUI);
        EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.RemoveListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        EventLib.RemoveListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallbackSelectPlayer);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);

        EventLib.RemoveListener<MG_CG_NOTIFY_FIGHT_QUIZ>(FightEvent.NotifyFightQuiz, onCallBack_NotifyFightQuiz);
        // 竟猜
        m_kButton_OpenQuizSelect.GetComponent<Button>().onClick.RemoveListener(this.onClickButton_OpenQuizSelect);
        m_kButton_FightChat.GetComponent<Button>().onClick.RemoveListener(this.onClickButton_FightChat);
        m_kButtonFightReport.GetComponent<Button>().onClick.RemoveListener(this.onClickButtonFightReport);

        // 聊天表情
        m_kButton_FightEmoji.onClick.RemoveListener(this.onClickButton_FightEmoji);
        m_kButton_ReturnSelf.GetComponent<Button>().onClick.RemoveListener(this.onClickButton_ReturnSelf);
        m_kButton_FightPlayersInfo.GetComponent<Button>().onClick.RemoveListener(this.onClickButtonPlaysInfo);

        // The emoji buttons are stripped and returned to the pool, as in InitChatEmoji.
        for (int j = 0; j < m_kUISubEmojiList.Count; j++)
        {
            m_kUISubEmojiList[j].GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(m_kUISubEmojiList[j]);
        }

        m_kUISubEmojiList.Clear();

        foreach (var item in kUiSubList)
        {
            item.End();
        }

        kUiSubList.Clear();
        // The roster and quiz entries are ended and their maps cleared; their objects are not
        // cleared here.
        foreach (var item in m_kPlayerRcDic)
        {
            item.Value.End();
        }

        m_kPlayerRcDic.Clear();

        foreach (var item in m_kSlectQuizSelectDic)
        {
            item.Value.End();
        }

        m_kSlectQuizSelectDic.Clear();

    }
}
