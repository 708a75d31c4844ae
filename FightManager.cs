/*
 * A lazily created singleton that runs one fight at a time. Start builds the animation,
 * floating-text and record services, looks up the battlefield config for the message's BattleID,
 * builds the FightInstance and starts all four. Update then drives them each frame, and End stops
 * and releases them. Between Start and End the other members answer UI queries and pre-checks by
 * reading m_kFightInstance and m_kFightRecord. Most of them return null, 0, false or None while no
 * fight is running, and in playback the current round comes from the record rather than the
 * instance.
 */
using Common;
using UnityEngine;
using System;
using System.Collections.Generic;
using Protocol;

public class FightManager
{
    static FightManager m_kInstance;
    public static FightManager Instance
    {
        get
        {
            return m_kInstance ?? (m_kInstance = new FightManager());
        }
    }
    public FightInstance m_kFightInstance;
    public FightAnimation m_kFightAnimation;
    public FightFloatWord m_kFightFloatWord;
    public FightRecord m_kFightRecord;

    public void Start(MG_CG_NOTIFY_FIGHT_START kMessage)
    {

        //创建servie
        m_kFightAnimation = new FightAnimation();
        m_kFightFloatWord = new FightFloatWord();
        m_kFightRecord = new FightRecord();

        Config_BattleFields_Object kBattleFieldConfig = Config_BattleFields.Instance.Get(kMessage.BattleID);

        // On a missing config the three services stay created but never started and no
        // FightInstance is built, so Update keeps returning early while m_kFightInstance is null.
        if (kBattleFieldConfig == null)
        {
            LoggerLib.Error(string.Format("配置缺失Config_BattleFields:{0}", kMessage.BattleID));
            return;
        }

        m_kFightInstance = new FightInstance(kMessage, kBattleFieldConfig);

        //调用servie
        m_kFightAnimation.Start();
        m_kFightFloatWord.Start();
        m_kFightRecord.Start();
        // The record service registers its event listeners before the instance starts; the
        // instance is started last.
        m_kFightInstance.Start();

        LoggerLib.Core(string.Format("进入战斗{0}", kMessage.BattleID));
    }

    public void Update(float kDt, float kUnScaledt)
    {
        if (m_kFightInstance == null)
        {
            return;
        }
        //时间线 队列 动画行为管理
        
        m_kFightInstance.Update(kUnScaledt);

        // The instance and floating text get only unscaled time; the animation service alone also
        // receives the scaled kDt.
        m_kFightAnimation.Update(kDt, kUnScaledt);
        m_kFightFloatWord.Update(kUnScaledt);
    }
    public void End()
    {
        // Each service is ended and nulled only if present, so End may follow an aborted Start or
        // run twice without ending a service a second time.
        if (m_kFightAnimation != null)
        {
            m_kFightAnimation.End();
            m_kFightAnimation = null;
        }

        if (m_kFightFloatWord != null)
        {
            m_kFightFloatWord.End();
            m_kFightFloatWord = null;
        }
        
        if (m_kFightRecord != null)
        {
            m_kFightRecord.End();
            m_kFightRecord = null;
        }

        //释放队列里面一切东西
        if (m_kFightInstance != null)
        {
            m_kFightInstance.End();
            m_kFightInstance = null;

        }


    }

    /// <summary>
    /// Scans every role's skill points in m_kRoleItemDict enumeration order, skipping null points,
    /// Bench points and points without a skill item, and returns the first whose item's m_iLogicID
    /// matches. If two roles hold the same logic ID, the enumeration order decides. With no match
    /// it logs and returns false with iRoleID 0 and a null point. m_kFightInstance must be set.
    /// </summary>
    public bool TryGetSkillRolePoint(int iSkillLogicID, out long iRoleID, out FightRoleSkillPoint kFightRoleSkillPoint)
    {

        foreach (var kPair in m_kFightInstance.m_kRoleItemDict)
        {
            for (int i = 0; i < kPair.Value.m_kRoleSkillPointList.Count; i++)
            {
                FightRoleSkillPoint kRoleSkillPoint = kPair.Value.m_kRoleSkillPointList[i];
                if (kRoleSkillPoint==null)
                    continue;
                if (kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench)
                    continue;
                if (kRoleSkillPoint.m_kSkillItem == null)
                    continue;
                if (kRoleSkillPoint.m_kSkillItem.m_iLogicID == iSkillLogicID)
                {
                    iRoleID = kPair.Key;
                    kFightRoleSkillPoint = kRoleSkillPoint;
                    return true;
                }
            }
        }
        LoggerLib.Error(string.Format("找不到日志中需要记录的技能{0}", iSkillLogicID));
        iRoleID = 0;
        kFightRoleSkillPoint = null;
        return false;
    }

    #region  数据获取服务 只处理非战报数据
    /// <summary>
    /// Returns null both when no fight is running (logged) and when the ID is absent from
    /// m_kRoleItemDict (silent).
    /// </summary>
    public FightRoleItem GetFightRoleItem(long iLogicID)
    {
        if (m_kFightInstance == null)
        {
            LoggerLib.Error("未找到战斗副本");
            return null;
        }
        FightRoleItem kFightRoleItem;
        m_kFightInstance.m_kRoleItemDict.TryGetValue(iLogicID, out kFightRoleItem);
        return kFightRoleItem;
    }

    /// <summary>
    /// Only the current round (index CurrentRecordRound - 1) is consulted, the action-round record
    /// first and the match record second. If the chosen round exists but lacks the ID, the
    /// TryGetValue default is returned without logging and the other record is not tried. Only when
    /// neither round record exists is an error logged.
    /// </summary>
    public FightRecordRoleItem GetFightRoleItem_ByRecord(long iLogicID)
    {
        FightRecordRoleItem kFightRecordRoleItem;
        FightRecordRoundItem kFightRecordRoundItem = m_kFightRecord?.GetFightRecordItem();
        if (kFightRecordRoundItem != null)
        {
            kFightRecordRoundItem.m_kRoleItemDic.TryGetValue(iLogicID, out kFightRecordRoleItem);
            return kFightRecordRoleItem;
        }

        FightRecordRoundMatchItem kFightRecordRoundMatchItem = m_kFightRecord?.GetMatchRecordItem();
        if (kFightRecordRoundMatchItem != null)
        {
            kFightRecordRoundMatchItem.m_kRoleItemDic.TryGetValue(iLogicID, out kFightRecordRoleItem);
            return kFightRecordRoleItem;
        }
        if (kFightRecordRoundItem == null)
        {

            LoggerLib.Error(string.Format("未找到战报数据 iLogicID:{0}", iLogicID));
        }
        return null;
    }


    /// <summary>
    /// Stores the reported remaining time and derives elapsed time as the current state's full
    /// length minus the remainder. For example, Ready with m_iCutDown_Ready 30 and iCutDownTime 12
    /// gives m_iCostTime 18. In Action the length comes from the state cast to FightActionState, so
    /// that state must be one. Unlisted states leave m_iCostTime unchanged.
    /// </summary>
    public void SynFightStateCuteDownTime(int iCutDownTime)
    {

        m_kFightInstance.m_kFightState.m_iCountDownTime = iCutDownTime;
        switch (m_kFightInstance.m_kFightState.m_kCurrentState)
        {
            case FIGHT_STATE.Readly:
                m_kFightInstance.m_kFightState.m_iCostTime = m_kFightInstance.m_iCutDown_Ready - iCutDownTime;
                break;
            case FIGHT_STATE.Action:
                m_kFightInstance.m_kFightState.m_iCostTime = ((FightActionState)m_kFightInstance.m_kFightState).m_iMaxCutDownTime - iCutDownTime;
                break;
            case FIGHT_STATE.Summary:
                m_kFightInstance.m_kFightState.m_iCostTime = m_kFightInstance.m_iCutDown_Summary - iCutDownTime;
                break;
            case FIGHT_STATE.Finish:
                m_kFightInstance.m_kFightState.m_iCostTime = m_kFightInstance.m_iCutDown_Finish - iCutDownTime;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Computes remaining = state length - (iCurrentTick - iStateTick); for example, Summary length
    /// 10 with ticks 1005 and 1000 gives 5. The ticks must share the unit of the m_iCutDown_*
    /// lengths, and m_iCostTime is not touched here.
    /// </summary>
    public void SynFightStateCuteDownTime(long iCurrentTick, long iStateTick)
    {
        float iDelta = iCurrentTick - iStateTick;
        switch (m_kFightInstance.m_kFightState.m_kCurrentState)
        {
            case FIGHT_STATE.Readly:
                m_kFightInstance.m_kFightState.m_iCountDownTime = m_kFightInstance.m_iCutDown_Ready - iDelta;
                break;
            case FIGHT_STATE.Action:
                m_kFightInstance.m_kFightState.m_iCountDownTime = ((FightActionState)m_kFightInstance.m_kFightState).m_iMaxCutDownTime - iDelta;
                break;
            case FIGHT_STATE.Summary:
                m_kFightInstance.m_kFightState.m_iCountDownTime = m_kFightInstance.m_iCutDown_Summary - iDelta;
                break;
            case FIGHT_STATE.Finish:
                m_kFightInstance.m_kFightState.m_iCountDownTime = m_kFightInstance.m_iCutDown_Finish - iDelta;
                break;
            default:
                break;
        }
    }

    #endregion


    #region FightUI上需要关注的东西

    /// <summary>
    /// Returns the local player's role, looked up by UserManager's RoleLogicID, or null if no fight
    /// is running or that role is absent.
    /// </summary>
    public FightRoleItem FightPlayerRoleItem
    {
        get
        {
            if (m_kFightInstance == null)
            {
                LoggerLib.Error("未找到战斗副本");
                return null;
            }
            FightRoleItem kFightRoleItem;
            m_kFightInstance.m_kRoleItemDict.TryGetValue(UserManager.Instance.RoleLogicID, out kFightRoleItem);
            return kFightRoleItem;
        }
    }

    public int FightCurrentRound
    {
        get
        {
            if (m_kFightInstance == null)
            {
                LoggerLib.Error("未找到战斗副本");
                return 0;
            }

            // In playback the round comes from the record, which reads the playback state's
            // current round; otherwise it is the live m_iFightRound.
            if (GameManager.Instance.m_kGameState is GameStateFightPlayBack)
            {
                if(m_kFightRecord==null)
                {
                    LoggerLib.Error("未找到战报数据");
                    return 0;
                }
                return m_kFightRecord.CurrentRecordRound;
            }
            else
            {
                return m_kFightInstance.m_iFightRound;
            }

        }
    }
    public FIGHT_STATE FightCurrentState
    {
        get
        {
            // With no fight, None is returned silently; a fight without a state object logs first.
            if (m_kFightInstance == null)
            {
                return FIGHT_STATE.None;
            }
            if (m_kFightInstance.m_kFightState == null)
            {
                LoggerLib.Error("未找到战斗副本");
                return FIGHT_STATE.None;
            }

            return m_kFightInstance.m_kFightState.m_kCurrentState;
        }
    }
    public int FightStateActionTime
    {
        get
        {
            if (m_kFightInstance == null)
            {
                return 0;
            }
            if (m_kFightInstance.m_kFightState == null)
            {
                return 0;
            }

            // If the value is floating-point, Convert.ToInt32 rounds to nearest with ties to even,
            // so 2.5 becomes 2 and 3.5 becomes 4. Any conversion exception, such as overflow, is
            // swallowed and 0 is returned.
            try
            {
                return Convert.ToInt32(m_kFightInstance.m_kFightState.m_iCostTime);
            }
            catch
            {

            }
            return 0;
        }
    }
    public int FightCutDown
    {
        get
        {
            if (m_kFightInstance == null)
            {
                return 0;
            }
            if (m_kFightInstance.m_kFightState == null)
            {
                return 0;
            }
            // Uses the same conversion and zero fallback as FightStateActionTime, applied to the
            // remaining countdown.
            try
            {
                return Convert.ToInt32(m_kFightInstance.m_kFightState.m_iCountDownTime);
            }
            catch
            {

            }
            return 0;
        }
    }
    public List<FightRoleItem> FightRoleItemList
    {
        get
        {
            if (m_kFightInstance == null)
            {
                LoggerLib.Error("未找到战斗副本");
                return null;
            }
            // A fresh list is built on every access, so callers may change it without affecting
            // m_kRoleItemDict; order follows the dictionary's enumeration.
            List<FightRoleItem> kFigtRoleItemList = new List<FightRoleItem>();
            foreach (FightRoleItem kFightRoleItem in m_kFightInstance.m_kRoleItemDict.Values)
            {
                kFigtRoleItemList.Add(kFightRoleItem);
            }

            return kFigtRoleItemList;
        }
    }

    #region FightSkillItemManager 用于检查场操作是不是可执行
    /// <summary>
    /// These checks pass the local player's RoleLogicID to FightInstance, which makes the decision;
    /// they return false, after logging, when no fight is running.
    /// </summary>
    public bool CheckPaySkillItem(int iPos)
    {
        if (m_kFightInstance == null)
        {
            LoggerLib.Error("未找到战斗副本");
            return false;
        }
        return m_kFightInstance.CheckPaySkillItem(UserManager.Instance.RoleLogicID, iPos);
    }
    public bool CheckUpdateSkillPos(int iSourcePos, int iTargetPos)
    {
        if (m_kFightInstance == null)
        {
            LoggerLib.Error("未找到战斗副本");
            return false;
        }
        return m_kFightInstance.CheckUpdateSkillPos(UserManager.Instance.RoleLogicID, iSourcePos, iTargetPos);
    }
    public bool CheckEnhanceExp()
    {
        if (m_kFightInstance == null)
        {
            LoggerLib.Error("未找到战斗副本");
            return false;
        }
        return m_kFightInstance.CheckEnhanceExp(UserManager.Instance.RoleLogicID);
    }
    public bool CheckSellSkill(int iPos)
    {
        if (m_kFightInstance == null)
        {
            LoggerLib.Error("未找到战斗副本");
            return false;
        }
        return m_kFightInstance.CheckSellSkill(UserManager.Instance.RoleLogicID, iPos);
    }

    public bool CheckUpdateShopSkillList()
    {
        if (m_kFightInstance == null)
        {
            LoggerLib.Error("未找到战斗副本");
            return false;
        }
        return m_kFightInstance.CheckUpdateShopSkillList(UserManager.Instance.RoleLogicID);
    }
    #endregion
    public FIGHT_TYPE CheckCurrentFightType()
    {
        // Re-reads the running battle's config and casts its iType to FIGHT_TYPE, returning None
        // when the config is missing. m_kFightInstance must be set.
        Config_BattleFields_Object kBattleFieldsObject = Config_BattleFields.Instance.Get(m_kFightInstance.m_iBattleID);
        if (kBattleFieldsObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_BattleFields{0}", m_kFightInstance.m_iBattleID));
            return FIGHT_TYPE.None;
        }
        return (FIGHT_TYPE)kBattleFieldsObject.iType;

    }
    #endregion
}
