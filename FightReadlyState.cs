using System.Collections.Generic;
using Common;
using Protocol;

/// <summary>
/// 准备回合: pairs the living players at random for this round (the first of each pair plays at
/// home); with an odd count the last one meets a mirror of another living player. Then each player
/// takes the round's coin, exp and free shop (FightRoleItem.ExecuteReadlyState) and may buy, sell
/// and line up until the action phase.
/// </summary>
public class FightReadlyState : FightBaseState
{
    public FightReadlyState(ref FightBaseState kState, int iCountDownTime, int iRound, FightSkillPool kSkillPool
        , System.Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict) : base(ref kState, iCountDownTime)
    {
        m_kCurrentState = FIGHT_STATE.Readly;
        m_kNextState = FIGHT_STATE.Action;

        // Random-insertion shuffle of the living players, in the dictionary's order, so every
        // client with the same seed pairs them alike.
        List<FightRoleItem> kOrderList = new List<FightRoleItem>();
        foreach (FightRoleItem kRoleItem in kRoleItemDict.Values)
        {
            if (kRoleItem == null || kRoleItem.m_iLogicID == FightConfig.MIRROR_ROLE_ID || kRoleItem.m_iCurrentHP <= 0)
            {
                continue;
            }
            kOrderList.Insert(kRandom.Next(0, kOrderList.Count + 1), kRoleItem);
        }

        if (kOrderList.Count % 2 == 1)
        {
            // The last player meets the mirror of one of the others (of itself when alone).
            FightRoleItem kTargetRoleItem = kOrderList[kRandom.Next(0, System.Math.Max(1, kOrderList.Count - 1))];
            FightMirrorRoleItem kMirrorRoleItem = new FightMirrorRoleItem(MirrorRoleInfo(kTargetRoleItem), kRoleItemDict.Count, kTargetRoleItem.m_iLogicID);
            kRoleItemDict[FightConfig.MIRROR_ROLE_ID] = kMirrorRoleItem;
            kOrderList.Add(kMirrorRoleItem);
        }

        EventLib.Broadcast(FightEvent.FightRecord_PreReadyState);

        for (int i = 0; i + 1 < kOrderList.Count; i += 2)
        {
            FightRoleItem kHomeRoleItem = kOrderList[i];
            FightRoleItem kAwayRoleItem = kOrderList[i + 1];
            ExecuteReadlyState(kHomeRoleItem, kAwayRoleItem.m_iLogicID, true, iRound, kSkillPool, kRandom);
            ExecuteReadlyState(kAwayRoleItem, kHomeRoleItem.m_iLogicID, false, iRound, kSkillPool, kRandom);
        }

        foreach (FightRoleItem kRoleItem in kRoleItemDict.Values)
        {
            if (kRoleItem == null)
            {
                continue;
            }
            EventLib.Broadcast(FightEvent.FightRecord_Ready, kRoleItem);
        }

        EventLib.Broadcast(FightEvent.ReadlyState, iRound);
    }

    private static void ExecuteReadlyState(FightRoleItem kRoleItem, long iAgainstRoleID, bool bHomeFiled, int iRound, FightSkillPool kSkillPool, System.Random kRandom)
    {
        // The mirror has no shop or income: it only copies its target's board in the action phase.
        if (kRoleItem.m_iLogicID == FightConfig.MIRROR_ROLE_ID)
        {
            kRoleItem.m_bMatchDataDirty = true;
            kRoleItem.m_iAgainstRoleID = iAgainstRoleID;
            kRoleItem.m_bHomeFiled = bHomeFiled;
            kRoleItem.m_kResultState = FIGHT_RESULT_STATE.None;
            return;
        }
        kRoleItem.ExecuteReadlyState(iAgainstRoleID, bHomeFiled, iRound, kSkillPool, kRandom);
    }

    /// <summary>
    /// The mirror looks like its target, under the mirror role ID.
    /// </summary>
    private static ST_FIGHT_ROLE_INFO MirrorRoleInfo(FightRoleItem kTargetRoleItem)
    {
        ST_FIGHT_ROLE_INFO kInfo = new ST_FIGHT_ROLE_INFO();
        kInfo.BaseInfo = new ST_ROLE_BASE_INFO();
        kInfo.BaseInfo.RoleID = FightConfig.MIRROR_ROLE_ID;
        kInfo.BaseInfo.CharacterID = kTargetRoleItem.m_iCharID;
        kInfo.BaseInfo.Name = kTargetRoleItem.m_kRoleName ?? "";
        kInfo.BaseInfo.CharacterHeadIconID = kTargetRoleItem.m_iCharHeadIconID;
        kInfo.BaseInfo.CharacterFrameID = kTargetRoleItem.m_iCharFrameID;
        kInfo.BaseInfo.CharSkinID = kTargetRoleItem.m_kPlayerCharacterSkinObject != null ? kTargetRoleItem.m_kPlayerCharacterSkinObject.iID : 0;
        kInfo.MaxHP = kTargetRoleItem.m_iMaxHP;
        kInfo.WuXing = (int)kTargetRoleItem.m_kWuXing;
        kInfo.FateID = kTargetRoleItem.m_iFateID;
        kInfo.BattleFieldSkinID = kTargetRoleItem.m_iBatteFieldSkinID;
        kInfo.RoleType = FIGHT_ROLE_TYPE.FrtFighter;
        return kInfo;
    }
}
