using System;
using UnityEngine;

/// <summary>
/// Order follows the client flow from launch to fight playback; the values are implicit and shift
/// if a member is inserted.
/// </summary>
public enum GAME_STATE
{
    None,
    Launch,        //登陆
    Login,        //选择服务器
    Loading,    //加载model
    Main,        //大厅
    Jianghu,        //江湖
    FightLoading,    //准备战斗
    Fight,    //战斗
    FightAccount,    //结算界面
    FightPlayBack,  //录像回放
}

#region Config

/// <summary>
/// Holds both the runtime logic id and the config table id for one pooled skill.
/// </summary>
public struct FightPoolSkillObject
{
    /// <summary> 逻辑ID </summary>
    public int m_iLogicID;
    /// <summary> 配置Id </summary>
    public int m_iConfigID;
}

#endregion

#region Proto


#region Other Server

/// <summary>
/// Implicit values start at 0 with None; inserting a member renumbers everything after it.
/// </summary>
public enum CLIENT_ERROR
{
    None,
    /// <summary> 登陆连接断开 </summary>
    LoginDisConnect,
    /// <summary> 游戏连接断开 </summary>
    GameDisConnect,
    //登陆相关
    /// <summary> 用户名为空 </summary>
    UserNameEmpty,
    /// <summary> 密码为空 </summary>
    PasswordEmpty,
    /// <summary> 确认密码为空 </summary>
    ConfirmPasswordEmpty,
    /// <summary> 用户名长度错误 </summary>
    UserNameLengthError,
    /// <summary> 密码长度错误 </summary>
    PasswordLengthError,
    /// <summary> 用户名格式错误 </summary>
    UserNameFormatError,
    /// <summary> 密码格式错误 </summary>
    PasswordFormatError,
    /// <summary> 确认密码错误 </summary>
    ConfirmPasswordError,
}

public enum CLIENT_TIP
{
    None,
    LoginSuccess,
    ReConnect,
}

#endregion
#region Fight

public enum FIGHTANIM_STATE
{
    NONE,
    PREENTRANCE,        // 初始化前置位置
    ENTRANCING,        // 入场
    LATERENTRANCE,    // 延后入场
    ADDBUFF,        // 中场上buff
    CENTERHEDGE,    // 中场对冲
    SKILLANIM,        // 技能
    WINORLOSE,        // 战果
    FIGHTANIMEND,    // 战斗动画完成
}

/// <summary>
/// Values leave gaps by group: 1-4 are action and frame timing, 11-16 are skill phases, 101-103 are
/// release and damage.
/// </summary>
public enum SKILL_EFFECT_TRICK_TIME
{
    None = 0,
    /// <summary>
    /// 动作起始时
    /// </summary>
    ActionStart = 1,
    /// <summary>
    /// 动作结束时
    /// </summary>
    ActionEnd = 2,
    /// <summary>
    /// 帧数起始时
    /// </summary>
    TickStart = 3,
    /// <summary>
    /// 帧数结束时
    /// </summary>
    TickEnd = 4,
    /// <summary>
    /// 主动技能起始时
    /// </summary>
    ActiveSkillStart = 11,
    /// <summary>
    /// 主动技能结束时
    /// </summary>
    ActiveSkillEnd = 12,
    /// <summary>
    /// 普通攻击起始时
    /// </summary>
    GeneralAttackStart = 13,
    /// <summary>
    /// 普通攻击结束时
    /// </summary>
    GeneralAttackEnd = 14,
    /// <summary>
    /// 追击技能起始时
    /// </summary>
    PursuitSkillStart = 15,
    /// <summary>
    /// 追击技能结束时
    /// </summary>
    PursuitSkillEnd = 16,
    /// <summary>
    /// 释放时
    /// </summary>
    Release = 101,
    /// <summary>
    /// 外功伤害时
    /// </summary>
    ExternalAttack = 102,
    /// <summary>
    /// 内功伤害时
    /// </summary>
    InternalAttack = 103,
}

public enum FIGHT_SKILL_POS
{
    None = 0,
    /// <summary> 乾坤壶-1 </summary>
    Bench = 1,
    /// <summary> 大周天 </summary>
    DaZhouTian = 2,
    /// <summary> 小周天 </summary>
    XiaoZhouTian = 3,
    /// <summary> 丹田-1  </summary>
    DanTian = 4
}

public enum SKILL_ATTACK_TYPE
{
    None,
    /// <summary>
    /// 随机一个目标
    /// </summary>
    RandomOne,
    /// <summary>
    /// 全部
    /// </summary>
    All
}

public enum FIGHT_ATTACK_DAMAGE_TYPE
{
    None,
    GeneralExternalDamage,
    GeneralInternalDamage,
    SkillExternalDamage,
    SkillInternalDamage
}

public enum FIGHT_FATE_TYPE
{
    None = 0,
    /// <summary> 门派 </summary>
    SECT = 1,
    /// <summary> 道派 </summary>
    WAY = 2,
    /// <summary> 脚色 </summary>
    CHAR = 3
}

public enum FIGHT_LAUNCH_SKILL_TYPE
{
    None,
    /// <summary> 被动功法 </summary>
    PassiveSkillDamage,
    /// <summary> 主动功法 </summary>
    ActiveSkillDamage,
    /// <summary> 追击功法 </summary>
    PursuitSkillDamge
}

public enum FIGHT_Mode
{
    None,
    Single_8,
    Net_8,
    // The main menu's game modes (UIMainMenu.s_iCurrentMode), in the order of its badges.
    Normal = 0,
    Scorerace = 1,
    CoopScorerace = 2
}

public enum FightAnimation_Instance_Enum
{
    Fight,
    PlayBack,
    JiangHu
}

public enum FIGHT_RESULT_STATE
{
    None,
    Win,
    Lose,
    /// <summary> 平局 </summary>
    Draw,
}

public enum FIGHT_TYPE
{
    None,
    ///<summary>排位赛</summary>
    PVE,
    ///<summary>争锋赛</summary>
    ScoreRace,
    ///<summary>新手引导</summary>
    Guide,
    ///<summary>练武场</summary>
    Recreation
}

public enum FIGHT_STATE
{
    None = 0,
    /// <summary> 进入过渡中 </summary>
    Loading,
    /// <summary> 已进入游戏 </summary>
    Readly,
    /// <summary> 游戏进行中 </summary>
    Action,
    /// <summary> 展示结算信息 </summary>
    Summary,
    /// <summary> 展示结算确认 </summary>
    Finish,
    /// <summary> 退出战斗界面 中间的加载界面 </summary>
    Exit
}

/// <summary>
/// Quality values start at 10, so compare them by order, not as an index from 0.
/// </summary>
public enum FIGHT_SKILL_QUALITY
{
    None = 0,
    /// <summary> 灰 </summary>
    Gray = 10,
    /// <summary> 白 </summary>
    White = 11,
    /// <summary> 绿 </summary>
    Green = 12,
    /// <summary> 蓝 </summary>
    Blue = 13,
    /// <summary> 紫 </summary>
    Purple = 14,
    /// <summary> 橙 </summary>
    Orange = 15
}

#region 战斗动画类型
/// <summary>
/// Config ids of the guide fights.
/// </summary>
public static class GuideFightConfig
{
    public const int DiffGuide = 10001;//难度32
    public const int SimpleGuide = 10002;//难度8
}
#endregion

#endregion

public enum Common_ExplainBoxType
{
    JIANGHU_LEASE_SKILL = 0,
    JIANGHU_LORD = 1,
    JIANGHU_AURA_FIELD = 2,
    JIANGHU_PEERAGE = 3,
    JIANGHU_MAIN = 4,
    SKILL_RESOLVE_EXPLAIN = 5,
    SKILL_STAGEUP_EXPLAIN = 6
}

public enum DIALOGUE_TYPE
{
    /// <summary> 引导剧情 </summary>
    Guide,
    /// <summary> 首次进入游戏的剧情 </summary>
    EnterGame,
    /// <summary> 完成剧情后的问卷 </summary>
    EndQuestion_FirstEnterGame,
    /// <summary> 更改姓名 </summary>
    EndQuestion_ChangeName,
    /// <summary> 战斗前的剧情 </summary>
    FirstBattleStart,
    /// <summary> 战斗后的剧情 </summary>
    FirstBattleEnd,
    /// <summary> 战斗胜利的剧情 </summary>
    BattleWin,
    /// <summary> 战斗失败的剧情 </summary>
    BattleFaild,
    /// <summary> 江湖的剧情 </summary>
    JiangHu
}
#endregion
