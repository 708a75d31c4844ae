/*
 * A scripted opponent whose coin and per-round gains come from the Config_FightNPC entry chosen by
 * iTargetNPC. Each shop refresh offers the cards that kShopCardList lists for the current round
 * instead of random draws. Slots the script does not fill are left empty.
 */
using System.Collections.Generic;
using Protocol;
using Google.Protobuf.Collections;
using Common;

public class FightGuideRoleItem : FightRoleItem
{
    private List<int> m_kShopCardList;

    public FightGuideRoleItem(ST_FIGHT_ROLE_INFO kInfo, int iRank, int iTargetNPC) : base(kInfo, iRank)
    {
        this.m_bIsLoaded = true;
        Config_FightNPC_Object _object = Config_FightNPC.Instance.Get(iTargetNPC);
        // On a missing config entry the error is logged and the role keeps its base values.
        // m_kShopCardList then stays null, so every refresh leaves the shop empty.
        if (_object == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_FightNPC_Object{0}", iTargetNPC));
            return;
        }
        this.m_iCharID = kInfo.BaseInfo.CharacterID;
        this.m_iCharHeadIconID = kInfo.BaseInfo.CharacterHeadIconID;
        this.m_iCharFrameID = kInfo.BaseInfo.CharacterFrameID;
        this.m_iCoin = _object.iStarCoin;
        this.m_iRoundAddExp = _object.iRoundAddExp;
        this.m_iRoundAddCoin = _object.iRoundAddCoin;
        this.m_iWinAddCoin = _object.iWinAddCoin;
        this.m_kShopCardList = _object.kShopCardList;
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

        // kShopCardList mixes round markers (below 100) with card config IDs (100 or more). The
        // cards after the marker equal to iRound are taken until the next marker or until
        // SHOP_SKILL_COUNT cards are placed. For example, [1, 101, 102, 2, 103] with iRound 1
        // offers 101 and 102.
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
                        break;
                    }

                    if (this.m_kShopCardList[i] < 100)
                    {
                        break;
                    }

                    FightPoolSkillObject _kSelectSkill;
                    kSkillPool.ForceFetchSkillItem(this.m_kShopCardList[i], out _kSelectSkill);

                    // pos indexes shop slots directly, so SHOP_SKILL_COUNT must not exceed the
                    // number of slots.
                    kSkillPoint = this.m_kShopSkillPointList[pos];
                    kSkillPoint.GenerateSkillItem(_kSelectSkill.m_iLogicID, _kSelectSkill.m_iConfigID, 0, 0);
                    pos++;
                }
            }
        }

        // Slots past the scripted cards are cleared rather than drawn at random, and a round with
        // no marker in the list leaves every slot empty.
        for (int i = pos; i < this.m_kShopSkillPointList.Count; i++)
        {
            kSkillPoint = this.m_kShopSkillPointList[i];
            kSkillPoint.ClearSkillItem();
        }

        Common.EventLib.Broadcast(FightEvent.UpdateShop, this.m_iLogicID);

        return true;
    }
}
