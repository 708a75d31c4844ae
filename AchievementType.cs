/// <summary>
/// Values are grouped by range, with race types from 1 and account-wide types from 100; stored data
/// relies on these numbers, so keep them.
/// </summary>
public enum AchievementType
{
    None = 0,
    ScoreRace_RankMaxHp = 1,                // 宿敌赛-铜钟罩             排名第一的宿命卡牌拥有至少1条血脉
    ScoreRace_SameShopSkill = 2,            // 宿敌赛-扣腿               下次刷新商店内出现至少3种同名获取方式的功法
    ScoreRace_WinningRoundStreak = 3,       // 宿敌赛-压力               至少完成4次连续战斗胜利
    ScoreRace_RankStreak = 4,               // 宿敌赛-镇             完成至少4次连续第一名  
    ScoreRace_ComposeSkillStarLevel = 5,    // 宿敌赛-争锋               第一名玩家合成1次完整达到4星级的功法
    ScoreRace_RankWining = 6,               // 宿敌赛-战斗民族           第一名玩家完成至少3次战斗胜利
    ScoreRace_FightCount = 7,               // 宿敌赛-想打嘛             至少参与一场宿敌赛
    ScoreRace_PaySkillQuality = 8,          // 宿敌赛-绝对领域           第一名玩家消耗2张魔变卡，用于二次刷新功法
    ScoreRace_ActivationFate = 9,           // 宿敌赛-仙佛妖魔           第一名玩家激活1种血脉
    ScoreRace_RankMinFate = 10,             // 宿敌赛-派系理论-1       血脉最少的玩家获得至少4次宿敌赛第一名
    ScoreRace_UseFateConfig = 11,           // 宿敌赛-派系理论-2       第一名玩家战斗获胜，并且淘汰第二名，拥有A类型卡牌的血脉词条数比第二名玩家多
    ScoreRace_RankMinHp = 12,               // 宿敌赛-工欲善其事          周排行积分最少的1名玩家用最弱的宿敌赛卡牌战斗，在战斗中获胜1场
    ScoreRace_CurrentFallHPRank = 13,       // 宿敌赛-心眼开了           在战斗中淘汰一名学习过至少1个高品质功法的玩家
    ScoreRace_FinalFallSkillCountRank = 14, // 宿敌赛-后手反杀           在战斗中淘汰一名正在进行的战斗对手
    ScoreRace_ScoreRaceRank = 15,           // 宿敌赛-师出有名           战斗胜利，并且所有对手都没有学习过的功法
    ScoreRace_CurrentFallSkillCountRank = 16,// 宿敌赛-脚底抹油           在战斗中淘汰一名学习过至少3个功法的玩家
    /// <summary>
    /// Types from 100 up take parameters as noted for each.
    /// </summary>
    AccumulateLoginDate = 100,              // 游戏中累积登录天数
    StreakLoginDate = 101,                  // 游戏中连续登录天数
    AccumulateRewardAsset = 102,            // 累积获取任意货币数量 参数1:类型id
    AchievementPointCount = 103,            // 成就点
    AccumulateLoginTime = 104,              // 真实累积登录时长(分钟) 参数1.固定值6001
    AccumulateActiveAchievement = 105,      // 累积完成成就 参数1.固定值6001
    RoleLevel = 106                         // 达到某等级 参数1.固定值6001
}
