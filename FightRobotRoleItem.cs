/*
 * An opponent that replays a recorded session. The constructor copies the fetched shop skill IDs
 * and fight messages from ST_FIGHT_ROLE_INFO, and each state method consumes messages in order up
 * to the current round. The first message of a round newer than m_iPreOpearRound triggers a free
 * shop refresh, which takes the next recorded IDs instead of drawing at random. A message whose
 * check fails stays at the head of the queue and halts processing until the next state call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Protocol;
using Google.Protobuf.Collections;
using Common;

public class FightRobotRoleItem : FightRoleItem
{
    RepeatedField<int> m_kFetchShopSkillList;

    RepeatedField<ST_FIGHT_MESSAGE_ITEM> m_kFightMessageList;

    /// <summary>
    /// The last round for which a free shop refresh was triggered from the queue; it is 0 until the
    /// first message is handled.
    /// </summary>
    int m_iPreOpearRound;

    public FightRobotRoleItem(ST_FIGHT_ROLE_INFO kInfo, int iRank) : base(kInfo, iRank)
    {
        this.m_bIsLoaded = true;

        this.m_kFetchShopSkillList = new RepeatedField<int>();
        this.m_kFetchShopSkillList.Add(kInfo.FetchShopSkillList);

        this.m_kFightMessageList = new RepeatedField<ST_FIGHT_MESSAGE_ITEM>();
        this.m_kFightMessageList.Add(kInfo.FightMessageList);

        this.m_iPreOpearRound = 0;
    }

    /// <summary>
    /// kMessage must be the head of m_kFightMessageList, since success removes index 0. The method
    /// returns false and leaves the message queued when a check fails; otherwise it removes the
    /// message and returns true so the caller's loop advances. Message types not listed are removed
    /// without effect.
    /// </summary>
    bool ExecuteRoleFightMessage(ST_FIGHT_MESSAGE_ITEM kMessage, FightSkillPool kSkillPool, System.Random kRandom)
    {
        switch (kMessage.MessageType)
        {
            case FIGHT_MESSAGE_TYPE.FmtUpdateShopList:
                {
                    if (!this.CheckUpdateShopSkillList())
                    {
                        return false;
                    }

                    // This refresh is paid with UPDATE_SHOP_COST, so the lock flag does not block
                    // it.
                    this.ExecuteUpdateShopList(kSkillPool, kRandom, FightConfig.UPDATE_SHOP_COST, kMessage.Round);
                }
                break;
            case FIGHT_MESSAGE_TYPE.FmtEnhanceRoleExp:
                {
                    if (this.m_iLevel >= FightConfig.ROLE_MAX_LEVEL)
                    {
                        // At max level an exp purchase is dropped rather than retried, so it
                        // cannot hold up later messages.
                        this.m_kFightMessageList.RemoveAt(0);
                        return true;
                    }
                    if (this.m_iCoin < FightConfig.ENHANCE_EXP_COST)
                    {
                        return false;
                    }

                    this.ExecuteEnhanceExp(FightConfig.ENHANCE_EXP_VALUE, FightConfig.ENHANCE_EXP_COST);
                }
                break;
            case FIGHT_MESSAGE_TYPE.FmtPaySkillItem:
                {
                    MG_CG_NOTIFY_PAY_SKILL_ITEM kMessageData = MG_CG_NOTIFY_PAY_SKILL_ITEM.Parser.ParseFrom(kMessage.FightMessage);
                    if (!this.CheckPaySkillItem(kMessageData.TargetPos, FIGHT_STATE.Readly, true))
                    {
                        return false;
                    }

                    this.ExecutePaySkillItem(kMessageData.TargetPos, FIGHT_STATE.Readly);
                }
                break;
            case FIGHT_MESSAGE_TYPE.FmtUpdateSkillPos:
                {
                    MG_CG_NOTIFY_UPDATE_SKILL_POS kMessageData = MG_CG_NOTIFY_UPDATE_SKILL_POS.Parser.ParseFrom(kMessage.FightMessage);
                    this.ExecuteUpdateSkillPos(kMessageData.SourcePos, kMessageData.TargetPos);
                }
                break;
            case FIGHT_MESSAGE_TYPE.FmtSellSkill:
                {
                    MG_CG_NOTIFY_SELL_SKILL kMessageData = MG_CG_NOTIFY_SELL_SKILL.Parser.ParseFrom(kMessage.FightMessage);
                    this.ExecuteSellSkill(kMessageData.TargetPos, kSkillPool);
                }
                break;
            case FIGHT_MESSAGE_TYPE.FmtSwitchLockShop:
                {
                    MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessageData = MG_CG_NOTIFY_SWITCH_LOCK_SHOP.Parser.ParseFrom(kMessage.FightMessage);
                    // Sets the flag that the next free refresh checks and then clears.
                    this.m_bLockRefresh = kMessageData.IsSwitchOn;
                }
                break;
            case FIGHT_MESSAGE_TYPE.FmtSwitchWuxing:
                {
                    MG_CG_NOTIFY_SWITCH_WUXING kMessageData = MG_CG_NOTIFY_SWITCH_WUXING.Parser.ParseFrom(kMessage.FightMessage);
                    this.m_kWuXing = (WuXingType)kMessageData.WuXing;
                }
                break;
        }

        this.m_kFightMessageList.RemoveAt(0);

        return true;
    }

    public override void ExecuteReadlyState(long iAgainstRoleID, bool bHomeFiled, int iRound, FightSkillPool kSkillPool, System.Random kRandom)
    {
        // From round 2 on, the round's coin and exp are granted first, with the exp costing 0
        // coin. Base ExecuteReadlyState is not called; the fields below are set directly instead.
        if (iRound != 1)
        {
            this.ExecuteGatherCoin();
            
            this.ExecuteEnhanceExp(this.m_iRoundAddExp, 0);
        }

        // If a refresh was already triggered for this round or a later one, the lock is cleared.
        if (this.m_iPreOpearRound >= iRound)
        {
            this.m_bLockRefresh = false;
        }
        this.m_bMatchDataDirty = true;

        this.m_iAgainstRoleID = iAgainstRoleID;
        this.m_bHomeFiled = bHomeFiled;
        this.m_kResultState = FIGHT_RESULT_STATE.None;
        // For example, take queued rounds 2, 2, 3 with iRound 2 and m_iPreOpearRound 1. The first
        // message triggers a free refresh and sets m_iPreOpearRound to 2. Both round-2 messages
        // run if their checks pass, and the round-3 message waits.
        while (this.m_kFightMessageList.Count > 0)
        {
            ST_FIGHT_MESSAGE_ITEM kMessage = this.m_kFightMessageList[0];
            if (kMessage.Round > iRound)
            {
                return;
            }
            
            if (kMessage.Round > this.m_iPreOpearRound)
            {
                ExecuteUpdateShopList(kSkillPool, kRandom, 0, kMessage.Round);
                this.m_iPreOpearRound = kMessage.Round;
            }

            // Messages for other fight states stay queued for ExecuteActionState or
            // ExecuteSummaryState, which do not filter by state.
            if (kMessage.FightState != (int)FIGHT_STATE.Readly)
            {
                return;
            }

            if (!this.ExecuteRoleFightMessage(kMessage, kSkillPool, kRandom))
            {
                return;
            }
        }

        return;
    }

    public override void ExecuteActionState(int iRound, FightSkillPool kSkillPool, System.Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        base.ExecuteActionState(iRound, kSkillPool, kRandom, kRoleItemDict);

        // Runs after the base action logic and handles any message up to iRound, whatever its
        // state.
        while (this.m_kFightMessageList.Count > 0)
        {
            ST_FIGHT_MESSAGE_ITEM kMessage = this.m_kFightMessageList[0];
            if (kMessage.Round > iRound)
            {
                return;
            }

            if (kMessage.Round > this.m_iPreOpearRound)
            {
                ExecuteUpdateShopList(kSkillPool, kRandom, 0, kMessage.Round);
                this.m_iPreOpearRound = kMessage.Round;
            }

            if(!this.ExecuteRoleFightMessage(kMessage, kSkillPool, kRandom))
            {
                return;
            }
        }
    }

    public override void ExecuteSummaryState(int iRound, FightSkillPool kSkillPool, System.Random kRandom)
    {
        base.ExecuteSummaryState(iRound, kSkillPool, kRandom);

        // The same queue walk as the action state, run after the base summary logic.
        while (this.m_kFightMessageList.Count > 0)
        {
            ST_FIGHT_MESSAGE_ITEM kMessage = this.m_kFightMessageList[0];
            if (kMessage.Round > iRound)
            {
                return;
            }

            if (kMessage.Round > this.m_iPreOpearRound)
            {
                ExecuteUpdateShopList(kSkillPool, kRandom, 0, kMessage.Round);
                this.m_iPreOpearRound = kMessage.Round;
            }

            if (!this.ExecuteRoleFightMessage(kMessage, kSkillPool, kRandom))
            {
                return;
            }
        }
    }

    public override bool ExecuteUpdateShopList(FightSkillPool kSkillPool, System.Random kRandom, int iCost, int iRound)
    {
        this.m_iCoin -= iCost;

        // A free refresh while locked keeps the current shop and only clears the lock; a paid one
        // has already deducted its cost.
        if (this.m_bLockRefresh && iCost == 0)
        {
            this.m_bLockRefresh = false;
            return false;
        }
        this.m_bLockRefresh = false;

        FightShopSkillPoint kSkillPoint;
        for (int i = 0; i < this.m_kShopSkillPointList.Count; i++)
        {
            kSkillPoint = this.m_kShopSkillPointList[i];
            if (kSkillPoint.m_kSkillItem != null)
            {
                kSkillPool.RecycleSkillItem(kSkillPoint.m_kSkillItem.m_iConfigID, 1);
                kSkillPoint.ClearSkillItem();
            }
        }

        // Slots are filled from the recorded IDs in order, and once the list runs out the
        // remaining slots stay empty. For example, with 2 IDs left only the first two slots get a
        // skill.
        for (int i = 0; i < this.m_kShopSkillPointList.Count; i++)
        {
            if (this.m_kFetchShopSkillList.Count == 0)
            {
                break;
            }

            FightPoolSkillObject _kSelectSkill;
            kSkillPool.ForceFetchSkillItem(this.m_kFetchShopSkillList[0], out _kSelectSkill);
            this.m_kFetchShopSkillList.RemoveAt(0);

            kSkillPoint = this.m_kShopSkillPointList[i];
            ST_ROLE_SKILL_ITEM kMaxPropSkillItem;
            // Stage and level come from m_kMaxPropSkillItemDict for that config ID, or 0 and 0
            // when it has none.
            if (!this.m_kMaxPropSkillItemDict.TryGetValue(_kSelectSkill.m_iConfigID, out kMaxPropSkillItem))
            {
                kMaxPropSkillItem = new ST_ROLE_SKILL_ITEM();
                kMaxPropSkillItem.ConfigID = _kSelectSkill.m_iConfigID;
                kMaxPropSkillItem.Level = 0;
                kMaxPropSkillItem.Stage = 0;
            }

            kSkillPoint.GenerateSkillItem(_kSelectSkill.m_iLogicID, _kSelectSkill.m_iConfigID, kMaxPropSkillItem.Stage, kMaxPropSkillItem.Level);
        }

        // Empty slots share key 0 and count 0, so only repeated real skills raise
        // m_iMaxSameShopSkillCount, which never decreases.
        int count = (from x in this.m_kShopSkillPointList
                     group x by (x.m_kSkillItem?.m_iConfigID ?? 0) into x
                     select (x.Key != 0) ? x.Count() : 0).Max();
        this.m_iMaxSameShopSkillCount = System.Math.Max(this.m_iMaxSameShopSkillCount, count);

        Common.EventLib.Broadcast(FightEvent.UpdateShop, this.m_iLogicID);

        return true;
    }
}
