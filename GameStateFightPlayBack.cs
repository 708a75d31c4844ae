/*
 * Plays back a recorded fight. The recording's first message starts a fight, then one message per
 * frame is replayed to rebuild it, behind a loading bar. When the last message is applied, the
 * fight UI and playback controls are built and the view steps to round 1; after that, Step jumps
 * to chosen rounds. Play speed and pause work through Unity's global Time.timeScale, which End
 * puts back to 1.
 */
using Common;
using DG.Tweening;
using Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using Time = UnityEngine.Time;

/// <summary>
/// 战斗回放
/// </summary>
public class GameStateFightPlayBack : GameStateBase
{
    private ST_FIGHT_RECORD_DETAILED_DATA m_kMessage;
    private MG_CG_NOTIFY_FIGHT_START m_kMessageFightStart;
    private List<ST_FIGHT_MESSAGE_ITEM> m_kFightMessageList;
    private UIFight m_kUIFight;
    public UIFight_PlayBack m_kUIFight_PlayBack;
    private bool m_bPause;
    /// <summary>
    /// The chosen play speed. It is kept while paused, when only Time.timeScale drops to 0.
    /// </summary>
    private float m_kTimeScale = 1;
    public bool Pause
    {
        get { return m_bPause; }
        set
        {
            // Also keeps an unpause with no earlier pause from applying m_kPreTimeScale, which
            // starts at 0 and would freeze play.
            if (m_bPause == value)
            {
                return;
            }

            if (value)
            {
                m_bPause = true;
                // Saves the speed so unpausing restores it: 2x before the pause gives 2x after.
                m_kPreTimeScale = PlaySpeed;
                Time.timeScale = 0;


            }
            else
            {
                m_bPause = false;
                PlaySpeed = m_kPreTimeScale;

            }
        }
    }
    private float m_kPreTimeScale;
    public float PlaySpeed
    {
        get { return m_kTimeScale; }
        set
        {
            m_kTimeScale = value;
            Time.timeScale = value;
        }
    }
    /// <summary>
    /// The recording's message count at Start, used as the loading bar's fixed total.
    /// </summary>
    int iMsgCount;
    private UIFightLoading m_kUIFightLoading;
    /// <summary>
    /// The 1-based round on show; Step stores it.
    /// </summary>
    public int iCurrentPlayRound = 1;
    public GameStateFightPlayBack()
    {
        m_kCurrentState = GAME_STATE.FightPlayBack;
        m_kNextState = GAME_STATE.Main;
    }
    public override void Start()
    {
    }
    /// <summary>
    /// The first recorded message is parsed as the fight start without checking its type, and it
    /// starts the fight. The full list, start included, is copied for replay, where that start is
    /// parsed and ignored.
    /// </summary>
    public void Start(ST_FIGHT_RECORD_DETAILED_DATA kMessage)
    {
        m_kMessage = kMessage;
        m_kMessageFightStart = MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(m_kMessage.FightMessageList[0].FightMessage);

        FightManager.Instance.Start(m_kMessageFightStart);

        m_kFightMessageList = new List<ST_FIGHT_MESSAGE_ITEM>(m_kMessage.FightMessageList);
        iMsgCount = m_kFightMessageList.Count;
        m_kUIFightLoading = UIManager.Instance.CreateUI<UIFightLoading>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// Builds the fight view once replay is done; the playback controls learn the round count from
    /// the fight record.
    /// </summary>
    private void InitUI()
    {
        UIManager.Instance.TryClear();
        m_kUIFight = UIManager.Instance.CreateUI<UIFight>(UI_LAYOUT.Normal);
        // The fight's floating messages, under the playback's controls.
        UIManager.Instance.CreateUI<UIFight_FloatChat>(UI_LAYOUT.Tip);
        m_kUIFight_PlayBack = UIManager.Instance.CreateUI<UIFight_PlayBack>(UI_LAYOUT.Tip);
        m_kUIFight_PlayBack.Init(FightManager.Instance.m_kFightRecord.m_kFightRecordRoundItemList.Count);
    }

    public override void Update(float deltaTime, float unscaledDeltaTime)
    {
        try
        {
            NetManager.Instance.Update(unscaledDeltaTime);
            UserManager.Instance.Update(unscaledDeltaTime);
            TimerManager.Instance.Update(unscaledDeltaTime);
            // While paused, nothing fight-related advances, not even the playback controls; the
            // network, user and timer managers keep running.
            if (!m_bPause)
            {
                m_kUIFight_PlayBack?.Update(unscaledDeltaTime);

                // Fight-side time is scaled by play speed, so 0.016 s at 2x gives 0.032 s, while
                // FightManager also gets the unscaled value.
                var time = unscaledDeltaTime * m_kTimeScale;
                AudioManager.Instance.Update(time);
                UIManager.Instance.Update(time);
                EffectManager.Instance.Update(time);
                FightManager.Instance.Update(time, unscaledDeltaTime);
            }

            // Drawn before this frame's message is applied; with 50 messages and 40 left it shows
            // 0.2.
            m_kUIFightLoading?.RefreshProgress((float)(iMsgCount - m_kFightMessageList.Count) / (float)iMsgCount);
            SimulatedSendMessage();
        }
        catch (Exception e)
        {
            LoggerLib.Error($"回放数据错误 {e}");
        }
    }
    //模拟接受消息,每帧处理1条
    private void SimulatedSendMessage()
    {
        // An empty list means replay has finished; later frames do nothing here.
        if (m_kFightMessageList.Count == 0)
        {
            return;
        }
        ST_FIGHT_MESSAGE_ITEM kMessage = m_kFightMessageList[0];
        m_kFightMessageList.RemoveAt(0);

        // Pause, watch and quiz messages have no case and are skipped.
        switch (kMessage.MessageType)
        {
            case FIGHT_MESSAGE_TYPE.FmtFightStart:
                MG_CG_NOTIFY_FIGHT_START kStartMessage = MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kMessage.FightMessage);
                break;
            case FIGHT_MESSAGE_TYPE.FmtNextFightState:
                MG_CG_NOTIFY_NEXT_FIGHT_STATE kNextFightStateMes = MG_CG_NOTIFY_NEXT_FIGHT_STATE.Parser.ParseFrom(kMessage.FightMessage);
                // Each state change checks one draw of the fight's generator against the recorded
                // value. A mismatch means the recording no longer replays the same way, so the
                // game returns to Main and the fight UI is not built.
                if (FightManager.Instance.m_kFightInstance.m_kRandomSeed.Next(0, 10000) != kNextFightStateMes.NextRandomSeed) ///随机种子校验有误
                {
                    GameManager.Instance.ChangeGameState(GAME_STATE.Main);
                    LogTipsManager.Instance.AddTipsContent("录像已过期");
                    return;
                }
                FightManager.Instance.m_kFightInstance.ExcuteEnterNextState(kNextFightStateMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtUpdateShopList:
                MG_CG_NOTIFY_UPDATE_SHOP_LIST kUpdateShopListMes = MG_CG_NOTIFY_UPDATE_SHOP_LIST.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteUpdateShopList(kUpdateShopListMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtEnhanceRoleExp:
                MG_CG_NOTIFY_ENHANCE_ROLE_EXP kEnhanceExpMes = MG_CG_NOTIFY_ENHANCE_ROLE_EXP.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteEnhanceExp(kEnhanceExpMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtPaySkillItem:
                MG_CG_NOTIFY_PAY_SKILL_ITEM kPaySkillItemMes = MG_CG_NOTIFY_PAY_SKILL_ITEM.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecutePaySkillItem(kPaySkillItemMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtUpdateSkillPos:
                MG_CG_NOTIFY_UPDATE_SKILL_POS kUpdateSkillPosMes = MG_CG_NOTIFY_UPDATE_SKILL_POS.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteUpdateSkillPos(kUpdateSkillPosMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtSellSkill:
                MG_CG_NOTIFY_SELL_SKILL kSellSkillMes = MG_CG_NOTIFY_SELL_SKILL.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteSellSkill(kSellSkillMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtSwitchLockShop:
                MG_CG_NOTIFY_SWITCH_LOCK_SHOP kSwitchLockShopMes = MG_CG_NOTIFY_SWITCH_LOCK_SHOP.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteSwitchLockShop(kSwitchLockShopMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtSwitchWuxing:
                MG_CG_NOTIFY_SWITCH_WUXING kSwitchWuXingMsg = MG_CG_NOTIFY_SWITCH_WUXING.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteSwitchWuXing(kSwitchWuXingMsg);
                break;
            case FIGHT_MESSAGE_TYPE.FmtUserExitFight:
                MG_CG_NOTIFY_USER_EXIT_FIGHT kUserExitMsg = MG_CG_NOTIFY_USER_EXIT_FIGHT.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteUserExitFight(kUserExitMsg);
                break;
        }
        // The frame that applies the last message builds the UI and shows round 1. This runs once,
        // because later calls stop at the empty check.
        if (m_kFightMessageList.Count == 0)
        {
            InitUI();
            Step(1);
        }
    }
    /// <summary>
    /// Jumps the view to a round. Running tweens are completed first, so animations from the
    /// previous round end at their final values. Round numbers are 1-based: round 1 reads record
    /// item 0, and a missing item passes null cache data.
    /// </summary>
    public void Step(int iRound)
    {
        DOTween.CompleteAll();
        iCurrentPlayRound = iRound;
        m_kUIFight.InitPlayerCacheData(FightManager.Instance.m_kFightRecord.GetMatchRecordItem(iCurrentPlayRound - 1)?.m_kRoleItemDic);

        m_kUIFight.RefreshAllPars();
        m_kUIFight.SetPlayerCacheDataFighting(true);
        m_kUIFight.PlayAnim_PlayBack(iCurrentPlayRound);

        //战斗视角
        EventLib.Broadcast(UIFightScene_Event.ChangeScene, UIFight.m_iSelectedRolelogicID, true, false);
    }
    /// <summary>
    /// Ends the fight and restores Time.timeScale to 1, since pause and speed changes set it
    /// globally.
    /// </summary>
    public override void End()
    {
        FightManager.Instance.End();
        m_kUIFight_PlayBack?.End();
        m_kMessage = null;

        Time.timeScale = 1;
    }

}
