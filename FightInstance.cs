/*
 * Runs one match on the client, built from a fight-start message and a battlefield config entry.
 * It records every applied server message into m_kMessageList, tagged with the round and state at
 * that moment. Player actions are routed to the matching FightRoleItem in m_kRoleItemDict. Check
 * methods only validate and record nothing, while Execute methods record first and then apply.
 * Call order is constructor, Start, repeated Update and ExcuteEnterNextState, then End. Guide
 * fights pause after each state change until ExecuteUserPauseFight clears the pause.
 */
using System.Collections.Generic;
using Common;
using Google.Protobuf;
using Protocol;
using UnityEngine;
using DG.Tweening;
using System;


/// <summary>
/// One role's quiz entry: the role it backs and how many live, non-mirror roles there were when the
/// quiz was placed.
/// </summary>
public class QuizInfo
{
    public long SupportRoleId;
    /// <summary>
    /// Counted in ExecuteFightQuiz; PreviewQuizRewards uses it to scale the reward for that role.
    /// </summary>
    public int RemainRoleCount;
}

public class FightInstance
{
    /// <summary>
    /// Log of serialized messages in the order they were applied, starting with the fight-start
    /// message.
    /// </summary>
    public List<ST_FIGHT_MESSAGE_ITEM> m_kMessageList;

    private MG_CG_NOTIFY_FIGHT_START m_kInitializeMessage;

    public long m_iFightLogicID;
    public int m_iBattleID;

    
    public FightBaseState         m_kFightState;
    private FightSkillPool        m_kFightSkillPool;
    /// <summary>
    /// Seeded from the start message rather than the clock, so the draw sequence can be reproduced
    /// from that seed; it is shared with every state and with shop refreshes.
    /// </summary>
    public System.Random   m_kRandomSeed;
    
    public int                    m_iFightRound;

    /// <summary>
    /// Defaults used unless Initialize reads exactly four countdown values from config.
    /// </summary>
    public int m_iCutDown_Loading = 5000;
    public int m_iCutDown_Ready = 10000;
    public int m_iCutDown_Summary = 5000;
    public int m_iCutDown_Finish = 1000;

    public int m_iEloScore;
    
    public Dictionary<long, FightRoleItem> m_kRoleItemDict;
    public List<long> m_kWatchRoleList;
    public Dictionary<long, QuizInfo> m_kQuizInfoDict;

    public FIGHT_TYPE m_kFightType;

    /// <summary>
    /// Set after each state change in Guide fights, and by ExecuteUserPauseFight; while true,
    /// Update does nothing.
    /// </summary>
    private bool m_bIsPause = false;
    public bool IsPause
    {
        get{ return m_bIsPause;}
    }

    public FightInstance(MG_CG_NOTIFY_FIGHT_START kMessage, Config_BattleFields_Object kObject)
    {
        m_kInitializeMessage = kMessage;
        m_kMessageList = new List<ST_FIGHT_MESSAGE_ITEM>();
        
        // Recorded before Initialize, when m_kFightState is still null and the round is 0, so this
        // entry gets round 0 and state 0.
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtFightStart, kMessage);

        Initialize(kObject);
    }

    public void Initialize(Config_BattleFields_Object kObject)
    {
        // The list is read by position (loading, ready, summary, finish), so any count other than
        // four is rejected and all four defaults stay.
        if (kObject.kCutDownList == null || kObject.kCutDownList.Count != 4)
        {
            LoggerLib.Error(string.Format("Config_BattleFields {0}: kCutDownList 配置错误", kObject.iID));
        }
        else
        {
            m_iCutDown_Loading = kObject.kCutDownList[0];
            m_iCutDown_Ready = kObject.kCutDownList[1];
            m_iCutDown_Summary = kObject.kCutDownList[2];
            m_iCutDown_Finish = kObject.kCutDownList[3];
        }
        
        this.m_iFightLogicID = m_kInitializeMessage.FightLogicID;
        this.m_iBattleID = m_kInitializeMessage.BattleID;
        m_kRandomSeed = new System.Random(m_kInitializeMessage.Seed);

        m_kFightSkillPool = new FightSkillPool(kObject);
        m_kRoleItemDict = new Dictionary<long, FightRoleItem>();
        m_kQuizInfoDict = new Dictionary<long, QuizInfo>();
        m_kWatchRoleList = new List<long>();
        m_iEloScore = m_kInitializeMessage.EloScore;
        m_kFightType = (FIGHT_TYPE)kObject.iType;
        
        // Uses the raw list length, so a null entry skipped below still counts toward the role
        // count passed to each item.
        int iMaxRoleCount = m_kInitializeMessage.FightRoleList.Count;
        for (int i = 0; i < m_kInitializeMessage.FightRoleList.Count; ++i)
        {
            ST_FIGHT_ROLE_INFO kRoleInfo = m_kInitializeMessage.FightRoleList[i];
            if (kRoleInfo == null)
            {
                continue;
            }

            FightRoleItem  kFightRoleItem = null;

            // A role type outside these four cases leaves kFightRoleItem null, so that role is not
            // added.
            switch (kRoleInfo.RoleType)
            {
                case FIGHT_ROLE_TYPE.FrtFighter:
                    // A locked NPC id above zero in a Guide fight makes regular fighters use the
                    // guide variant; elsewhere they are plain FightRoleItem.
                    if(m_kFightType == FIGHT_TYPE.Guide && kObject.iLockRoleNPC > 0)
                        kFightRoleItem = new FightGuideRoleItem(kRoleInfo, iMaxRoleCount, kObject.iLockRoleNPC);
                    else
                        kFightRoleItem = new FightRoleItem(kRoleInfo, iMaxRoleCount);
                    break;
                case FIGHT_ROLE_TYPE.FrtCache:
                    kFightRoleItem = new FightCacheRoleItem(kRoleInfo, iMaxRoleCount);
                    break;
                case FIGHT_ROLE_TYPE.FrtNpc:
                    kFightRoleItem = new FightNPCRoleItem(kRoleInfo, iMaxRoleCount);
                    break;
                case FIGHT_ROLE_TYPE.FrtRobot:
                    kFightRoleItem = new FightRobotRoleItem(kRoleInfo, iMaxRoleCount);
                    break;
            }

            if (kFightRoleItem != null)
            {
                // A repeated role ID is logged and dropped, so the first entry for that ID is
                // kept.
                if (m_kRoleItemDict.ContainsKey(kRoleInfo.BaseInfo.RoleID))
                {
                    LoggerLib.Error("Logic Error");
                }
                else
                {
                    m_kRoleItemDict.Add(kRoleInfo.BaseInfo.RoleID, kFightRoleItem);
                }
            }
        }
    }

    public void Start()
    {
        // The field is passed by ref so the state constructor can replace m_kFightState; the
        // returned object is not kept.
        m_iFightRound = 0;
        new FightLoadingState(ref m_kFightState, m_iCutDown_Loading);
    }

    public void Update(float dt)
    {
        // Returns early before Start, after End, and while paused.
        if (m_kFightState == null)
        {
            return;
        }

        if (m_bIsPause)
        {
            return;
        }
        
        m_kFightState.Update(dt);
    }

    public void End()
    {
        m_kFightState.End();

        // Cleared so later Update calls and state changes return early.
        m_kFightState = null;
    }

    /// <summary>
    /// Stores the message as protobuf bytes with the current round and state number. When a role is
    /// given, the same item is also cached on that role.
    /// </summary>
    private void AddMessageList(FIGHT_MESSAGE_TYPE kMessageType, IMessage kMessage, FightRoleItem kFightRoleItem = null)
    {
        ST_FIGHT_MESSAGE_ITEM kItem = new ST_FIGHT_MESSAGE_ITEM();
        kItem.MessageType = kMessageType;
        kItem.FightMessage = kMessage.ToByteString();
        kItem.Round = m_iFightRound;
        kItem.FightState = m_kFightState == null ? 0 : (int)m_kFightState.m_kCurrentState;

        m_kMessageList.Add(kItem);

        if (kFightRoleItem != null)
        {
            kFightRoleItem.CacheMessageList(kItem);
        }
    }

    public void ExcuteEnterNextState(MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage)
    {
        // Logged before the null check, so a transition that arrives after End is still recorded.
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtNextFightState, kMessage);

        if (m_kFightState == null)
        {
            return;
        }

        // The old state is ended first, and its m_kNextState chooses which state to build next.
        m_kFightState.End();

        // Adopts the server's round number so the new state and later log entries use it.
        m_iFightRound = kMessage.FightRound;
        switch (m_kFightState.m_kNextState)
        {
            case FIGHT_STATE.Readly:
                new FightReadlyState(ref m_kFightState, m_iCutDown_Ready, m_iFightRound, m_kFightSkillPool
                    , m_kRandomSeed, m_kRoleItemDict);
                break;
            // Unlike the other states, Action gets no countdown value here.
            case FIGHT_STATE.Action:
                new FightActionState(ref m_kFightState, m_iFightRound, m_kFightSkillPool
                    , m_kRandomSeed, m_kRoleItemDict);
                break;
            case FIGHT_STATE.Summary:
                new FightSummeryState(ref m_kFightState, m_iCutDown_Summary, m_iFightRound, m_kFightSkillPool
                    , m_kRandomSeed, m_kRoleItemDict);
                break;
            case FIGHT_STATE.Finish:
                new FightFinishState(ref m_kFightState, m_iCutDown_Finish, m_iFightRound, m_kFightSkillPool
                    , m_kRandomSeed, m_kRoleItemDict);
                break;
            default:
                break;
        }

        // Guide fights stop after every transition; the fight continues only when an unpause
        // arrives.
        if (m_kFightType == FIGHT_TYPE.Guide)
        {
            m_bIsPause = true;
        }
    }

    /// <summary>
    /// Validation only: nothing is logged or changed. It reads the current state, so it is meant to
    /// be called after Start.
    /// </summary>
    public bool CheckPaySkillItem(long iRoleID, int iPos)
    {
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        return kFightRoleItem.CheckPaySkillItem(iPos, m_kFightState.m_kCurrentState);
    }

    public bool ExecutePaySkillItem(MG_CG_NOTIFY_PAY_SKILL_ITEM kMessage)
    {
        long iRoleID = kMessage.RoleID;
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }

        // Recorded before the role applies it, so the log keeps the message even if the role's
        // Execute returns false.
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtPaySkillItem, kMessage, kFightRoleItem);
        
        return kFightRoleItem.ExecutePaySkillItem(kMessage.TargetPos, m_kFightState.m_kCurrentState);
    }
    
    public bool CheckUpdateSkillPos(long iRoleID, int iSourcePos, int iTargetPos)
    {
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        return kFightRoleItem.CheckUpdateSkillPos(iSourcePos, iTargetPos, m_kFightState.m_kCurrentState);
    }
    
    public bool ExecuteUpdateSkillPos(MG_CG_NOTIFY_UPDATE_SKILL_POS kMessage)
    {
        long iRoleID = kMessage.RoleID;
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtUpdateSkillPos, kMessage, kFightRoleItem);
        
        // Only this role operation is given no fight state.
        return kFightRoleItem.ExecuteUpdateSkillPos(kMessage.SourcePos, kMessage.TargetPos);
    }
    
    public bool CheckEnhanceExp(long iRoleID)
    {
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        return kFightRoleItem.CheckEnhanceExp();
    }
    
    public bool ExecuteEnhanceExp(MG_CG_NOTIFY_ENHANCE_ROLE_EXP kMessage)
    {
        long iRoleID = kMessage.RoleID;
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtEnhanceRoleExp, kMessage, kFightRoleItem);
        
        // Gain and cost come from FightConfig constants, not from the message.
        return kFightRoleItem.ExecuteEnhanceExp(FightConfig.ENHANCE_EXP_VALUE, FightConfig.ENHANCE_EXP_COST);
    }
    
    public bool CheckSellSkill(long iRoleID, int iPos)
    {
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        return kFightRoleItem.CheckSellSkill(iPos, m_kFightState.m_kCurrentState);
    }
    
    public bool ExecuteSellSkill(MG_CG_NOTIFY_SELL_SKILL kMessage)
    {
        long iRoleID = kMessage.RoleID;
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtSellSkill, kMessage, kFightRoleItem);
        
        // The shared skill pool is passed, so the sold skill's handling goes through that pool.
        return kFightRoleItem.ExecuteSellSkill(kMessage.TargetPos, m_kFightSkillPool);
    }
    
    public bool CheckUpdateShopSkillList(long iRoleID)
    {
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        return kFightRoleItem.CheckUpdateShopSkillList();
    }
    
    public bool ExecuteUpdateShopList(MG_CG_NOTIFY_UPDATE_SHOP_LIST kMessage)
    {
        long iRoleID = kMessage.RoleID;
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtUpdateShopList, kMessage, kFightRoleItem);
        
        // Refresh draws on the shared seeded random and pool; the round is passed along with the
        // fixed refresh cost.
        return kFightRoleItem.ExecuteUpdateShopList(m_kFightSkillPool, m_kRandomSeed, FightConfig.UPDATE_SHOP_COST, m_iFightRound);
    }

    public bool ExecuteSwitchLockShop(MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessage)
    {
        long iRoleID = kMessage.RoleID;
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtSwitchLockShop, kMessage, kFightRoleItem);
        
        // The flag is stored on the role, and the event then tells listeners the role ID and new
        // value.
        kFightRoleItem.m_bLockRefresh = kMessage.IsSwitchOn;

        EventLib.Broadcast(FightEvent.SwitchLockShop, kMessage.RoleID, kMessage.IsSwitchOn);

        return true;
    }

    public bool ExecuteSwitchWuXing(MG_CG_NOTIFY_SWITCH_WUXING kMessage)
    {
        long iRoleID = kMessage.RoleID;
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }
        
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtSwitchWuxing, kMessage, kFightRoleItem);

        kFightRoleItem.m_kWuXing = (WuXingType)kMessage.WuXing;
        EventLib.Broadcast(FightEvent.SwitchWuXing, kMessage.RoleID, kMessage.WuXing);
        
        return true;
    }

    public bool ExecuteUserPauseFight(MG_CG_RLT_PAUSE_FIGHT kMessage)
    {
        // Only Guide fights accept a user pause; elsewhere the message is neither logged nor
        // applied.
        if (m_kFightType != FIGHT_TYPE.Guide)
        {
            return false;
        }

        AddMessageList(FIGHT_MESSAGE_TYPE.FmtUserPauseFight, kMessage);
        
        m_bIsPause = kMessage.IsPause;

        return true;
    }

    public bool ExecuteUserExitFight(MG_CG_NOTIFY_USER_EXIT_FIGHT kMessage)
    {
        // Logged before the role lookup, so an exit from an unknown role is still recorded.
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtUserExitFight, kMessage);
        
        long iRoleID = kMessage.RoleID;
        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kFightRoleItem))
        {
            LoggerLib.Error(string.Format("角色不在本场战斗中{0}", iRoleID));
            return false;
        }

        // When a role that is still alive leaves, each other live role's m_iRank drops by one. For
        // example, with four live roles holding ranks 1 to 4, the three remaining roles each go
        // down one.
        if (kFightRoleItem.m_iCurrentHP > 0)
        {
            foreach (var kRole in m_kRoleItemDict.Values)
            {
                if (kRole.m_iLogicID != kFightRoleItem.m_iLogicID && kRole != null && kRole.m_iCurrentHP > 0)
                {
                    --kRole.m_iRank;
                }
            }
        }
        
        return kFightRoleItem.ExecuteUserExitFight(m_iFightRound);
    }

    public void ExecuteRoleEnterWatchList(MG_CG_NOTIFY_ENTER_WATCH_FIGHT kMessage)
    {
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtEnterWatchRole, kMessage);

        // A List, so the same ID can be added twice, and Remove below takes out only the first
        // match.
        m_kWatchRoleList.Add(kMessage.RoleID);
    }

    public void ExecuteRoleExitWatchList(MG_CG_NOTIFY_EXIT_WATCH_FIGHT kMessage)
    {
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtExitWatchRole, kMessage);

        m_kWatchRoleList.Remove(kMessage.RoleID);
    }

    /// <summary>
    /// Returns an error code for UI use. A finished fight, the mirror role, and an unknown
    /// supported role all give FqeRoleNotExist; backing the same role again gives FqeSameRole.
    /// </summary>
    public int UI_CheckFightQuiz(long roleId, long supportRoleID)
    {
        if (m_kFightState.m_kCurrentState == FIGHT_STATE.Finish)
        {
            return (int)FIGHT_QUIZ_EXECUTE_ERRCODE.FqeRoleNotExist;
        }
        
        if (supportRoleID == FightConfig.MIRROR_ROLE_ID)
        {
            return (int)FIGHT_QUIZ_EXECUTE_ERRCODE.FqeRoleNotExist;
        }
        
        if (!m_kRoleItemDict.ContainsKey(supportRoleID))
        {
            return (int)FIGHT_QUIZ_EXECUTE_ERRCODE.FqeRoleNotExist;
        }
        
        QuizInfo kQuizInfo;
        if (m_kQuizInfoDict.TryGetValue(roleId, out kQuizInfo))
        {
            if( kQuizInfo.SupportRoleId == supportRoleID)
                return (int)FIGHT_QUIZ_EXECUTE_ERRCODE.FqeSameRole;
        }
    
        return (int)FIGHT_QUIZ_EXECUTE_ERRCODE.FqeSuceess;
    }
    
    
    /// <summary>
    /// Boolean version of UI_CheckFightQuiz, but it has no mirror-role check.
    /// </summary>
    public bool CheckFightQuiz(long roleId, long supportRoleID)
    {
        if (m_kFightState.m_kCurrentState == FIGHT_STATE.Finish)
        {
            return false;
        }

        FightRoleItem kFightRoleItem;
        if (!m_kRoleItemDict.TryGetValue(supportRoleID, out kFightRoleItem))
        {
            return false;
        }
        
        QuizInfo kQuizInfo;
        if (m_kQuizInfoDict.TryGetValue(roleId, out kQuizInfo))
        {
            if( kQuizInfo.SupportRoleId == supportRoleID)
                return false;
        }
    
        return true;
    }

    public void ExecuteFightQuiz(MG_CG_NOTIFY_FIGHT_QUIZ kMessage)
    {
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtFightQuiz, kMessage);

        // The old entry is removed before the count is checked. If the count below is too low, the
        // role ends with no quiz entry at all.
        if (m_kQuizInfoDict.ContainsKey(kMessage.QuizInfo.RoleID))
        {
            m_kQuizInfoDict.Remove(kMessage.QuizInfo.RoleID);
        }

        QuizInfo kQuizInfo = new QuizInfo();
        kQuizInfo.SupportRoleId = kMessage.QuizInfo.SupportRoleID;
        // Counts live roles other than the mirror role at the moment the quiz is placed.
        foreach (var kKV in m_kRoleItemDict)
        {
            if (kKV.Value.m_iLogicID != FightConfig.MIRROR_ROLE_ID && kKV.Value.m_iCurrentHP > 0)
            {
                kQuizInfo.RemainRoleCount++;
            }
        }

        // A quiz needs at least two live roles to back.
        if (kQuizInfo.RemainRoleCount < 2)
        {
            LoggerLib.Error(string.Format("竞猜时存活玩家人数太少 {0}", kQuizInfo.RemainRoleCount));
            return;
        }

        m_kQuizInfoDict[kMessage.QuizInfo.RoleID] = kQuizInfo;
    }


    /// <summary>
    /// With roleId 0 it previews using the current live count; otherwise it uses the count saved in
    /// that role's quiz and returns null if there is none.
    /// </summary>
    public Dictionary<int,int> PreviewQuizRewards(long roleId = 0)
    {
        Config_BattleFields_Object kConfigObject = Config_BattleFields.Instance.Get(m_iBattleID);
        if (kConfigObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_BattleFields:{0}", m_iBattleID));
            return null;
        }


        Dictionary<int,int> rewardsPreview = new Dictionary<int, int>();
        int remainRoleCount = 0;
        // 计算目标玩家存活数量
        if (roleId == 0)
        {
            foreach (var kKV in m_kRoleItemDict)
            {
                if (kKV.Value.m_iLogicID != FightConfig.MIRROR_ROLE_ID && kKV.Value.m_iCurrentHP > 0)
                {
                    remainRoleCount++;
                }
            }
        }
        else
        {
            if (!m_kQuizInfoDict.ContainsKey(roleId))
                return null;
            remainRoleCount = m_kQuizInfoDict[roleId].RemainRoleCount;
        }
        // Counts below two are raised to two, so the ratio is never below 1.
        remainRoleCount = Math.Max(remainRoleCount, 2);
        // kQuizRewards holds a percent step per extra role beyond two, a reward key, and a base
        // amount. For example, a step of 50, a base of 100 and 5 live roles give a ratio of 1 + 3
        // × 0.5 = 2.5 and an amount of 250, with any fraction cut off by the int cast.
        float ratio = (remainRoleCount - 2) * (kConfigObject.kQuizRewards[0] / 100f) + 1f;
        rewardsPreview.Add(kConfigObject.kQuizRewards[1], (int)(kConfigObject.kQuizRewards[2] * ratio));

        return rewardsPreview;
    }
}
