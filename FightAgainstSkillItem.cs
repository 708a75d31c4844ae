/*
 * Runs one role's skill action within a fight tick in three phases. TickStart fires the skill's
 * TickStart-timed effects and its TickStart. TickAction wraps the action between ActionStart and
 * ActionEnd effects. TickEnd fires the TickEnd effects. Every phase logs an error and stops when
 * the skill point is missing, and stops silently when its skill item is gone or has no HP left.
 */
using System;

/// <summary>
/// Holds the attacker, the defender and the acting skill point, which are passed through unchanged
/// to the skill item on each phase.
/// </summary>
public class FightAgainstSkillItem {

    public FightRoleItem m_kAttackRoleItem;

    public FightRoleItem m_kDefenseRoleItem;

    public FightRoleSkillPoint m_kAcitonRoleSkillPoint;

    public FightAgainstSkillItem(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, FightRoleSkillPoint kRoleSkillPoint) {
        m_kAttackRoleItem = kAttackRoleItem;

        m_kDefenseRoleItem = kDefenseRoleItem;

        m_kAcitonRoleSkillPoint = kRoleSkillPoint;
    }

    public void TickStart(Random kRandom, int iTick) {
        if (m_kAcitonRoleSkillPoint == null) {
            Common.LoggerLib.Error("找不到出手数据");
            return;
        }

        if (m_kAcitonRoleSkillPoint.m_kSkillItem == null) {
            //自己被打死
            return;
        }

        // A skill at 0 HP or below takes no part in this phase, effects included.
        if (m_kAcitonRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) {
            return;
        }

        m_kAcitonRoleSkillPoint.m_kSkillItem.CalSkillEffectTick(iTick, kRandom, SKILL_EFFECT_TRICK_TIME.TickStart);

        m_kAcitonRoleSkillPoint.m_kSkillItem.TickStart(m_kAttackRoleItem, m_kDefenseRoleItem, m_kAcitonRoleSkillPoint, kRandom, iTick);
    }

    public void TickAction(Random kRandom, int iTick) {
        if (m_kAcitonRoleSkillPoint == null) {
            Common.LoggerLib.Error("找不到出手数据");
            return;
        }

        if (m_kAcitonRoleSkillPoint.m_kSkillItem == null) {
            return;
        }

        if (m_kAcitonRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) {
            return;
        }

        // ActionStart effects are computed before the action and ActionEnd effects after it, so
        // the action sees state changed by the first set and the second set sees the action's
        // results.
        m_kAcitonRoleSkillPoint.m_kSkillItem.CalSkillEffectTick(iTick, kRandom, SKILL_EFFECT_TRICK_TIME.ActionStart);

        m_kAcitonRoleSkillPoint.m_kSkillItem.TickAction(m_kAttackRoleItem, m_kDefenseRoleItem, m_kAcitonRoleSkillPoint, kRandom, iTick);

        m_kAcitonRoleSkillPoint.m_kSkillItem.CalSkillEffectTick(iTick, kRandom, SKILL_EFFECT_TRICK_TIME.ActionEnd);
    }

    public void TickEnd(Random kRandom, int iTick) {
        if (m_kAcitonRoleSkillPoint == null) {
            Common.LoggerLib.Error("找不到出手数据");
            return;
        }

        if (m_kAcitonRoleSkillPoint.m_kSkillItem == null) {
            return;
        }

        if (m_kAcitonRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) {
            return;
        }

        // This phase fires only timed effects and calls no skill method.
        m_kAcitonRoleSkillPoint.m_kSkillItem.CalSkillEffectTick(iTick, kRandom, SKILL_EFFECT_TRICK_TIME.TickEnd);
    }
}
