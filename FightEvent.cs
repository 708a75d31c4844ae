/// <summary>
/// 战斗系统 埋点管理
/// </summary>
public static class FightEvent
{
    #region Forge2 Event
    /// <summary>
    /// 进入战斗
    /// </summary>
    public static string EnterFight = "EnterFight";

    /// <summary>
    /// Paired with EnterFight. These names are the keys that listeners subscribe with, so renaming
    /// a string without updating its listeners silently cuts them off.
    /// </summary>
    public static string ExitFight = "ExitFight";

    /// <summary>
    /// 购买技能
    /// </summary>
    public static string PaySkill = "PaySkill";

    /// <summary>
    /// 出售技能
    /// </summary>
    public static string SellSkill = "SellSkill";

    /// <summary>
    /// 提升经验
    /// </summary>
    public static string EnhanceExp = "EnhanceExp";

    /// <summary>
    /// 技能合成成功
    /// </summary>
    public static string ComposeSkillStar = "ComposeSkillStar";

    /// <summary>
    /// 选择技能
    /// </summary>
    public static string SelectSkill = "SelectSkill";

    /// <summary>
    /// 刷新商店
    /// </summary>
    public static string UpdateShop = "UpdateShop";

    /// <summary>
    /// 切换商店锁定状态
    /// </summary>
    public static string SwitchLockShop = "SwitchLockShop";

    /// <summary>
    /// 切换五行
    /// </summary>
    public static string SwitchWuXing = "SwitchWuXing";

    /// <summary>
    /// 更新技能位置
    /// </summary>
    public static string UpdateSkillPos = "UpdateSkillPos";

    /// <summary>
    /// 弹题
    /// </summary>
    public static string NotifyFightQuiz = "NotifyFightQuiz";

    /// <summary>
    /// 战斗大表情发送成功
    /// </summary>
    public static string NotifyExitFightSendBigEmoji = "NotifyExitFightSendBigEmoji";

    /// <summary>
    /// 观战进入
    /// </summary>
    public static string NotifyEnterWatchFight = "NotifyEnterWatchFight";

    /// <summary>
    /// 观战退出
    /// </summary>
    public static string NotifyExitWatchFight = "NotifyExitWatchFight";
    #endregion

    #region FightRecord Event
    /// <summary>
    /// 战斗状态 进入准备状态
    /// </summary>
    public static string ReadlyState = "ReadlyState";

    /// <summary>
    /// 战斗状态 进入战斗状态
    /// </summary>
    public static string ActionState = "ActionState";

    /// <summary>
    /// 战斗状态 进入战斗总结状态
    /// </summary>
    public static string SumaryState = "SumaryState";

    /// <summary>
    /// 战斗状态 进入战斗结束
    /// </summary>
    public static string FinishState = "FinishState";

    /// <summary>
    /// 飘字
    /// </summary>
    public static string FightFloatWord = "FightFloatWord";

    /// <summary>
    /// 战斗播报 准备状态
    /// </summary>
    public static string FightRecord_PreReadyState = "FightRecord_PreReadyState";

    /// <summary>
    /// 战斗播报 准备完成
    /// </summary>
    public static string FightRecord_Ready = "FightRecord_Ready";

    /// <summary>
    /// 战斗播报 战斗前表演状态
    /// </summary>
    public static string FightRecord_PreActionState = "FightRecord_PreActionState";

    /// <summary>
    /// 战斗播报 开始前表演
    /// </summary>
    public static string FightAnimPreStart = "FightAnimPreStart";

    /// <summary>
    /// 战斗播报 战斗播报表演开始
    /// </summary>
    public static string FightAnimStart = "FightAnimStart";

    /// <summary>
    /// 战斗播报 战斗开始
    /// </summary>
    public static string FightRecord_ActionStart = "FightRecord_StartAction";

    /// <summary>
    /// 战斗播报 战斗结束
    /// </summary>
    public static string FightRecord_ActionEnd = "FightRecord_ActionEnd";

    /// <summary>
    /// 战斗播报 战斗Tick计数
    /// </summary>
    public static string FightRecord_NextTick = "FightRecord_NextTick";

    /// <summary>
    /// 战斗播报 释放技能
    /// </summary>
    public static string FightRecord_LauchSkill = "FightRecord_LauchSkill";

    /// <summary>
    /// 战斗播报 释放技能失败
    /// </summary>
    public static string FightRecord_LauchSkillFaild = "FightRecord_LauchSkillFaild";

    /// <summary>
    /// 战斗播报 被动效果伤害
    /// </summary>
    public static string FightRecord_AttackDamage = "FightRecord_AttackDamage";

    /// <summary>
    /// 战斗播报 技能效果 伤害
    /// </summary>
    public static string FightRecord_EffectDamage = "FightRecord_EffectDamage";

    /// <summary>
    /// 添加技能作用外形宠效果
    /// </summary>
    public static string FightRecord_AddSkillEffect = "FightRecord_AddSkillEffect";

    /// <summary>
    /// 有效技能作用外形宠效果
    /// </summary>
    public static string FightRecord_VaildSkillEffect = "FightRecord_VaildSkillEffect";

    /// <summary>
    /// 无效技能作用外形宠效果
    /// </summary>
    public static string FightRecord_InVaildSkillEffect = "FightRecord_InVaildSkillEffect";

    /// <summary>
    /// 播报状态消息
    /// </summary>
    public static string FightRecord_State = "FightRecord_State";

    /// <summary>
    /// 播报数量消息
    /// </summary>
    public static string FightRecord_Number = "FightRecord_Number";

    /// <summary>
    /// 播报特殊效果消息
    /// </summary>
    public static string FightRecord_Effect = "FightRecord_Effect";

    /// <summary>
    /// 播报攻击特效效果消息
    /// </summary>
    public static string FightRecord_AttackEffect = "FightRecord_AttackEffect";

    /// <summary>
    /// 播报特殊动画效果
    /// </summary>
    public static string FightRecord_Anim = "FightRecord_Anim";

    /// <summary>
    /// 播报回放单步到回合
    /// </summary>
    public static string FightPlayBackStepRound = "FightPlayBackStepRound";

    /// <summary>
    /// 江湖争宠 播报
    /// </summary>
    public static string JiangHuFightRecord_PreAction = "JiangHuFightRecord_PreAction";
    #endregion
}
