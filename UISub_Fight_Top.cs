/*
 * Drives the top bar of the fight screen: the countdown title, the round and phase label, the
 * selected role's money and line-up count, the watcher count, and buttons that open the handbook,
 * settings, tips and help panels. Start looks up widgets by name, hooks button clicks and fight
 * events, and does a first refresh. End removes the same hooks. Update pushes the fight countdown
 * into the title every frame. Fight and card events are filtered to the role in
 * UIFight.m_iSelectedRolelogicID and then redraw the player info through DisPlayerInfo. A playback
 * session is detected once, at construction, and switches round, phase and watcher display to the
 * recorded fight.
 */
using System;
using AutoGen;
using Common;
using DG.Tweening;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
public class UISub_Fight_Top : UISubBase
{
    /// <summary>
    /// Cached once in the constructor, so a change of game state after this panel is built is not
    /// seen by the methods that read this flag.
    /// </summary>
    private bool m_bGameStateFightPlayBack;
    private GameObject m_kButtonSetting;
    private GameObject m_kButtonHandBook;
    public GameObject m_kButtonTipMoney;
    private GameObject m_kButtonTipSkill;
    private GameObject m_kButtonHelp;
    private Text m_kText_Title;
    private Animation m_kAnim_Title;
    /// <summary>
    /// Counts down by dt in Update. It starts at 0, so the phone status refreshes on the first
    /// frame and then again each time another 1000 units of dt have gone by.
    /// </summary>
    private float kCutDown = 0f;

    // 回合数
    private Text m_kText_Round;

    // 玩家金钱
    private Text m_kText_Money;

    // 人物站位
    private Text m_kText_Count1;

    /// <summary>
    /// Exposes the panel's reference collector, so other code can find widgets by the same names
    /// used in Start.
    /// </summary>
    public ReferenceCollector RC => m_kRcScript;

    private GameObject m_kFxui_renwutishi;

    private Text m_kCountText;

    private Text m_kCount1Text;

    private GameObject m_kImage_Name;
    private GameObject m_kImage_FightName;

    private Text m_kText_FightWatch;



    public UISub_Fight_Top()
    {
        // Read here rather than in Start, so the flag is already set before any refresh runs.
        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        // Each listener added here is removed in End with the same generic signature. A mismatch
        // in type arguments would leave the handler registered.
        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.AddListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        EventLib.AddListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
        EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        EventLib.AddListener<MG_CG_NOTIFY_ENTER_WATCH_FIGHT>(FightEvent.NotifyEnterWatchFight, onEventCallBack_NotifyEnterWatchFight);
        EventLib.AddListener<MG_CG_NOTIFY_EXIT_WATCH_FIGHT>(FightEvent.NotifyExitWatchFight, onEventCallBack_NotifyExitWatchFight);

        
        m_kButtonHandBook = m_kRcScript.Get("Button_HandBook");
        m_kButtonHandBook.GetComponent<Button>().onClick.AddListener(onClickButtonHandBook);

        m_kButtonSetting = m_kRcScript.Get("Button_Setting");
        m_kButtonSetting.GetComponent<Button>().onClick.AddListener(onClickButtonSetting);

        m_kButtonTipMoney = m_kRcScript.Get("Button_TipMoney");
        m_kButtonTipMoney.GetComponent<Button>().onClick.AddListener(onClickButtonTipMoney);

        m_kButtonTipSkill = m_kRcScript.Get("Button_TipSkill");
        m_kButtonTipSkill.GetComponent<Button>().onClick.AddListener(onClickButtonTipWU);

        m_kButtonHelp = m_kRcScript.Get("Button_Help");
        m_kButtonHelp.GetComponent<Button>().onClick.AddListener(onClickButtonHelp);


        GameObject TitleButton = m_kRcScript.Get("Button_Title");
        m_kText_Title = m_kRcScript.Get("Text_Title").GetComponent<Text>();
        m_kAnim_Title = m_kRcScript.Get("Text_Title").GetComponent<Animation>();
        TitleButton.GetComponent<Button>().onClick.AddListener(onClickButtonPause);

        m_kText_Round = m_kRcScript.Get("Text_Round").GetComponent<Text>();
        m_kText_Money = m_kRcScript.Get("Text_Money").GetComponent<Text>();
        m_kFxui_renwutishi = m_kRcScript.Get("Fx_ui_renwuguoshaotishi");

        m_kCountText = m_kRcScript.Get("Text_Count0").GetComponent<Text>();
        m_kCount1Text = m_kRcScript.Get("Text_Count1").GetComponent<Text>();

        m_kImage_Name = m_kRcScript.Get("Image_Name");
        m_kImage_FightName = m_kRcScript.Get("Image_FightName");

        m_kText_FightWatch = m_kRcScript.Get("Text_FightWatch").GetComponent<Text>();

        // Must come after m_kText_Title is looked up above, since SetTime reads and writes that
        // text.
        SetTime(FightManager.Instance.FightCutDown);

        RefreshFightWatchText();
    }

    void onEventCallBack_NotifyExitWatchFight(MG_CG_NOTIFY_EXIT_WATCH_FIGHT kMessage)
    {
        RefreshFightWatchText();
    }

    void onEventCallBack_NotifyEnterWatchFight(MG_CG_NOTIFY_ENTER_WATCH_FIGHT kMessage)
    {
        RefreshFightWatchText();
    }

    /// <summary>
    /// Hides the watcher badge (the text's parent object) during playback or when nobody is
    /// watching. Otherwise it shows the watcher count, e.g. 3 watchers gives "3".
    /// </summary>
    void RefreshFightWatchText()
    {
        // 如果是回顾的话，则隐藏
        if (m_bGameStateFightPlayBack)
        {
            m_kText_FightWatch.transform.parent.gameObject.SetActive(false);
            return;
        }

        int iWatchRoleCount = FightManager.Instance.m_kFightInstance.m_kWatchRoleList.Count;
        if (iWatchRoleCount == 0)
        {
            m_kText_FightWatch.transform.parent.gameObject.SetActive(false);
            return;
        }

        m_kText_FightWatch.transform.parent.gameObject.SetActive(true);
        m_kText_FightWatch.text = iWatchRoleCount.ToString();
    }

    private void onEventCallbackFightAnimEnd(long logicId)
    {
        // Deferred through UtilsLib.InvokeDelay rather than called directly, so the redraw happens
        // after the animation-end event has been handled.
        UtilsLib.InvokeDelay(() => {
            DisPlayerInfo();
        });
    }

    public Vector3 GetYuIconPostion()
    {
        return m_kRcScript.Get("Image_Money").transform.position;
    }

    /// <summary>
    /// Shows coin and line-up for the selected role. In playback the data comes from the record and
    /// money is plain. In a live fight the coin is followed by a green "+N" rich-text suffix, where
    /// N is computed by UIFight_CacheData.TotalCoin. Example: 5 of 5 placed is full, so the count
    /// gets the hex colour and the hint effect is hidden. 3 of 5 shows "3" in green and "/5", and
    /// the effect is shown.
    /// </summary>
    public void DisPlayerInfo()
    {
        RefreshStateText();

        // Reads the game state directly, not the cached m_bGameStateFightPlayBack flag.
        if (GameManager.Instance.m_kGameState is GameStateFightPlayBack)
        {
            FightRecordRoleItem kFightRoleItem = FightManager.Instance.GetFightRoleItem_ByRecord(UIFight.m_iSelectedRolelogicID);
            if (kFightRoleItem != null)
            {
                m_kText_Money.text = kFightRoleItem.m_iCoin.ToString();

                bool bLineUpFull = kFightRoleItem.m_iCurrentLineUpCount == kFightRoleItem.m_iMaxLineUpCount;
                m_kCountText.text = kFightRoleItem.m_iCurrentLineUpCount.ToString();
                m_kCountText.color = bLineUpFull ? "A89974".HexToColor() : Color.green;

                m_kCount1Text.text = "/" + kFightRoleItem.m_iMaxLineUpCount.ToString();
                m_kFxui_renwutishi.SetActive(!bLineUpFull);
            }
        }
        else
        {
            FightRoleItem kFightRoleItem = FightManager.Instance.GetFightRoleItem(UIFight.m_iSelectedRolelogicID);
            if (kFightRoleItem != null)
            {
                // A live role with no cache entry leaves money and count unchanged and only logs
                // an error.
                if (UIFight.m_kPlayerCacheData.ContainsKey(kFightRoleItem.m_iLogicID))
                {
                    UIFight_CacheData kFightCacheData = UIFight.m_kPlayerCacheData[kFightRoleItem.m_iLogicID];
                    m_kText_Money.text = $"{kFightRoleItem.m_iCoin}<color=#00C800>+{kFightCacheData.TotalCoin(kFightRoleItem.m_iCoin)}</color>";

                    bool bLineUpFull = kFightRoleItem.m_iCurrentLineUpCount == kFightRoleItem.m_iMaxLineUpCount;
                    m_kCountText.text = kFightRoleItem.m_iCurrentLineUpCount.ToString();
                    m_kCountText.color = bLineUpFull ? "A89974".HexToColor() : Color.green;

                    m_kCount1Text.text = "/" + kFightRoleItem.m_iMaxLineUpCount.ToString();
                    m_kFxui_renwutishi.SetActive(!bLineUpFull);
                }
                else
                {
                    LoggerLib.Error($"{UIFight.m_kPlayerCacheData} not contain {kFightRoleItem.m_iLogicID}");
                }
            }
        }
    }

    public void RefreshStateText()
    {
        // In playback the round comes from the record and the phase is forced to Action. Example:
        // round 3 builds the "第…轮" prefix from NumberToChinese(3), then adds the phase label. A
        // state not covered by the switch leaves only the prefix.
        int iCurrentRound = m_bGameStateFightPlayBack ?
                            FightManager.Instance.m_kFightRecord.CurrentRecordRound
                          : FightManager.Instance.FightCurrentRound;
        string kText = $"第{iCurrentRound.NumberToChinese()}轮  ";

        FIGHT_STATE eState = m_bGameStateFightPlayBack ? FIGHT_STATE.Action
                           : FightManager.Instance.FightCurrentState;
        switch (eState)
        {
            case FIGHT_STATE.Readly:
                {
                    kText += "准备阶段";
                    break;
                }
            case FIGHT_STATE.Action:
                {
                    kText += "战斗阶段";
                    break;
                }
            case FIGHT_STATE.Summary:
                {
                    kText += "打扫战场";
                    break;
                }
        }

        m_kText_Round.text = kText;
    }

    /// <summary>
    /// Toggles the two title images so that exactly one is visible: the fight name when isFight is
    /// true, the plain name otherwise.
    /// </summary>
    public void SetFightTitle(bool isFight)
    {
        m_kImage_Name.SetActive(!isFight);
        m_kImage_FightName.SetActive(isFight);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        SetTime(FightManager.Instance.FightCutDown);
        kCutDown -= dt;
        if (kCutDown < 0f)
        {
            kCutDown = 1000f;
            UILib.RefreshPhoneStatus(m_kRcScript);
        }
    }

    /// <summary>
    /// Returns early when there is no fight instance. The pause image mirrors IsPause on every
    /// call, so it follows the server's state rather than the click. Because the method stops when
    /// the formatted text has not changed, the colour, scale tween and sound fire once per new
    /// value, not once per frame.
    /// </summary>
    private void SetTime(int time)
    {
        if ((FightManager.Instance == null) || (FightManager.Instance.m_kFightInstance == null))
        {
            return;
        }

        m_kRcScript.Get("Image_pause").SetActive(FightManager.Instance.m_kFightInstance.IsPause);

        string kText = UIHelper.GetSecondFormatStr(time);

        if (m_kText_Title.text == kText)
        {
            return;
        }

        m_kText_Title.text = kText;

        // In the ready phase, when the displayed value is 5 or less, the title turns the highlight
        // colour and tweens from 1.3 to 0.8 over 0.9 seconds. Example: the value 2 plays
        // "Yinxiao_shijian" and 0 plays "Yinxiao_shijiandao". Any other case kills the tween and
        // resets to white at 0.8 scale.
        if (int.Parse(kText) <= 5 && FightManager.Instance.FightCurrentState == FIGHT_STATE.Readly)
        {
            m_kText_Title.color = "EF7B5B".HexToColor();
            m_kText_Title.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            // Kills any running tween before starting a new one, so consecutive ticks don't stack
            // scale animations.
            m_kText_Title.transform.DOKill();
            m_kText_Title.transform.DOScale(new Vector3(0.8f, 0.8f, 1.0f), 0.9f).SetEase(Ease.OutBack);
            if (int.Parse(kText) == 0)
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_shijiandao");
            }
            else
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_shijian");
            }
        }
        else
        {
            m_kText_Title.transform.DOKill();
            m_kText_Title.color = Color.white;
            m_kText_Title.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
        }
    }

    public override void End()
    {
        // If the panel is already flagged destroyed, this logs an error and returns without
        // removing any listener.
        if (m_bDestroy)
        {
            LoggerLib.Error("m_bDestroy error");
            return;
        }

        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.RemoveListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        EventLib.RemoveListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
        EventLib.RemoveListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        EventLib.RemoveListener<MG_CG_NOTIFY_ENTER_WATCH_FIGHT>(FightEvent.NotifyEnterWatchFight, onEventCallBack_NotifyEnterWatchFight);
        EventLib.RemoveListener<MG_CG_NOTIFY_EXIT_WATCH_FIGHT>(FightEvent.NotifyExitWatchFight, onEventCallBack_NotifyExitWatchFight);
        
        m_kButtonHandBook.GetComponent<Button>().onClick.RemoveListener(onClickButtonHandBook);
        m_kButtonSetting.GetComponent<Button>().onClick.RemoveListener(onClickButtonSetting);
        m_kButtonTipMoney.GetComponent<Button>().onClick.RemoveListener(onClickButtonTipMoney);
        m_kButtonTipSkill.GetComponent<Button>().onClick.RemoveListener(onClickButtonTipWU);
        m_kButtonTipSkill.GetComponent<Button>().onClick.RemoveListener(onClickButtonTipWU);
        m_kButtonHelp.GetComponent<Button>().onClick.RemoveListener(onClickButtonHelp);

        GameObject TitleButton = m_kRcScript.Get("Button_Title");
        TitleButton.GetComponent<Button>().onClick.RemoveListener(onClickButtonPause);
    }

    /// <summary>
    /// Ignores experience changes for roles other than the selected one.
    /// </summary>
    private void onEventCallback_EnhanceExp(long iRoleLogicId, int iCost, int m_iCurrentExp, int m_iCurrentLevel, bool bLevelUp)
    {
        if (UIFight.m_iSelectedRolelogicID != iRoleLogicId)
        {
            return;
        }
        DisPlayerInfo();
    }

    private void onClickButtonHandBook()
    {
        UIManager.Instance.CreateUI<UIHandBook>();
    }

    public void onClickButtonTipMoney()
    {
        // Passes the selected role id, so the tip shows the role currently displayed in this bar.
        UIManager.Instance.CreateUI<UITipsMoney>(UI_LAYOUT.Top, m_kUIObject, UIFight.m_iSelectedRolelogicID);
    }

    private void onClickButtonSetting()
    {
        UIManager.Instance.CreateUI<UISetting>();
    }

    private void onClickButtonTipWU()
    {
        UIManager.Instance.CreateUI<UITipsWU>(UI_LAYOUT.Top, m_kUIObject, UIFight.m_iSelectedRolelogicID);
    }

    private void onClickButtonHelp()
    {
        UIManager.Instance.CreateUI<UIHelpHandbook>(UI_LAYOUT.Normal, UIHelpHandbook.s_UIType_PiPei);
    }

    /// <summary>
    /// Only the selected role's purchases trigger a redraw. The card details are not used here.
    /// </summary>
    private void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        if (iRoleLogicId != UIFight.m_iSelectedRolelogicID)
        {
            return;
        }

        DisPlayerInfo();
    }

    private void onEventCallback_SellCard(long iRoleLogicId, int pos, long iLogicId, int iSellPrice)
    {
        if (iRoleLogicId != UIFight.m_iSelectedRolelogicID)
        {
            return;
        }

        if (GameManager.Instance.m_kGameState is GameStateFight) {
            return;
        }
        DisPlayerInfo();
    }

    /// <summary>
    /// Acts only in Guide fights. It asks the game server to flip the pause state, and the pause
    /// image updates when SetTime next reads IsPause.
    /// </summary>
    private void onClickButtonPause()
    {
        if (FightManager.Instance.m_kFightInstance.m_kFightType == FIGHT_TYPE.Guide)
        {
            new Client2GameServer_ReqPauseFight_Sender
            {
                m_kMessage = { IsPause = !FightManager.Instance.m_kFightInstance.IsPause }
            }.Send(NetHelper.GetGameServerSession());
        }
    }
}
