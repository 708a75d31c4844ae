/*
 * Builds a per-fight text battle report by listening to fight-record events between Start and End.
 * When a role's action starts, it creates a FightRecordRoleItem and copies that role's skill and
 * fate records into flat dictionaries keyed by logic ID. Each later handler looks up its records
 * by ID and drops the event with an error log if one is missing. Otherwise it appends rich-text
 * lines to the record lists, updates damage, bear, recover and effect counters, and calls the
 * animation hooks. The public query methods at the end read the same dictionaries to list a role's
 * pieces, count sect and way membership, and compute four normalized values for a polygon image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using UnityEngine;

public class FightRecordRoundItem
{
    /// <summary>
    /// Event-name strings whose values equal their own field names; the handlers below subscribe
    /// through FightEvent constants, not through these fields.
    /// </summary>
    public static string FightRecord_AttackDamage = "FightRecord_AttackDamage";
    public static string FightRecord_EffectDamage = "FightRecord_EffectDamage";
    public static string FightRecord_AddSkillEffect = "FightRecord_AddSkillEffect";
    public static string FightRecord_VaildSkillEffect = "FightRecord_VaildSkillEffect";
    public static string FightRecord_InVaildSkillEffect = "FightRecord_InVaildSkillEffect";

    /// <summary>
    /// Every skill record from every role that has started an action, keyed by skill logic ID.
    /// Because the map is flat, any handler can find an attacker, defender or releaser by ID alone,
    /// and compares m_iRoleLogicID to tell own side from enemy side.
    /// </summary>
    public Dictionary<long, FightRecordSkillItem> m_kSkillItemDict = new Dictionary<long, FightRecordSkillItem>();
    /// <summary>
    /// Every fate record from started roles, keyed by fate logic ID; consulted only when an event's
    /// release type is SKILL_RELEASE_TYPE.Fate.
    /// </summary>
    public Dictionary<long, FightRecordFateItem> m_kFateItemDict = new Dictionary<long, FightRecordFateItem>();
    /// <summary>
    /// One record per role, keyed by the role's m_iLogicID and filled by the action-start handler.
    /// </summary>
    public Dictionary<long, FightRecordRoleItem> m_kRoleItemDic = new Dictionary<long, FightRecordRoleItem>();

    public FightRecordRoundItem()
    {
    }

    /// <summary>
    /// Subscribes the eleven handlers. Events raised before this call, or for roles whose
    /// action-start event came earlier, are not seen, and the lookups in the handlers will then log
    /// errors.
    /// </summary>
    public void Start()
    {
        EventLib.AddListener<FightRoleItem, FightRoleItem>(FightEvent.FightRecord_ActionStart,
            onEventCallback_FightRecord_ActionStart);
        EventLib.AddListener<FightRoleItem>(FightEvent.FightRecord_ActionEnd, onEventCallback_FightRecord_ActionEnd);
        EventLib.AddListener<int, long, long>(FightEvent.FightRecord_NextTick, onEventCallback_FightRecord_NextTick);
        EventLib.AddListener<SKILL_RELEASE_TYPE, long, FightRoleSkillActionItem, int>(FightEvent.FightRecord_LauchSkill,
            onEventCallback_FightRecord_LauchSkill);
        EventLib.AddListener<SKILL_RELEASE_TYPE, long, Config_SkillAction_Object>(
            FightEvent.FightRecord_LauchSkillFaild, onEventCallback_FightRecord_LauchSkillFaild);
        EventLib.AddListener<FIGHT_ATTACK_DAMAGE_TYPE, FightRoleSkillItem, FightRoleSkillItem, int>(
            FightEvent.FightRecord_AttackDamage, onEventCallback_FightRecord_AttackDamage);
        EventLib.AddListener<FIGHT_ATTACK_DAMAGE_TYPE, FightRoleSkillItem, FightRoleSkillItem, int>(
            FightEvent.FightRecord_EffectDamage, onEventCallback_FightRecord_EffectDamage);
        EventLib.AddListener<long, long, SKILL_RELEASE_TYPE, Config_SkillEffect_Object>(
            FightEvent.FightRecord_AddSkillEffect, onEventCallback_FightRecord_AddSkillEffect);
        EventLib.AddListener<SkillEffectBase, FightRoleSkillItem, long, int>(
            FightEvent.FightRecord_VaildSkillEffect, onEventCallback_FightRecord_VaildSkillEffect);
        EventLib.AddListener<long, long, SKILL_RELEASE_TYPE, Config_SkillEffect_Object>(
            FightEvent.FightRecord_InVaildSkillEffect, onEventCallback_FightRecord_InVaildSkillEffect);
        EventLib.AddListener<SKILL_EFFECT_TYPE, long>(FightEvent.FightRecord_State, onEventCallback_FightRecord_State);
    }

    /// <summary>
    /// Removes exactly the handlers that Start added, with the same generic signatures; a mismatch
    /// in type arguments would leave a handler attached. The three dictionaries are not cleared, so
    /// query methods still work after End.
    /// </summary>
    public void End()
    {
        EventLib.RemoveListener<FightRoleItem, FightRoleItem>(FightEvent.FightRecord_ActionStart,
            onEventCallback_FightRecord_ActionStart);
        EventLib.RemoveListener<FightRoleItem>(FightEvent.FightRecord_ActionEnd,
            onEventCallback_FightRecord_ActionEnd);
        EventLib.RemoveListener<int, long, long>(FightEvent.FightRecord_NextTick,
            onEventCallback_FightRecord_NextTick);
        EventLib.RemoveListener<SKILL_RELEASE_TYPE, long, FightRoleSkillActionItem, int>(
            FightEvent.FightRecord_LauchSkill, onEventCallback_FightRecord_LauchSkill);
        EventLib.RemoveListener<SKILL_RELEASE_TYPE, long, Config_SkillAction_Object>(
            FightEvent.FightRecord_LauchSkillFaild, onEventCallback_FightRecord_LauchSkillFaild);
        EventLib.RemoveListener<FIGHT_ATTACK_DAMAGE_TYPE, FightRoleSkillItem, FightRoleSkillItem, int>(
            FightEvent.FightRecord_AttackDamage, onEventCallback_FightRecord_AttackDamage);
        EventLib.RemoveListener<FIGHT_ATTACK_DAMAGE_TYPE, FightRoleSkillItem, FightRoleSkillItem, int>(
            FightEvent.FightRecord_EffectDamage, onEventCallback_FightRecord_EffectDamage);
        EventLib.RemoveListener<long, long, SKILL_RELEASE_TYPE, Config_SkillEffect_Object>(
            FightEvent.FightRecord_AddSkillEffect, onEventCallback_FightRecord_AddSkillEffect);
        EventLib.RemoveListener<SkillEffectBase, FightRoleSkillItem, long, int>(
            FightEvent.FightRecord_VaildSkillEffect, onEventCallback_FightRecord_VaildSkillEffect);
        EventLib.RemoveListener<long, long, SKILL_RELEASE_TYPE, Config_SkillEffect_Object>(
            FightEvent.FightRecord_InVaildSkillEffect, onEventCallback_FightRecord_InVaildSkillEffect);
        EventLib.RemoveListener<SKILL_EFFECT_TYPE, long>(FightEvent.FightRecord_State,
            onEventCallback_FightRecord_State);
    }


    /// <summary>
    /// Entry point that makes a role known to the report: creates its record, lets it build its
    /// lineup skill and fate records, and then indexes those records for every later handler.
    /// </summary>
    private void onEventCallback_FightRecord_ActionStart(FightRoleItem kRoleItem, FightRoleItem kAgainstRoleItem)
    {
        FightRecordRoleItem kReocrdRoleItem = new FightRecordRoleItem(kRoleItem, kAgainstRoleItem);
        kReocrdRoleItem.InitData(kRoleItem);
        // Dictionary.Add throws on a duplicate key, so a second action-start for the same role
        // logic ID in one instance raises an exception instead of replacing the record; the same
        // holds for the skill and fate IDs copied below.
        this.m_kRoleItemDic.Add(kRoleItem.m_iLogicID, kReocrdRoleItem);
        // Copies the record objects themselves, so text appended through m_kSkillItemDict is the
        // same data the role record holds.
        foreach (var kValue in kReocrdRoleItem.m_kLineUpRecordSkillDic)
        {
            this.m_kSkillItemDict.Add(kValue.Key, kValue.Value);
        }

        foreach (var kValue in kReocrdRoleItem.m_kLineUpRecordFateDict)
        {
            this.m_kFateItemDict.Add(kValue.Key, kValue.Value);
        }
    }

    /// <summary>
    /// Refreshes an existing role record from the role's state when its action ends; a role that
    /// never started is only logged.
    /// </summary>
    private void onEventCallback_FightRecord_ActionEnd(FightRoleItem kRoleSkillItem)
    {
        FightRecordRoleItem kReocrdRoleItem;
        if (!this.m_kRoleItemDic.TryGetValue(kRoleSkillItem.m_iLogicID, out kReocrdRoleItem))
        {
            LoggerLib.Error(string.Format("找不到角色战报数据{0}", kRoleSkillItem.m_iLogicID));
            return;
        }

        // InitData is called again on the record created at action start; the skill and fate
        // dictionaries are not rebuilt, so any record InitData adds now is not indexed here.
        kReocrdRoleItem.InitData(kRoleSkillItem);
    }

    /// <summary>
    /// Marks a new tick for both sides of the fight; each ID is handled independently, so a missing
    /// opponent does not stop the first role's titles.
    /// </summary>
    private void onEventCallback_FightRecord_NextTick(int iTick, long iRoleLogicID, long iAgainstLogicID)
    {
        this.AddTitleDescription(iTick, iRoleLogicID);
        this.AddTitleDescription(iTick, iAgainstLogicID);
    }

    /// <summary>
    /// Adds a tick title to each of one role's skill and fate records that still has remaining HP.
    /// </summary>
    private void AddTitleDescription(int iTick, long iRoleLogicID)
    {
        FightRecordRoleItem kReocrdRoleItem;
        if (!this.m_kRoleItemDic.TryGetValue(iRoleLogicID, out kReocrdRoleItem))
        {
            LoggerLib.Error(string.Format("找不到对应角色战报数据{0}", iRoleLogicID));
            return;
        }

        foreach (var kValue in kReocrdRoleItem.m_kLineUpRecordSkillDic.Values)
        {
            // A record whose stored m_iRemainHP is 0 or less gets no title for this tick, so
            // defeated pieces stop producing new sections.
            if (kValue.m_iRemainHP > 0)
            {
                kValue.AddTitleDescription(iTick);
            }
        }

        foreach (var kValue in kReocrdRoleItem.m_kLineUpRecordFateDict.Values)
        {
            if (kValue.m_iRemainHP > 0)
            {
                kValue.AddTitleDescription(iTick);
            }
        }
    }

    /// <summary>
    /// Handles a skill launch that did not go through: only a title is appended, with -1 in the
    /// pre-round argument in place of a real round.
    /// </summary>
    private void onEventCallback_FightRecord_LauchSkillFaild(SKILL_RELEASE_TYPE kSkillType, long iSkillLogicID,
        Config_SkillAction_Object kObject)
    {
        FightRecordSkillItem kRecordSkill;
        if (!this.m_kSkillItemDict.TryGetValue(iSkillLogicID, out kRecordSkill))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iSkillLogicID));
            return;
        }


        // A skill counts as damaging when either its external or its internal damage rate is
        // non-zero, and as an effect skill when it has an appended effect; these flags choose
        // which record lists receive the title.
        var isDamage = kObject.iSkillExternalDamageRate != 0 || kObject.iSkillInternalDamageRate != 0;
        var isEffect = kObject.kAppendEffect != null;
        kRecordSkill.Append_Skill_TitleDes(kSkillType, -1, isDamage, isEffect);
    }

    /// <summary>
    /// Handles a successful launch. If another piece released this action, a received-action-effect
    /// line is written first, then the title is appended with iPreRound.
    /// </summary>
    private void onEventCallback_FightRecord_LauchSkill(SKILL_RELEASE_TYPE kSkillType, long iSkillLogicID,
        FightRoleSkillActionItem kRoleSkillActionItem, int iPreRound)
    {
        FightRecordSkillItem kRecordSkill;
        if (!this.m_kSkillItemDict.TryGetValue(iSkillLogicID, out kRecordSkill))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iSkillLogicID));
            return;
        }

        var isDamage = kRoleSkillActionItem.m_kObject.iSkillExternalDamageRate != 0 ||
                       kRoleSkillActionItem.m_kObject.iSkillInternalDamageRate != 0;
        var isEffect = kRoleSkillActionItem.m_kObject.kAppendEffect != null;
        // A release ID of 0, or one equal to the skill's own ID, means the skill acted on its own,
        // so no received line is written.
        if (kRoleSkillActionItem.m_iReleaseLogicID != 0 && kRoleSkillActionItem.m_iReleaseLogicID != iSkillLogicID)
        {
            FightRecordBaseItem kReleaseSkill;
            // Fate-released actions are looked up among fates, all others among skills; if the
            // releaser is missing the handler returns before Append_Skill_TitleDes, so this launch
            // gets no title either.
            if (kRoleSkillActionItem.m_kReleaseType == SKILL_RELEASE_TYPE.Fate)
            {
                if (!this.m_kFateItemDict.ContainsKey(kRoleSkillActionItem.m_iReleaseLogicID))
                {
                    LoggerLib.Error(string.Format("找不到对应光环战报数据{0}", kRoleSkillActionItem.m_iReleaseLogicID));
                    return;
                }

                kReleaseSkill = this.m_kFateItemDict[kRoleSkillActionItem.m_iReleaseLogicID];
            }
            else
            {
                if (!this.m_kSkillItemDict.ContainsKey(kRoleSkillActionItem.m_iReleaseLogicID))
                {
                    LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kRoleSkillActionItem.m_iReleaseLogicID));
                    return;
                }

                kReleaseSkill = this.m_kSkillItemDict[kRoleSkillActionItem.m_iReleaseLogicID];
            }

            // Own-side label when releaser and receiver belong to the same role, enemy-side label
            // otherwise; the same comparison is used by every text builder in this class.
            var strOwn = kReleaseSkill.m_iRoleLogicID == kRecordSkill.m_iRoleLogicID ? "我方" : "敌方";
            // The two U+3000 ideographic spaces at the front indent the line under its title;
            // deeper events use three.
            var strTotalDes = "\u3000\u3000受到" + strOwn + kReleaseSkill.m_kFullName + "添加行动效果";
            kRecordSkill.m_kTotal_RecordList.Add(strTotalDes);
            // The line always goes to the total list and, in addition, to the damage and effect
            // lists matching the skill's flags, so each filtered view shows why the action ran.
            if (isDamage)
            {
                kRecordSkill.m_kDamage_RecordList.Add(strTotalDes);
            }

            if (isEffect)
            {
                kRecordSkill.m_kEffect_RecordList.Add(strTotalDes);
            }
        }

        kRecordSkill.Append_Skill_TitleDes(kSkillType, iPreRound, isDamage, isEffect);
    }

    /// <summary>
    /// Direct attack: text and counters are written first by FightRecord_Damage, then an animation
    /// is chosen.
    /// </summary>
    private void onEventCallback_FightRecord_AttackDamage(FIGHT_ATTACK_DAMAGE_TYPE kDamageType,
        FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCostHP)
    {
        // Runs before the lookups below and repeats them, so a missing record is logged once by
        // FightRecord_Damage and once here.
        FightRecord_Damage(kDamageType, kAttackRoleSkillItem, kDefenseRoleSkillItem, iCostHP);
        FightRecordSkillItem kFightRecordAttackSkill;
        if (!this.m_kSkillItemDict.TryGetValue(kAttackRoleSkillItem.m_iLogicID, out kFightRecordAttackSkill))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kAttackRoleSkillItem.m_iLogicID));
            return;
        }

        FightRecordSkillItem kFightRecordDefenseSkill;
        if (!this.m_kSkillItemDict.TryGetValue(kDefenseRoleSkillItem.m_iLogicID, out kFightRecordDefenseSkill))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kDefenseRoleSkillItem.m_iLogicID));
            return;
        }

        // Damage between two skills of the same role plays the self-damage animation, otherwise
        // the enemy-damage one; both are played by the attacker at the defender's grid position.
        if (kFightRecordAttackSkill.m_iRoleLogicID == kFightRecordDefenseSkill.m_iRoleLogicID)
        {
            kFightRecordAttackSkill.Anim_SelfDamage(kFightRecordDefenseSkill.m_kAnimGridPos, iCostHP, kDamageType);
        }
        else
        {
            kFightRecordAttackSkill.Anim_EnemyDamage(kFightRecordDefenseSkill.m_kAnimGridPos, iCostHP, kDamageType);
        }
    }

    /// <summary>
    /// Damage from an effect: text and counters as for an attack, but the animation is played by
    /// the defender at its own grid position.
    /// </summary>
    private void onEventCallback_FightRecord_EffectDamage(FIGHT_ATTACK_DAMAGE_TYPE kDamageType,
        FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenceRoleSkillItem, int iCostHP)
    {
        FightRecord_Damage(kDamageType, kAttackRoleSkillItem, kDefenceRoleSkillItem, iCostHP);
        FightRecordSkillItem kFightRecordSkill;
        if (!this.m_kSkillItemDict.TryGetValue(kDefenceRoleSkillItem.m_iLogicID, out kFightRecordSkill))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kDefenceRoleSkillItem.m_iLogicID));
            return;
        }

        kFightRecordSkill.Anim_SelfDamage(kFightRecordSkill.m_kAnimGridPos, iCostHP, kDamageType);
    }

    /// <summary>
    /// Shared text and counter step for both damage events. Example: attacker A of role 1 hits
    /// defender B of role 2 for iCostHP 120 with SkillExternalDamage while B's current HP is 380.
    /// A's total and damage lists get the attack line with 120 and (380); B's total and bear lists
    /// get the received line; A.m_iTotalDamage and A.m_iTotalExternalDamage grow by 120;
    /// B.m_iTotalBear and B.m_iTotalExternalBear grow by 120; and B.m_iRemainHP becomes 380.
    /// </summary>
    private void FightRecord_Damage(FIGHT_ATTACK_DAMAGE_TYPE kDamageType, FightRoleSkillItem kAttackRoleSkillItem,
        FightRoleSkillItem kDefenseRoleSkillItem, int iCostHP)
    {
        FightRecordSkillItem kReceordAttackSkill;
        if (!this.m_kSkillItemDict.TryGetValue(kAttackRoleSkillItem.m_iLogicID, out kReceordAttackSkill))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kAttackRoleSkillItem.m_iLogicID));
            return;
        }

        FightRecordSkillItem kReceordDefenseSkill;
        if (!this.m_kSkillItemDict.TryGetValue(kDefenseRoleSkillItem.m_iLogicID, out kReceordDefenseSkill))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kDefenseRoleSkillItem.m_iLogicID));
            return;
        }

        var strOwn = kReceordAttackSkill.m_iRoleLogicID == kReceordDefenseSkill.m_iRoleLogicID ? "我方" : "敌方";
        var attackToString = "";
        var defenseToString = "";
        // Chooses the wording by damage kind: normal-attack lines say the piece launched a normal
        // attack, skill lines carry an extra indent, and external and internal damage use
        // different colors on each side through FormatString.
        switch (kDamageType)
        {
            case FIGHT_ATTACK_DAMAGE_TYPE.GeneralExternalDamage:
                attackToString = string.Format("\u3000发动普通攻击，造成招式伤害：{0}{1}损失{2}气量({3})", strOwn,
                    kReceordDefenseSkill.m_kFullName, FormatString(iCostHP, "FF4C4C"), kDefenseRoleSkillItem.m_iCurrentHP);
                defenseToString = string.Format("\u3000\u3000受到{0}{1}普通攻击的招式伤害，损失{2}气量({3})", strOwn,
                    kReceordAttackSkill.m_kFullName, FormatString(iCostHP, "FFAA32"),
                    kDefenseRoleSkillItem.m_iCurrentHP);
                break;
            case FIGHT_ATTACK_DAMAGE_TYPE.GeneralInternalDamage:
                attackToString = string.Format("\u3000发动普通攻击，造成内功伤害：{0}{1}损失{2}气量({3})", strOwn,
                    kReceordDefenseSkill.m_kFullName, FormatString(iCostHP, "88EBFF"), kDefenseRoleSkillItem.m_iCurrentHP);
                defenseToString = string.Format("\u3000\u3000受到{0}{1}普通攻击的内功伤害，损失{2}气量({3})", strOwn,
                    kReceordAttackSkill.m_kFullName, FormatString(iCostHP, "C5AAFF"),
                    kDefenseRoleSkillItem.m_iCurrentHP);
                break;
            case FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage:
                attackToString = string.Format("\u3000\u3000\u3000造成招式伤害：{0}{1}损失{2}气量({3})", strOwn,
                    kReceordDefenseSkill.m_kFullName, FormatString(iCostHP, "FF4C4C"), kDefenseRoleSkillItem.m_iCurrentHP);
                defenseToString = string.Format("\u3000\u3000受到{0}{1}技能攻击的招式伤害，损失{2}气量({3})", strOwn,
                    kReceordAttackSkill.m_kFullName, FormatString(iCostHP, "FFAA32"),
                    kDefenseRoleSkillItem.m_iCurrentHP);
                break;
            case FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage:
                attackToString = string.Format("\u3000\u3000\u3000造成内功伤害：{0}{1}损失{2}气量({3})", strOwn,
                    kReceordDefenseSkill.m_kFullName, FormatString(iCostHP, "88EBFF"), kDefenseRoleSkillItem.m_iCurrentHP);
                defenseToString = string.Format("\u3000\u3000受到{0}{1}技能攻击的内功伤害，损失{2}气量({3})", strOwn,
                    kReceordAttackSkill.m_kFullName, FormatString(iCostHP, "C5AAFF"),
                    kDefenseRoleSkillItem.m_iCurrentHP);
                break;
        }

        // The attacker's line goes to its total and damage lists, the defender's line to its total
        // and bear lists.
        kReceordAttackSkill.m_kTotal_RecordList.Add(attackToString);
        kReceordAttackSkill.m_kDamage_RecordList.Add(attackToString);
        kReceordDefenseSkill.m_kTotal_RecordList.Add(defenseToString);
        kReceordDefenseSkill.m_kBear_RecordList.Add(defenseToString);

        kReceordAttackSkill.m_iTotalDamage += iCostHP;
        kReceordDefenseSkill.m_iTotalBear += iCostHP;
        // Only external damage kinds feed the external totals; internal damage is counted only in
        // m_iTotalDamage and m_iTotalBear.
        switch (kDamageType)
        {
            case FIGHT_ATTACK_DAMAGE_TYPE.GeneralExternalDamage:
            case FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage:
                kReceordAttackSkill.m_iTotalExternalDamage += iCostHP;
                kReceordDefenseSkill.m_iTotalExternalBear += iCostHP;
                break;
        }

        // Warns when the stored remaining HP equals the current HP, that is, when the report saw
        // no change since the last update; a stored value of 0 skips the check.
        if (kReceordDefenseSkill.m_iRemainHP != 0 &&
            kReceordDefenseSkill.m_iRemainHP == kDefenseRoleSkillItem.m_iCurrentHP)
        {
            LoggerLib.Warn(string.Format("{0} 战报气量未变更", kReceordDefenseSkill.m_iRoleLogicID));
        }

        // Later handlers rely on this stored HP: AddTitleDescription stops titling the piece once
        // it reaches 0.
        kReceordDefenseSkill.m_iRemainHP = kDefenseRoleSkillItem.m_iCurrentHP;
    }

    /// <summary>
    /// Records that a skill or fate added an effect to a target skill: the releaser gets a line in
    /// its effect and total lists, and the target gets a received line in its total list.
    /// </summary>
    private void onEventCallback_FightRecord_AddSkillEffect(long iReleaseLogicID, long iLogicID,
        SKILL_RELEASE_TYPE kReleaseType, Config_SkillEffect_Object kObject)
    {
        FightRecordSkillItem kRelateSkill;
        if (!this.m_kSkillItemDict.TryGetValue(iLogicID, out kRelateSkill))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iLogicID));
            return;
        }

        FightRecordBaseItem kReleaseSkill = null;
        if (kReleaseType == SKILL_RELEASE_TYPE.Fate)
        {
            if (!this.m_kFateItemDict.ContainsKey(iReleaseLogicID))
            {
                LoggerLib.Error(string.Format("找不到对应光环战报数据{0}", iReleaseLogicID));
                return;
            }

            kReleaseSkill = this.m_kFateItemDict[iReleaseLogicID];
        }
        else
        {
            if (!this.m_kSkillItemDict.ContainsKey(iReleaseLogicID))
            {
                LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iReleaseLogicID));
                return;
            }

            kReleaseSkill = this.m_kSkillItemDict[iReleaseLogicID];
        }

        // Own-side or enemy-side label, comparing the releaser's role with the target's role.
        var strOwn = kReleaseSkill.m_iRoleLogicID == kRelateSkill.m_iRoleLogicID ? "我方" : "敌方";
        var strDes = "\u3000\u3000对" + strOwn + kRelateSkill.m_kFullName + "添加" + kObject.kName + "效果";
        kReleaseSkill.m_kEffect_RecordList.Add(strDes);
        kReleaseSkill.m_kTotal_RecordList.Add(strDes);
        strDes = "\u3000\u3000受到" + strOwn + kReleaseSkill.m_kFullName + "添加" + kObject.kName + "效果";
        // When the target's last total line already ends with this exact received text, the
        // handler stops here: no repeated line for the target, and m_iTotalEffect is not
        // incremented, although the releaser's two lines above were already added.
        if (kRelateSkill.m_kTotal_RecordList.Count > 0 &&
            kRelateSkill.m_kTotal_RecordList[kRelateSkill.m_kTotal_RecordList.Count - 1].EndsWith(strDes))
        {
            return;
        }

        kRelateSkill.m_kTotal_RecordList.Add(strDes);
        // Counts only added effects that were not repeated, per the check above.
        kReleaseSkill.m_iTotalEffect++;
    }

    /// <summary>
    /// Records an effect taking hold on a target. The releaser is resolved by release type, the
    /// trigger by iTriggerLogicID; text, counters and animations depend on the effect type.
    /// </summary>
    private void onEventCallback_FightRecord_VaildSkillEffect(SkillEffectBase kSkillEffect,
        FightRoleSkillItem kRoleSkillItem, long iTriggerLogicID, int iRealValue)
    {
        FightRecordSkillItem kRecordSkill;
        if (!this.m_kSkillItemDict.TryGetValue(kRoleSkillItem.m_iLogicID, out kRecordSkill))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kRoleSkillItem.m_iLogicID));
            return;
        }


        FightRecordBaseItem kReleaseSkill = null;
        if (kSkillEffect.m_kReleaseType == SKILL_RELEASE_TYPE.Fate)
        {
            if (!this.m_kFateItemDict.ContainsKey(kSkillEffect.m_iReleaseLogicID))
            {
                LoggerLib.Error(string.Format("找不到对应光环战报数据{0}", kSkillEffect.m_iReleaseLogicID));
                return;
            }

            kReleaseSkill = this.m_kFateItemDict[kSkillEffect.m_iReleaseLogicID];
        }
        else
        {
            if (!this.m_kSkillItemDict.ContainsKey(kSkillEffect.m_iReleaseLogicID))
            {
                LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kSkillEffect.m_iReleaseLogicID));
                return;
            }

            kReleaseSkill = this.m_kSkillItemDict[kSkillEffect.m_iReleaseLogicID];
        }

        // The trigger is looked up only among skills; when none matches, the releaser, which may
        // be a fate, plays the animations instead.
        FightRecordBaseItem triggerSkill = null;
        if (this.m_kSkillItemDict.ContainsKey(iTriggerLogicID))
        {
            triggerSkill = this.m_kSkillItemDict[iTriggerLogicID];
        }
        else
        {
            triggerSkill = kReleaseSkill;
        }

        // strName is the releaser's name and is reused in every received line of the switch below.
        var strOwn = kReleaseSkill.m_iRoleLogicID == kRecordSkill.m_iRoleLogicID ? "我方" : "敌方";
        var strName = kReleaseSkill.m_kFullName;
        string strDes = "";
        strDes = "\u3000\u3000" + strOwn + kRecordSkill.m_kFullName + "特效" + kSkillEffect.m_kObject.kName + "起效," +
                 kSkillEffect.m_kObject.kBaseDescription;
        kReleaseSkill.m_kEffect_RecordList.Add(strDes);
        // The received line goes only to the target's total list, while the releaser gets the
        // took-effect line in its effect list.
        kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000受到" + strOwn + strName + "添加的特效" + kSkillEffect.m_kObject.kName +
                                             "起效," + kSkillEffect.m_kObject.kBaseDescription);
        // iEffectType is stored as an int and cast to SKILL_EFFECT_TYPE; types without a case
        // below get only the generic lines above and the effect animation at the end.
        switch ((SKILL_EFFECT_TYPE) kSkillEffect.m_kObject.iEffectType)
        {
            // Healing updates the target's stored HP, writes to its bear and total lists, and
            // writes to the releaser's effect, recover and total lists. Example: iRealValue 50
            // with current HP 300 shows 50 in the heal color and (300), and adds 50 to the
            // releaser's m_iTotalRecover.
            case SKILL_EFFECT_TYPE.IncreaseHP:
            {
                kRecordSkill.m_iRemainHP = kRoleSkillItem.m_iCurrentHP;
                strDes = string.Format("\u3000\u3000受到{0}{1}发动的回复效果，回复{2}气量({3})", strOwn, strName,
                    FormatString(iRealValue, "00FF00"), kRoleSkillItem.m_iCurrentHP);
                kRecordSkill.m_kBear_RecordList.Add(strDes);
                kRecordSkill.m_kTotal_RecordList.Add(strDes);
                strDes = string.Format("\u3000\u3000对{0}{1}所在穴位回复{2}气量({3})", strOwn, kRecordSkill.m_kFullName,
                    FormatString(iRealValue, "00FF00"), kRoleSkillItem.m_iCurrentHP);
                kReleaseSkill.m_kEffect_RecordList.Add(strDes);
                kReleaseSkill.m_kRecover_RecordList.Add(strDes);
                kReleaseSkill.m_kTotal_RecordList.Add(strDes);
                kReleaseSkill.m_iTotalRecover += iRealValue;
                if (triggerSkill.m_iRoleLogicID == kRecordSkill.m_iRoleLogicID)
                {
                    triggerSkill.Anim_SelfRecover(kRecordSkill.m_kAnimGridPos, iRealValue);
                }
                else
                {
                    triggerSkill.Anim_EnemyRecover(kRecordSkill.m_kAnimGridPos, iRealValue);
                }
            }
                break;

            // HP loss from an effect updates the stored HP and writes text, but changes no damage
            // or bear totals and adds nothing to bear or damage lists; its animation passes
            // FIGHT_ATTACK_DAMAGE_TYPE.None.
            case SKILL_EFFECT_TYPE.DecreaseHP:
            {
                kRecordSkill.m_iRemainHP = kRoleSkillItem.m_iCurrentHP;
                strDes = string.Format("\u3000\u3000受到{0}{1}发动的扣血效果，扣除{2}气量({3})", strOwn, strName,
                    FormatString(iRealValue, "FF0000"), kRoleSkillItem.m_iCurrentHP);
                kRecordSkill.m_kTotal_RecordList.Add(strDes);
                strDes = string.Format("\u3000\u3000对{0}{1}所在穴位扣除{2}气量({3})", strOwn, kRecordSkill.m_kFullName,
                    FormatString(iRealValue, "FF0000"), kRoleSkillItem.m_iCurrentHP);
                kReleaseSkill.m_kEffect_RecordList.Add(strDes);
                if (triggerSkill.m_iRoleLogicID == kRecordSkill.m_iRoleLogicID)
                {
                    triggerSkill.Anim_SelfDamage(kRecordSkill.m_kAnimGridPos, iRealValue,
                        FIGHT_ATTACK_DAMAGE_TYPE.None);
                }
                else
                {
                    triggerSkill.Anim_EnemyDamage(kRecordSkill.m_kAnimGridPos, iRealValue,
                        FIGHT_ATTACK_DAMAGE_TYPE.None);
                }
            }
                break;

            // For the control effects here and below, iRealValue 1 means a cast was interrupted;
            // any other value writes no interruption text. Disarm and Shackles write the same
            // wording.
            case SKILL_EFFECT_TYPE.Blind:
            {
                if (iRealValue == 1)
                {
                    kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000所在穴位被动技能施放被" + strOwn + strName + "打断");
                    kReleaseSkill.m_kEffect_RecordList.Add("\u3000\u3000打断" + strOwn + kRecordSkill.m_kFullName +
                                                           "所在穴位被动技能的施放");
                }
            }
                break;

            case SKILL_EFFECT_TYPE.Disarm:
            {
                if (iRealValue == 1)
                {
                    kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000所在穴位追加技能施放被" + strOwn + strName + "打断");
                    kReleaseSkill.m_kEffect_RecordList.Add("\u3000\u3000打断" + strOwn + kRecordSkill.m_kFullName +
                                                           "所在穴位追加技能的施放");
                }
            }
                break;

            case SKILL_EFFECT_TYPE.Shackles:
            {
                if (iRealValue == 1)
                {
                    kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000所在穴位追加技能施放被" + strOwn + strName + "打断");
                    kReleaseSkill.m_kEffect_RecordList.Add("\u3000\u3000打断" + strOwn + kRecordSkill.m_kFullName +
                                                           "所在穴位追加技能的施放");
                }
            }
                break;

            case SKILL_EFFECT_TYPE.Silent:
            {
                if (iRealValue == 1)
                {
                    kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000所在穴位主动技能施放被" + strOwn + strName + "打断");
                    kReleaseSkill.m_kEffect_RecordList.Add("\u3000\u3000打断" + strOwn + kRecordSkill.m_kFullName +
                                                           "所在穴位主动技能的施放");
                }
            }
                break;
        }

        // Runs for every effect type, so healing and HP loss play both their recover or damage
        // animation and this effect animation, with a count of 1.
        if (triggerSkill.m_iRoleLogicID == kRecordSkill.m_iRoleLogicID)
        {
            triggerSkill.Anim_SelfEffect(kRecordSkill.m_kAnimGridPos, (SKILL_EFFECT_TYPE) kSkillEffect.m_kObject.iEffectType, 1);
        }
        else
        {
            triggerSkill.Anim_EnemyEffect(kRecordSkill.m_kAnimGridPos, (SKILL_EFFECT_TYPE) kSkillEffect.m_kObject.iEffectType, 1);
        }
    }

    /// <summary>
    /// Records an effect ending. For a fate releaser only the target gets a line; for a skill
    /// releaser the releaser's effect and total lists get a line as well.
    /// </summary>
    private void onEventCallback_FightRecord_InVaildSkillEffect(long iReleaseLogicID, long iLogicID,
        SKILL_RELEASE_TYPE kReleaseType, Config_SkillEffect_Object kObject)
    {
        FightRecordSkillItem kRecordSkill;
        if (!this.m_kSkillItemDict.TryGetValue(iLogicID, out kRecordSkill))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iLogicID));
            return;
        }

        FightRecordBaseItem kReleaseSkill = null;
        string strOwn = "";
        if (kReleaseType == SKILL_RELEASE_TYPE.Fate)
        {
            if (!this.m_kFateItemDict.ContainsKey(iReleaseLogicID))
            {
                LoggerLib.Error(string.Format("找不到对应光环战报数据{0}", iReleaseLogicID));
                return;
            }

            kReleaseSkill = this.m_kFateItemDict[iReleaseLogicID];
            strOwn = kReleaseSkill.m_iRoleLogicID == kRecordSkill.m_iRoleLogicID ? "我方" : "敌方";
            kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000受到" + strOwn + kReleaseSkill.m_kFullName + "添加的特效" +
                                                 kObject.kName + "失效");
        }
        else
        {
            if (!this.m_kSkillItemDict.ContainsKey(iReleaseLogicID))
            {
                LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iReleaseLogicID));
                return;
            }

            kReleaseSkill = this.m_kSkillItemDict[iReleaseLogicID];
            strOwn = kReleaseSkill.m_iRoleLogicID == kRecordSkill.m_iRoleLogicID ? "我方" : "敌方";
            kReleaseSkill.m_kEffect_RecordList.Add("\u3000\u3000对" + strOwn + kRecordSkill.m_kFullName + "所在穴位添加的特效" +
                                                   kObject.kName + "失效");
            kReleaseSkill.m_kTotal_RecordList.Add("\u3000\u3000对" + strOwn + kRecordSkill.m_kFullName + "所在穴位添加的特效" +
                                                  kObject.kName + "失效");
            kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000受到" + strOwn + kReleaseSkill.m_kFullName + "添加的特效" +
                                                 kObject.kName + "失效");
        }
    }

    /// <summary>
    /// Writes one fixed line into a target's total list when a control state stops it from acting;
    /// it does not depend on who applied the state.
    /// </summary>
    private void onEventCallback_FightRecord_State(SKILL_EFFECT_TYPE kEffectType, long iTargetLogicID)
    {
        FightRecordSkillItem kRecordSkill = null;
        if (!this.m_kSkillItemDict.TryGetValue(iTargetLogicID, out kRecordSkill))
        {
            LoggerLib.Error(string.Format("找不到指定武功战报{0}", iTargetLogicID));
            return;
        }

        // Only the six listed types write text; any other SKILL_EFFECT_TYPE is ignored without a
        // log.
        switch (kEffectType)
        {
            case SKILL_EFFECT_TYPE.Blind:
            {
                kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000受到失明效果，无法发动被动技能");
            }
                break;

            case SKILL_EFFECT_TYPE.Incapacitated:
            {
                kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000受到经脉逆行效果，无法行动");
            }
                break;

            case SKILL_EFFECT_TYPE.Silent:
            {
                kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000受到封穴效果，无法发动主动技能");
            }
                break;

            case SKILL_EFFECT_TYPE.Disarm:
            {
                kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000受到点穴效果，无法发动普通攻击");
            }
                break;

            case SKILL_EFFECT_TYPE.Shackles:
            {
                kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000受到束缚效果，无法发动追击效果");
            }
                break;

            case SKILL_EFFECT_TYPE.ForbidCure:
            {
                kRecordSkill.m_kTotal_RecordList.Add("\u3000\u3000受到禁疗效果，无法回复");
            }
                break;
        }
    }
    #region 接口

    /// <summary>
    /// 生成战报详细文本
    /// </summary>
    private string FormatString(string kStr, string kColor = "FF0000")
    {
        // Wraps text in a Unity rich-text color tag; kColor is a six-digit hex color without the
        // leading hash.
        return "<color=#" + kColor + ">" + kStr + "</color>";
    }

    private string FormatString(int kStr, string kColor = "FF0000")
    {
        // Integer variant used for every number in the report; for example FormatString(120,
        // "FF4C4C") returns <color=#FF4C4C>120</color>.
        return string.Format("<color=#{0}>{1}</color>", kColor, kStr);
    }

    /// <summary>
    /// 计算武功光环次数
    /// </summary>
    public Dictionary<int, int> CalRecordSkillFateCount(long kRoleLogiciD, FIGHT_FATE_TYPE kType)
    {
        // Counts distinct skill config IDs per sect or way for one role, so two copies of the same
        // skill count once. Example: config IDs 101, 101 and 205, both configs in sect 3, give {3:
        // 2}.
        var kProcessedSkillList = new List<int>();
        var kFateCountDict = new Dictionary<int, int>();
        foreach (var kItem in GetRoleSkillList(kRoleLogiciD))
        {
            if (!kProcessedSkillList.Contains(kItem.m_iConfigId))
            {
                kProcessedSkillList.Add(kItem.m_iConfigId);
                var kObject = Config_Skill.Instance.Get(kItem.m_iConfigId);
                // Any other fate type leaves iFateID at -1, and the skill is then not counted.
                var iFateID = -1;
                if (kType == FIGHT_FATE_TYPE.SECT)
                {
                    iFateID = kObject.iSect;
                }
                else if (kType == FIGHT_FATE_TYPE.WAY)
                {
                    iFateID = kObject.iWay;
                }

                if (iFateID != -1)
                {
                    if (kFateCountDict.ContainsKey(iFateID))
                    {
                        kFateCountDict[iFateID]++;
                    }
                    else
                    {
                        kFateCountDict.Add(iFateID, 1);
                    }
                }
            }
        }

        return kFateCountDict;
    }

    /// <summary>
    /// Returns the recorded role item when the role has started an action. Otherwise it builds a
    /// new item from FightManager with no opponent, without calling InitData and without storing
    /// it, so each call makes a new object; it returns null for unknown roles.
    /// </summary>
    public FightRecordRoleItem GetFightRecordRoleItem(long iRoleLogicId)
    {
        if (this.m_kRoleItemDic.ContainsKey(iRoleLogicId))
        {
            return this.m_kRoleItemDic[iRoleLogicId];
        }
        else
        {
            // Fallback for roles the report has not seen, such as pieces that never acted in this
            // fight.
            var kRoleItem = FightManager.Instance.GetFightRoleItem(iRoleLogicId);
            if (kRoleItem == null)
            {
                return null;
            }

            return new FightRecordRoleItem(kRoleItem, null);
        }
    }

    /// <summary>
    /// Linear scan of all skill records for one owner; the order follows dictionary enumeration,
    /// and the result is empty for unknown roles.
    /// </summary>
    public List<FightRecordSkillItem> GetRoleSkillList(long kRoleLogiciD)
    {
        var kRoleSkillItemList = new List<FightRecordSkillItem>();
        foreach (var kValue in this.m_kSkillItemDict)
        {
            if (kValue.Value.m_iRoleLogicID == kRoleLogiciD)
            {
                kRoleSkillItemList.Add(kValue.Value);
            }
        }

        return kRoleSkillItemList;
    }

    /// <summary>
    /// 获取战报光环列表
    /// </summary>
    public List<FightRecordFateItem> GetRoleFateList(long kRoleLogiciD)
    {
        // Same scan over fate records, returning a new list each call.
        var kRoleFateItemList = new List<FightRecordFateItem>();
        foreach (var kValue in this.m_kFateItemDict)
        {
            if (kValue.Value.m_iRoleLogicID == kRoleLogiciD)
            {
                kRoleFateItemList.Add(kValue.Value);
            }
        }

        return kRoleFateItemList;
    }

    /// <summary>
    /// Builds four polygon values for one role. Each starts at 3, gains 0.33 per star of every
    /// non-bench skill in slots 1 and 3, and gains the kRecords values of each active sect and way
    /// fate; each is then clamped and rescaled.
    /// </summary>
    public List<float> GetPolyImageParas_Reality(long kRoleId)
    {
        var kList = new List<float>() {3, 3, 3, 3}; //优劣序
        foreach (var kSkill in GetRoleSkillList(kRoleId))
        {
            // Bench skills add nothing; slots 0 and 2 grow only from fate records.
            if (kSkill.m_kSkillPosType != FIGHT_SKILL_POS.Bench)
            {
                //阵上
                kList[0] += 0f;
                kList[1] += kSkill.m_iStarLevel * 0.33f;
                kList[2] += 0f;
                kList[3] += kSkill.m_iStarLevel * 0.33f;
            }
        }

        //棋格属性
        var kFateList = new List<int>();
        var kSectFateCount = CalRecordSkillFateCount(kRoleId, FIGHT_FATE_TYPE.SECT);
        foreach (var kValue in kSectFateCount)
        {
            var kObject = Config_Sects.Instance.Get(kValue.Key);
            var kRequired = kObject.kRequired;
            // Picks the highest tier whose requirement the count meets. Example: kRequired [2, 4,
            // 6] with a count of 5 gives iFates[1]; a count of 1 meets no tier and adds no fate.
            for (int i = kRequired.Count - 1; i >= 0; i--)
            {
                if (kRequired[i] <= kValue.Value)
                {
                    kFateList.Add(kObject.iFates[i]);
                    break;
                }
            }
        }

        var kWayFateCount = CalRecordSkillFateCount(kRoleId, FIGHT_FATE_TYPE.WAY);
        foreach (var kValue in kWayFateCount)
        {
            var kObject = Config_Ways.Instance.Get(kValue.Key);
            var kRequired = kObject.kRequired;
            for (int i = kRequired.Count - 1; i >= 0; i--)
            {
                if (kRequired[i] <= kValue.Value)
                {
                    kFateList.Add(kObject.iFates[i]);
                    break;
                }
            }
        }

        // fate add
        foreach (var iFateId in kFateList)
        {
            // kRecords is indexed 0 to 3 in the same order as kList.
            var kAttrib = Config_Fates.Instance.Get(iFateId).kRecords;
            kList[0] += kAttrib[0];
            kList[1] += kAttrib[1];
            kList[2] += kAttrib[2];
            kList[3] += kAttrib[3];
        }

        //标准化属性
        kList[0] = Mathf.Min(kList[0] / 13f, 1f);
        // Each value is divided by 13 and capped at 1, then mapped into 0.1 to 1.0 by x*0.9+0.1,
        // for non-negative sums. Example: with nothing on board, 3/13 = 0.2308 becomes 0.3077; two
        // 3-star skills raise slot 1 to 4.98, giving 0.3831, then 0.4448.
        kList[1] = Mathf.Min(kList[1] / 13f, 1f);
        kList[2] = Mathf.Min(kList[2] / 13f, 1f);
        kList[3] = Mathf.Min(kList[3] / 13f, 1f);
        kList[0] = kList[0] / 10f * 9f + 0.1f;
        kList[1] = kList[1] / 10f * 9f + 0.1f;
        kList[2] = kList[2] / 10f * 9f + 0.1f;
        kList[3] = kList[3] / 10f * 9f + 0.1f;
        return kList;
    }

    #endregion
}
