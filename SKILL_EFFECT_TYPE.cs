/// <summary>
/// 技能效果
/// </summary>
public enum SKILL_EFFECT_TYPE 
{
   /// <summary>
   /// 无
   /// </summary>
   None,
   /// <summary>
   /// 增加外功攻击（绝对值）
   /// </summary>
   IncreaseExternalAttackAbsolute = 101,
   /// <summary>
   /// 增加外功攻击（万分比）
   /// </summary>
   IncreaseExternalAttackPPM = 102,
   /// <summary>
   /// 增加内功攻击（绝对值）
   /// </summary>
   IncreaseInternalAttackAbsolute = 103,
   /// <summary>
   /// 增加内功攻击（万分比）
   /// </summary>
   IncreaseInternalAttackPPM = 104,
   /// <summary>
   /// 增加外功防御（绝对值）
   /// </summary>
   IncreaseExternalDefenseAbsolute = 105,
   /// <summary>
   /// 增加外功防御（万分比）
   /// </summary>
   IncreaseExternalDefensePPM = 106,
   /// <summary>
   /// 增加内功防御（绝对值）
   /// </summary>
   IncreaseInternalDefenseAbsolute = 107,
   /// <summary>
   /// 增加内功防御（万分比）
   /// </summary>
   IncreaseInternalDefensePPM = 108,
   /// <summary>
   /// 增加血量
   /// </summary>
   IncreaseHP = 109,
   /// <summary>
   /// 增加速度
   /// </summary>
   IncreaseSpeed = 110,
   /// <summary>
   /// 增加攻击（绝对值）
   /// </summary>
   IncreaseAttackAbsolute = 111,
   /// <summary>
   /// 增加防御（绝对值）
   /// </summary>
   IncreaseDefenseAbsolute = 112,
   /// <summary>
   /// 增加攻击（万分比）
   /// </summary>
   IncreaseAttackPPM = 113,
   /// <summary>
   /// 增加防御（万分比）
   /// </summary>
   IncreaseDefensePPM = 114,
   /// <summary>
   /// 增加一般伤害（万分比）
   /// </summary>
   IncreaseGeneralDamagePPM = 121,
   /// <summary>
   /// 增加技能伤害（万分比）
   /// </summary>
   IncreaseSkillDamagePPM = 122,
   /// <summary>
   /// 增加外功伤害（万分比）
   /// </summary>
   IncreaseExternalDamagePPM = 123,
   /// <summary>
   /// 增加内功伤害（万分比）
   /// </summary>
   IncreaseInternalDamagePPM = 124,
   /// <summary>
   /// 增加主动技能伤害（万分比）
   /// </summary>
   IncreaseActiveSkillDamagePPM = 125,
   /// <summary>
   /// 增加追击技能伤害（万分比）
   /// </summary>
   IncreasePursuitSkillDamagePPM = 126,
   /// <summary>
   /// 增加伤害（万分比）
   /// </summary>
   IncreaseDamagePPM = 127,
   /// <summary>
   /// 增加一般伤害减免（万分比）
   /// </summary>
   IncreaseGeneralDamageReductionPPM = 131,
   /// <summary>
   /// 增加技能伤害减免（万分比）
   /// </summary>
   IncreaseSkillDamageReductionPPM = 132,
   /// <summary>
   /// 增加外功伤害减免（万分比）
   /// </summary>
   IncreaseExternalDamageReductionPPM = 133,
   /// <summary>
   /// 增加内功伤害减免（万分比）
   /// </summary>
   IncreaseInternalDamageReductionPPM = 134,
   /// <summary>
   /// 增加主动技能伤害减免（万分比）
   /// </summary>
   IncreaseActiveSkillDamageReductionPPM = 135,
   /// <summary>
   /// 增加追击技能伤害减免（万分比）
   /// </summary>
   IncreasePursuitSkillDamageReductionPPM = 136,
   /// <summary>
   /// 增加伤害减免（万分比）
   /// </summary>
   IncreaseDamageReductionPPM = 137,
   /// <summary>
   /// 增加额外出手次数
   /// </summary>
   AppendActionTimes = 141,
   /// <summary>
   /// 增加技能释放几率
   /// </summary>
   IncreaseSkillReleaseProp = 142,
   /// <summary>
   /// 持续中的技能效果增强（Buff）（绝对值
   /// </summary>
   IncreaseSkillEffectDuringTick = 143,
   /// <summary>
   /// 增加闪避几率（万分比）
   /// </summary>
   DodgePPM = 144,
   /// <summary>
   /// Members from 145 to 148 have no summary. Their numbers continue the 1xx range, which lies
   /// between the 1xx increase effects and the 2xx decrease effects. Every effect in this enum is
   /// identified by its explicit number rather than its position, so renumbering a member changes
   /// which effect the stored data selects. Members marked PPM (万分比) are in units of one
   /// ten-thousandth, so a value of 500 means 5%. The ranges are 101–148 for gains, 201–237 for
   /// reductions and 301–312 for control and cleansing effects.
   /// </summary>
   StrikeBackPPM = 145,
   InjuryBackPPM = 146,
   GeneralMultiple = 147,
   PursueHitPPM = 148,
   /// <summary>
   /// 减少外功攻击（绝对值）
   /// </summary>
   DecreaseExternalAttackAbsolute = 201,
   /// <summary>
   /// 减少外功攻击（万分比）
   /// </summary>
   DecreaseExternalAttackPPM = 202,
   /// <summary>
   /// 减少内功攻击（绝对值）
   /// </summary>
   DecreaseInternalAttackAbsolute = 203,
   /// <summary>
   /// 减少内功攻击（万分比）
   /// </summary>
   DecreaseInternalAttackPPM = 204,
   /// <summary>
   /// 减少外功防御（绝对值）
   /// </summary>
   DecreaseExternalDefenseAbsolute = 205,
   /// <summary>
   /// 减少外功防御（万分比）
   /// </summary>
   DecreaseExternalDefensePPM = 206,
   /// <summary>
   /// 减少内功防御（绝对值）
   /// </summary>
   DecreaseInternalDefenseAbsolute = 207,
   /// <summary>
   /// 减少内功防御（万分比）
   /// </summary>
   DecreaseInternalDefensePPM = 208,
   /// <summary>
   /// 减少血量
   /// </summary>
   DecreaseHP = 209,
   /// <summary>
   /// 减少速度
   /// </summary>
   DecreaseSpeed = 210,
   /// <summary>
   /// 减少攻击（绝对值）
   /// </summary>
   DecreaseAttackAbsolute = 211,
   /// <summary>
   /// 减少防御（绝对值）
   /// </summary>
   DecreaseDefenseAbsolute = 212,
   /// <summary>
   /// 减少攻击（万分比）
   /// </summary>
   DecreaseAttackPPM = 213,
   /// <summary>
   /// 减少防御（万分比）
   /// </summary>
   DecreaseDefensePPM = 214,
   /// <summary>
   /// 禁止治疗/回血
   /// </summary>
   ForbidCure = 215,
   /// <summary>
   /// 减少一般伤害（万分比）
   /// </summary>
   DecreaseGeneralDamagePPM = 221,
   /// <summary>
   /// 减少技能伤害（万分比）
   /// </summary>
   DecreaseSkillDamagePPM = 222,
   /// <summary>
   /// 减少外功伤害（万分比）
   /// </summary>
   DecreaseExternalDamagePPM = 223,
   /// <summary>
   /// 减少内功伤害（万分比）
   /// </summary>
   DecreaseInternalDamagePPM = 224,
   /// <summary>
   /// 减少主动技能伤害（万分比）
   /// </summary>
   DecreaseActiveSkillDamagePPM = 225,
   /// <summary>
   /// 减少追击技能伤害（万分比）
   /// </summary>
   DecreasePursuitSkillDamagePPM = 226,
   /// <summary>
   /// 减少伤害（万分比）
   /// </summary>
   DecreaseIncreaseDamagePPM = 227,
   /// <summary>
   /// 减少一般伤害减免（万分比）
   /// </summary>
   DecreaseGeneralDamageReductionPPM = 231,
   /// <summary>
   /// 减少技能伤害减免（万分比）
   /// </summary>
   DecreaseSkillDamageReductionPPM = 232,
   /// <summary>
   /// 减少外功伤害减免（万分比）
   /// </summary>
   DecreaseExternalDamageReductionPPM = 233,
   /// <summary>
   /// 减少内功伤害减免（万分比）
   /// </summary>
   DecreaseInternalDamageReductionPPM = 234,
   /// <summary>
   /// 减少主动技能伤害减免（万分比）
   /// </summary>
   DecreaseActiveSkillDamageReductionPPM = 235,
   /// <summary>
   /// 减少追击技能伤害减免（万分比）
   /// </summary>
   DecreasePursuitSkillDamageReductionPPM = 236,
   /// <summary>
   /// 减少伤害减免（万分比）
   /// </summary>
   DecreaseIncreaseDamageReductionPPM = 237,
   /// <summary>
   /// 缴械
   /// </summary>
   Disarm = 301,
   /// <summary>
   /// 沉默
   /// </summary>
   Silent = 302,
   /// <summary>
   /// 致盲
   /// </summary>
   Blind = 303,
   /// <summary>
   /// 束缚
   /// </summary>
   Shackles = 304,
   /// <summary>
   /// 混乱
   /// </summary>
   Confusion = 305,
   /// <summary>
   /// 麻痹
   /// </summary>
   Incapacitated = 306,
   /// <summary>
   /// 援护
   /// </summary>
   Intervene = 307,
   /// <summary>
   /// 嘲讽
   /// </summary>
   Taunt = 308,
   /// <summary>
   /// 净化
   /// </summary>
   Purify = 309,
   /// <summary>
   /// 免疫
   /// </summary>
   Immune = 310,
   /// <summary>
   /// 清除buff
   /// </summary>
   ClearBuffs = 311,
   /// <summary>
   /// 清除debuff
   /// </summary>
   ClearDebuffs = 312,
}
