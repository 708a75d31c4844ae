/// <summary>
/// 战斗常量集合
/// </summary>
public static class FightConfig
{
    #region 技能相关
    /// <summary>
    /// 金属性映像战锤ID
    /// </summary>
    public static readonly int MIRROR_ROLE_ID = 1;

    /// <summary>
    /// 刷新商店金币数
    /// </summary>
    public static readonly int UPDATE_SHOP_COST = 2;

    /// <summary>
    /// 角色最大等级
    /// </summary>
    public static readonly int ROLE_MAX_LEVEL = 8;
    
    /// <summary>
    /// 技能最大星级
    /// </summary>
    public static readonly int SKILL_MAX_STAR = 3;

    /// <summary>
    /// 三星点数
    /// </summary>
    public static readonly int COMPOSE_COUNT = 3;

    /// <summary>
    /// 最大tick计数
    /// </summary>
    public static readonly int MAX_TICK = 999;
    
    /// <summary>
    /// 提升一次经验
    /// </summary>
    public static readonly int ENHANCE_EXP_VALUE = 5;

    /// <summary>
    /// 提升一次经验消耗
    /// </summary>
    public static readonly int ENHANCE_EXP_COST = 5;

    /// <summary>
    /// 每回合商店换卡收取的利息值上限
    /// </summary>
    public static readonly int INTEREST_MAX_COIN = 5;

    /// <summary>
    /// 每回合商店换卡收取的连胜连败的赠送数量
    /// </summary>
    public static readonly int ROUND_STREAK_COIN = 1;

    /// <summary>
    /// 换卡收取的连胜连败的赠送数量
    /// </summary>
    public static readonly int STREAK_MAX_COIN = 3;

    /// <summary>
    /// 丹田的技能数
    /// </summary>
    public static readonly int DANTIAN_SKILL_COUNT = 2;

    /// <summary>
    /// 小周天的技能数
    /// </summary>
    public static readonly int XIAOZHOUTIAN_SKILL_COUNT = 3;

    /// <summary>
    /// 大周天的技能数
    /// </summary>
    public static readonly int DAZHOUTIAN_SKILL_COUNT = 4;

    /// <summary>
    /// 板凳技能数
    /// </summary>
    public static readonly int BENCH_SKILL_COUTN = 12;

    /// <summary>
    /// 商店卡牌数
    /// </summary>
    public static readonly int SHOP_SKILL_COUNT = 5;
    #endregion

}
