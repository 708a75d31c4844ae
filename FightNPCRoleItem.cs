/*
 * An NPC opponent driven by its Config_FightNPC entry, which is looked up by role ID. In the ready
 * state it buys shop items automatically, limited to the configured lock cards when that list
 * exists. It then moves bench skills into empty non-bench slots until the lineup is full. Its shop
 * refresh offers the scripted cards for the current round and fills the remaining slots with
 * random draws at its level. When it loses, it appends its configured gift cards to the other
 * role's gift queue, which FightCacheRoleItem's refresh offers before random draws.
 */
using System.Linq;
using System.Collections.Generic;
using Protocol;
using Google.Protobuf.Collections;
using Common;

public class FightNPCRoleItem : FightRoleItem
{
    private List<int> m_kGiveGiftSkillList;

    private List<int> m_kLockCardList;
    private List<int> m_kShopCardList;

    public FightNPCRoleItem(ST_FIGHT_ROLE_INFO kInfo, int iRank) : base(kInfo, iRank)
    {
        this.m_bIsLoaded = true;
        // RoleID is converted to int to index the config. A missing entry is logged and leaves the
        // lock, shop and gift lists null. In that case every shop item is a purchase candidate in
        // the ready state and every refresh draws at random.
        Config_FightNPC_Object _object = Config_FightNPC.Instance.Get(System.Convert.ToInt32(kInfo.BaseInfo.RoleID));
        if (_object == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_FightNPC_Object{0}", kInfo.BaseInfo.RoleID));
            return;
        }
        this.m_iCharID = kInfo.BaseInfo.CharacterID;
        this.m_iCharHeadIconID = kInfo.BaseInfo.CharacterHeadIconID;
        this.m_iCharFrameID = kInfo.BaseInfo.CharacterFrameID;
        this.m_kLockCardList = _object.kLockCardList;
        this.m_iCoin = _object.iStarCoin;
        this.m_iRoundAddExp = _object.iRoundAddExp;
        this.m_iRoundAddCoin = _object.iRoundAddCoin;
        this.m_iWinAddCoin = _object.iWinAddCoin;
        this.m_kGiveGiftSkillList = _object.kWinGiveCardID;
        this.m_kShopCardList = _object.kShopCardList;
        this.m_iFateID = _object.iFate;
    }

    public override void ExecuteReadlyState(long iAgainstRoleID, bool bHomeFiled, int iRound, FightSkillPool kSkillPool, System.Random kRandom)
    {
        base.ExecuteReadlyState(iAgainstRoleID, bHomeFiled, iRound, kSkillPool, kRandom);
        

        FightShopSkillPoint kSkillPoint;
        for (int i = 0; i < this.m_kShopSkillPointList.Count; i++)
        {
            kSkillPoint = this.m_kShopSkillPointList[i];
            if (kSkillPoint == null || kSkillPoint.m_kSkillItem == null)
            {
                continue;
            }

            // With no lock list every shop item is a purchase candidate; with one, only items
            // whose config ID appears in it are.
            if (this.m_kLockCardList != null)
            {
                bool bIsLoackCard = false;
                for (int j = 0; j < this.m_kLockCardList.Count; j++)
                {
                    if (kSkillPoint.m_kSkillItem.m_iConfigID == this.m_kLockCardList[j])
                    {
                        bIsLoackCard = true;
                        break;
                    }
                }

                if (!bIsLoackCard)
                {
                    continue;
                }
            }

            // Each purchase still has to pass CheckPaySkillItem, so items it rejects stay in the
            // shop.
            if (CheckPaySkillItem(i, FIGHT_STATE.Readly, false))
            {
                ExecutePaySkillItem(i, FIGHT_STATE.Readly);
            }
        }

        // Nothing is moved once the lineup is full. Otherwise the loop collects occupied bench
        // slots and empty non-bench slots.
        if (m_iCurrentLineUpCount >= m_iMaxLineUpCount)
        {
            return;
        }

        List<int> kGroudPosList = new List<int>();
        List<int> kBenchPosList = new List<int>();
        FightRoleSkillPoint kRoleSkillPoint;
        for (int i = 0; i < this.m_kRoleSkillPointList.Count; i++)
        {
            kRoleSkillPoint = this.m_kRoleSkillPointList[i];
            if (kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench && kRoleSkillPoint.m_kSkillItem != null)
            {
                kBenchPosList.Add(i);
            }

            if (kRoleSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench && kRoleSkillPoint.m_kSkillItem == null)
            {
                kGroudPosList.Add(i);
            }
        }

        if (kBenchPosList.Count <= 0)
        {
            return;
        }

        // Each bench skill tries the first free slot, and a successful move uses that slot up. For
        // example, with bench [6, 7] and free [2]: if 6 moves to 2 the free list empties and 7
        // stays on the bench. If that move is refused, 7 tries slot 2 instead.
        for (int i = 0; i < kBenchPosList.Count; i++)
        {
            if(kGroudPosList.Count <= 0)
            {
                return;
            }

            if (CheckUpdateSkillPos(kBenchPosList[i], kGroudPosList[0], FIGHT_STATE.Readly))
            {
                ExecuteUpdateSkillPos(kBenchPosList[i], kGroudPosList[0]);
                kGroudPosList.RemoveAt(0);
            }
        }
    }

    public override bool ExecuteUpdateShopList(FightSkillPool kSkillPool, System.Random kRandom, int iCost, int iRound)
    {
        this.m_iCoin -= iCost;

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

        // The same round-marker scheme as the guide role applies. After the entry equal to iRound,
        // IDs of 100 or more are forced from the pool until a value below 100 appears or
        // SHOP_SKILL_COUNT cards are placed.
        int pos = 0;
        if (this.m_kShopCardList != null && this.m_kShopCardList.Count > 0)
        {
            int iIndex = -1;
            for (int i = 0; i < this.m_kShopCardList.Count; i++)
            {
                if (this.m_kShopCardList[i] == iRound)
                {
                    iIndex = i + 1;
                    break;
                }
            }

            if(iIndex >= 0)
            {
                for (int i = iIndex; i < this.m_kShopCardList.Count; i++)
                {
                    if (pos >= FightConfig.SHOP_SKILL_COUNT)
                    {
                        return true;
                    }

                    if (this.m_kShopCardList[i] < 100)
                    {
                        break;
                    }

                    FightPoolSkillObject _kSelectSkill;
                    kSkillPool.ForceFetchSkillItem(this.m_kShopCardList[i], out _kSelectSkill);

                    kSkillPoint = this.m_kShopSkillPointList[pos];
                    kSkillPoint.GenerateSkillItem(_kSelectSkill.m_iLogicID, _kSelectSkill.m_iConfigID, 0, 0);
                    pos++;
                }
            }
        }

        // When the script filled the shop the method returns at once. Otherwise each remaining
        // slot gets a random draw for the role's level, always at stage 0 and level 0. Neither
        // return path broadcasts UpdateShop, and the lock flag is not consulted.
        if(pos >= FightConfig.SHOP_SKILL_COUNT)
        {
            return true;
        }

        for (int i = pos; i < this.m_kShopSkillPointList.Count; i++)
        {
            FightPoolSkillObject _kSelectSkill;
            kSkillPool.FetchSkillItem(m_iLevel, kRandom, out _kSelectSkill);

            kSkillPoint = this.m_kShopSkillPointList[i];
            kSkillPoint.GenerateSkillItem(_kSelectSkill.m_iLogicID, _kSelectSkill.m_iConfigID, 0, 0);
        }

        return true;
    }

    public override void AgainstLose(float iCostHP, FightRoleItem kRoleItem, int iRound)
    {
        base.AgainstLose(iCostHP, kRoleItem, iRound);

        // Gift IDs are appended to the other role's m_kShopGiftSkillList, so several losses queue
        // several copies.
        if (this.m_kGiveGiftSkillList != null && this.m_kGiveGiftSkillList.Count > 0)
        {
            for (int i = 0; i < this.m_kGiveGiftSkillList.Count; i++)
            {
                kRoleItem.m_kShopGiftSkillList.Add(this.m_kGiveGiftSkillList[i]);
            }
        }
    }
}
