/*
 * A role whose shop refresh records each offered skill config ID in m_kFetchShopSkillList, and
 * whose fight messages are appended to m_kFightMessageList through CacheMessageList. These are the
 * same list types that FightRobotRoleItem reads from ST_FIGHT_ROLE_INFO and replays. A refresh
 * returns the current shop items to the pool, then fills every slot. Queued gift skills are taken
 * first and random pool draws after.
 */
using System.Linq;
using Protocol;
using Google.Protobuf.Collections;
using Common;

public class FightCacheRoleItem : FightRoleItem
{
    public RepeatedField<int> m_kFetchShopSkillList;

    public RepeatedField<ST_FIGHT_MESSAGE_ITEM> m_kFightMessageList;

    public FightCacheRoleItem(ST_FIGHT_ROLE_INFO kInfo, int iRank) : base(kInfo, iRank)
    {
        // Starts unloaded, unlike the NPC, guide and robot roles, which set this flag to true.
        this.m_bIsLoaded = false;

        this.m_kFetchShopSkillList = new RepeatedField<int>();
        this.m_kFightMessageList = new RepeatedField<ST_FIGHT_MESSAGE_ITEM>();
    }

    public override void CacheMessageList(ST_FIGHT_MESSAGE_ITEM kMessage)
    {
        this.m_kFightMessageList.Add(kMessage);
    }

    public override bool ExecuteUpdateShopList(FightSkillPool kSkillPool, System.Random kRandom, int iCost, int iRound)
    {
        // The cost is deducted before the lock check, so a paid refresh always spends coin. Only a
        // free refresh (iCost 0) is blocked by the lock; it clears the lock and returns false with
        // the shop unchanged.
        this.m_iCoin -= iCost;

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

        for (int i = 0; i < this.m_kShopSkillPointList.Count; i++)
        {
            FightPoolSkillObject _kSelectSkill;
            if (this.m_kShopGiftSkillList != null && this.m_kShopGiftSkillList.Count > 0)
            {
                kSkillPool.ForceFetchSkillItem(this.m_kShopGiftSkillList[0], out _kSelectSkill);
                this.m_kShopGiftSkillList.RemoveAt(0);
            }
            else
            {
                kSkillPool.FetchSkillItem(this.m_iLevel, kRandom, out _kSelectSkill);
            }

            kSkillPoint = this.m_kShopSkillPointList[i];
            ST_ROLE_SKILL_ITEM kMaxPropSkillItem;
            // Stage and level come from m_kMaxPropSkillItemDict for that config ID, or 0 and 0
            // when the dictionary has no entry.
            if (!this.m_kMaxPropSkillItemDict.TryGetValue(_kSelectSkill.m_iConfigID, out kMaxPropSkillItem))
            {
                kMaxPropSkillItem = new ST_ROLE_SKILL_ITEM();
                kMaxPropSkillItem.ConfigID = _kSelectSkill.m_iConfigID;
                kMaxPropSkillItem.Level = 0;
                kMaxPropSkillItem.Stage = 0;
            }

            kSkillPoint.GenerateSkillItem(_kSelectSkill.m_iLogicID, _kSelectSkill.m_iConfigID, kMaxPropSkillItem.Stage, kMaxPropSkillItem.Level);
            this.m_kFetchShopSkillList.Add(_kSelectSkill.m_iConfigID);
        }

        // Empty slots group under key 0 and count as 0, so only repeated real skills matter. For
        // example, slots 5, 5, 7 and one empty give 2. Max needs at least one slot in the list.
        int count = (from x in this.m_kShopSkillPointList
                     group x by (x.m_kSkillItem?.m_iConfigID ?? 0) into x
                     select (x.Key != 0) ? x.Count() : 0).Max();
        this.m_iMaxSameShopSkillCount = System.Math.Max(this.m_iMaxSameShopSkillCount, count);

        Common.EventLib.Broadcast(FightEvent.UpdateShop, this.m_iLogicID);

        return true;
    }
}
