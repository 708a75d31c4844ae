/*
 * Simulates one duel between two roles tick by tick and turns its outcome into result states,
 * penalties and rank changes. The constructor builds both sides' action state, sets the countdown
 * budget, broadcasts start records and validates fates. Each Update call collects both sides' live
 * skills into one shared list, sorts it by speed and runs start, action and end passes. The duel
 * settles either when a dantian skill falls or on the call after the tick limit, and that settling
 * sets m_bCalculateEnd. ExecuteFinishState then broadcasts end records, and the remaining methods
 * compare HP and line-up counts against leader values passed in.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One left-versus-right duel, advanced one tick per Update until m_bCalculateEnd is set.
/// </summary>
public class FightAgainstItem {

    protected FightRoleItem m_kLeftRoleItem;

    protected FightRoleItem m_kRightRoleItem;

    /// <summary>
    /// Shared action list for the current tick: both sides append to it, it is sorted and run, then
    /// it is cleared at the end of each full Update.
    /// </summary>
    protected List<FightAgainstSkillItem> m_kRoleAgainstSkillItemList;

    /// <summary>
    /// Counts completed ticks; the first tick is numbered 1 because the increment comes before any
    /// work.
    /// </summary>
    protected int m_iCurrentTick;

    /// <summary>
    /// Starts at the int default of 0, so the Math.Max in the constructor simply yields the
    /// computed budget; nothing in this class reads it afterwards.
    /// </summary>
    public int m_iMaxCutDownTime;

    /// <summary>
    /// Set only by CalculationAgainstResult; the constructor clears it.
    /// </summary>
    public bool m_bCalculateEnd;

    public FightAgainstItem(FightRoleItem kLeftRoleItem, FightRoleItem kRightRoleItem, int iRound, FightSkillPool kSkillPool, System.Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict) {
        m_kLeftRoleItem = kLeftRoleItem;

        m_kRightRoleItem = kRightRoleItem;

        // Action state must be built before line-up counts are read below.
        kLeftRoleItem.ExecuteActionState(iRound, kSkillPool, kRandom, kRoleItemDict);
        kRightRoleItem.ExecuteActionState(iRound, kSkillPool, kRandom, kRoleItemDict);

        int allLineUpCount = kLeftRoleItem.LineUpRoleSkillItemList.Count + kRightRoleItem.LineUpRoleSkillItemList.Count;

        // Countdown budget is 2700 per lined-up skill plus 12000; for 3 and 4 skills that is 7 *
        // 2700 + 12000 = 30900.
        m_iMaxCutDownTime = Math.Max(m_iMaxCutDownTime, allLineUpCount * 2700 + 12000);

        // Each side gets its own start record, with itself first and its opponent second.
        Common.EventLib.Broadcast(FightEvent.FightRecord_ActionStart, kLeftRoleItem, kRightRoleItem);
        Common.EventLib.Broadcast(FightEvent.FightRecord_ActionStart, kRightRoleItem, kLeftRoleItem);

        // Each side validates with itself first and its opponent second. Both calls draw from the
        // same kRandom, left before right, so swapping them changes the random sequence.
        kLeftRoleItem.ValidFates(kLeftRoleItem, kRightRoleItem, kRandom);
        kRightRoleItem.ValidFates(kRightRoleItem, kLeftRoleItem, kRandom);

        m_bCalculateEnd = false;

        m_iCurrentTick = 0;

        // One list is created per duel and reused on every tick.
        m_kRoleAgainstSkillItemList = new List<FightAgainstSkillItem>();
    }

    /// <summary>
    /// Runs a single tick. With a limit of N, calls 1 to N run ticks 1 to N, and call N+1 only
    /// settles the result without running a tick.
    /// </summary>
    public void Update(int iRound, System.Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict) {
        // Hitting MAX_TICK settles the duel by survival values instead of a knockout.
        if (m_iCurrentTick >= FightConfig.MAX_TICK) {
            CalculationAgainstResult(iRound, kRoleItemDict);
            return;
        }

        m_iCurrentTick++;

        // Both calls use the same helper with the roles swapped, so both sides contribute entries
        // to the one list.
        FightHelper.CalculationLiveSkillList(m_kLeftRoleItem, m_kRightRoleItem, m_kRoleAgainstSkillItemList);

        FightHelper.CalculationLiveSkillList(m_kRightRoleItem, m_kLeftRoleItem, m_kRoleAgainstSkillItemList);

        // Faster ReleaseSpeed acts first; the sort is descending.
        m_kRoleAgainstSkillItemList.Sort((item1, item2) => {
            // List.Sort is not stable, so entries with equal ReleaseSpeed have no guaranteed
            // left-before-right order.
            return item2.m_kAcitonRoleSkillPoint.m_kSkillItem.ReleaseSpeed.CompareTo(item1.m_kAcitonRoleSkillPoint.m_kSkillItem.ReleaseSpeed);
        });

        Common.EventLib.Broadcast(FightEvent.FightRecord_NextTick, m_iCurrentTick, m_kLeftRoleItem.m_iLogicID, m_kRightRoleItem.m_iLogicID);

        // Every entry finishes TickStart before any entry acts.
        for (int i = 0; i < m_kRoleAgainstSkillItemList.Count; i++) {
            m_kRoleAgainstSkillItemList[i].TickStart(kRandom, m_iCurrentTick);
        }

        // A side whose dantian skill has fallen ends the duel immediately, before any later,
        // slower action this tick.
        for (int i = 0; i < m_kRoleAgainstSkillItemList.Count; i++) {
            var item = m_kRoleAgainstSkillItemList[i];

            // Survival is checked before each entry acts, so a dantian skill lost to a faster
            // action earlier in this tick takes effect here. The attacker is checked first, so if
            // both have fallen, the attacker loses.
            if (!item.m_kAttackRoleItem.IsDanTainSkillSurvival) {
                item.m_kAttackRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;
                item.m_kDefenseRoleItem.ResultState = FIGHT_RESULT_STATE.Win;
                CalculationAgainstResult(iRound, kRoleItemDict); ;
                return;
            }

            if (!item.m_kDefenseRoleItem.IsDanTainSkillSurvival) {
                item.m_kAttackRoleItem.ResultState = FIGHT_RESULT_STATE.Win;
                item.m_kDefenseRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;
                CalculationAgainstResult(iRound, kRoleItemDict);
                return;
            }

            item.TickAction(kRandom, m_iCurrentTick);
        }

        // TickEnd is reached only when no dantian skill fell during the action pass.
        for (int i = 0; i < m_kRoleAgainstSkillItemList.Count; i++) {
            m_kRoleAgainstSkillItemList[i].TickEnd(kRandom, m_iCurrentTick);
        }

        // The action list is rebuilt from live skills every tick.
        m_kRoleAgainstSkillItemList.Clear();
    }

    /// <summary>
    /// Tie-break order: explicit win, higher survival value, higher summed zhoutian and dantian HP,
    /// higher dantian HP, then a draw where both sides take a penalty of 1.
    /// </summary>
    protected virtual void CalculationAgainstResult(int iRound, Dictionary<long, FightRoleItem> kRoleItemDict) {
        // Set first so the duel counts as ended whichever branch below runs.
        m_bCalculateEnd = true;

        m_kLeftRoleItem.AgainstEnd();

        m_kRightRoleItem.AgainstEnd();

        // An explicit Win, set by the early exit in Update, charges the loser the winner's whole
        // survival value rather than the gap between the two.
        if (m_kLeftRoleItem.ResultState == FIGHT_RESULT_STATE.Win) {
            m_kRightRoleItem.AgainstLose(m_kLeftRoleItem.m_iSurvivalValue, m_kLeftRoleItem, iRound);
        } else //如果是对抗赢取的惩罚值判断  左手赢 右手赢
              if (m_kRightRoleItem.ResultState == FIGHT_RESULT_STATE.Win) {
            m_kLeftRoleItem.AgainstLose(m_kRightRoleItem.m_iSurvivalValue, m_kRightRoleItem, iRound);
        } else if (m_kLeftRoleItem.m_iSurvivalValue > m_kRightRoleItem.m_iSurvivalValue) //左手 生存数值高
          {
            m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Win;

            m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;

            // The loser pays the margin: for example, 80 against 50 charges the right side 30.
            m_kRightRoleItem.AgainstLose(m_kLeftRoleItem.m_iSurvivalValue - m_kRightRoleItem.m_iSurvivalValue, m_kLeftRoleItem, iRound);
        } else if (m_kRightRoleItem.m_iSurvivalValue > m_kLeftRoleItem.m_iSurvivalValue) //右手 生存数值高
          {
            m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;

            m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Win;

            m_kLeftRoleItem.AgainstLose(m_kRightRoleItem.m_iSurvivalValue - m_kLeftRoleItem.m_iSurvivalValue, m_kRightRoleItem, iRound);
        } else {
            // The sums include dantian HP and are kept as float. For example, left 10+20+30 and
            // right 20+20+20 both give 60, so the tie falls through to dantian HP, where 30 beats
            // 20 and left wins.
            float iLeftZhoutianSum = m_kLeftRoleItem.m_iDaZhoutianHP + m_kLeftRoleItem.m_iXiaoZhoutianHP + m_kLeftRoleItem.m_iDantianHP;

            float iRightZhoutianSum = m_kRightRoleItem.m_iDaZhoutianHP + m_kRightRoleItem.m_iXiaoZhoutianHP + m_kRightRoleItem.m_iDantianHP;

            if (iLeftZhoutianSum > iRightZhoutianSum)
              {
                m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Win;

                m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;

                m_kRightRoleItem.AgainstLose(1, m_kLeftRoleItem, iRound);
            } else if (iLeftZhoutianSum < iRightZhoutianSum)
              {
                m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;

                m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Win;

                m_kLeftRoleItem.AgainstLose(1, m_kRightRoleItem, iRound);
            } else if (m_kLeftRoleItem.m_iDantianHP > m_kRightRoleItem.m_iDantianHP)
              {
                m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Win;

                m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;

                m_kRightRoleItem.AgainstLose(1, m_kLeftRoleItem, iRound);
            } else if (m_kLeftRoleItem.m_iDantianHP < m_kRightRoleItem.m_iDantianHP)
              {
                m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;

                m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Win;

                m_kLeftRoleItem.AgainstLose(1, m_kRightRoleItem, iRound);
            } else {
                // A full tie charges each side a penalty of 1 against the other.
                m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Draw;

                m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Draw;

                m_kLeftRoleItem.AgainstLose(1, m_kRightRoleItem, iRound);

                m_kRightRoleItem.AgainstLose(1, m_kLeftRoleItem, iRound);
            }
        }

        // When a non-mirror role falls without early exit, every surviving role's rank drops by
        // one.
        if ((m_kLeftRoleItem.m_iCurrentHP <= 0 && m_kLeftRoleItem.m_iLogicID != FightConfig.MIRROR_ROLE_ID) ||
            (m_kRightRoleItem.m_iCurrentHP <= 0 && m_kRightRoleItem.m_iLogicID != FightConfig.MIRROR_ROLE_ID)) {
            //没有提前退出
            if (!m_kLeftRoleItem.m_bIsEarlyExit && !m_kRightRoleItem.m_bIsEarlyExit) {
                // The two duelists are also in this walk when they are still alive, so a surviving
                // side has its own m_iRank decremented as well.
                foreach (var item in kRoleItemDict.Values) {
                    // Null entries and roles at or below 0 HP keep their rank unchanged.
                    if (item == null || item.m_iCurrentHP <= 0) {
                        continue;
                    }

                    item.m_iRank--;
                }
            }
        }
    }

    //执行结束状态
    public void ExecuteFinishState() {
        // Finish state runs left then right, and the end records follow in the same order.
        m_kLeftRoleItem.ExecuteFinishState();

        m_kRightRoleItem.ExecuteFinishState();

        Common.EventLib.Broadcast(FightEvent.FightRecord_ActionEnd, m_kLeftRoleItem);

        Common.EventLib.Broadcast(FightEvent.FightRecord_ActionEnd, m_kRightRoleItem);
    }

    /// <summary>
    /// Returns the higher of the two current HP values, as a candidate leading HP.
    /// </summary>
    public float GetCurrentFirstHp() {
        return Math.Max(m_kLeftRoleItem.m_iCurrentHP, m_kRightRoleItem.m_iCurrentHP);
    }

    /// <summary>
    /// For example, a leading HP of 100 and a role HP of 60 give a gap of 40, which is kept only if
    /// it exceeds the stored value. A role above the passed lead yields a negative gap, which Max
    /// drops whenever the stored value is at least that large.
    /// </summary>
    public void UpdateCurrentFirstFallHp(float iCurrentFirstHp) {

        // Stores the largest gap seen between the leading HP and this role's HP.
        m_kLeftRoleItem.m_iCurrentFirstFallHp = Math.Max(m_kLeftRoleItem.m_iCurrentFirstFallHp, iCurrentFirstHp - m_kLeftRoleItem.m_iCurrentHP);

        m_kRightRoleItem.m_iCurrentFirstFallHp = Math.Max(m_kRightRoleItem.m_iCurrentFirstFallHp, iCurrentFirstHp - m_kRightRoleItem.m_iCurrentHP);
    }

    /// <summary>
    /// Returns the higher of the two current line-up counts.
    /// </summary>
    public int GetCurrentFirstLineUpCount() {
        return Math.Max(m_kLeftRoleItem.m_iCurrentLineUpCount, m_kRightRoleItem.m_iCurrentLineUpCount);
    }

    /// <summary>
    /// Same pattern as the HP gap: a lead of 5 with a role count of 3 records 2 if that is larger
    /// than the stored value.
    /// </summary>
    public void UpdatetCurrentFirsLineUpCount(int iCurrentFirsLineUpCount) {
        m_kLeftRoleItem.m_iCurrentFirstFallSkillCount = Math.Max(m_kLeftRoleItem.m_iCurrentFirstFallSkillCount, iCurrentFirsLineUpCount - m_kLeftRoleItem.m_iCurrentLineUpCount);

        m_kRightRoleItem.m_iCurrentFirstFallSkillCount = Math.Max(m_kRightRoleItem.m_iCurrentFirstFallSkillCount, iCurrentFirsLineUpCount - m_kRightRoleItem.m_iCurrentLineUpCount);
    }

    /// <summary>
    /// Returns the line-up count of whichever side holds rank 1, or 0 if neither does.
    /// </summary>
    public int GetFinalFirstFallSkillCount() {
        // Left is checked first, so if both sides hold rank 1, the left count is returned.
        if (m_kLeftRoleItem.m_iRank == 1) {
            return m_kLeftRoleItem.m_iCurrentLineUpCount;
        } else if (m_kRightRoleItem.m_iRank == 1) {
            return m_kRightRoleItem.m_iCurrentLineUpCount;
        } else {
            return 0;
        }
    }

    /// <summary>
    /// Stores the largest gap between the passed count and each side's current line-up count, in
    /// the final field rather than the per-tick one.
    /// </summary>
    public void UpdateFirstFallSkillCount(int iMaxLineUpCount) {
        m_kLeftRoleItem.m_iFinalFirstFallSkillCount = Math.Max(m_kLeftRoleItem.m_iFinalFirstFallSkillCount, iMaxLineUpCount - m_kLeftRoleItem.m_iCurrentLineUpCount);

        m_kRightRoleItem.m_iFinalFirstFallSkillCount = Math.Max(m_kRightRoleItem.m_iFinalFirstFallSkillCount, iMaxLineUpCount - m_kRightRoleItem.m_iCurrentLineUpCount);
    }
}
