/// <summary>
/// 世界趋势类型
/// </summary>
public enum WolrdTrendType 
{
   /// <summary>
   /// None has the value 0, and the later members are numbered implicitly as 1 to 7 in order.
   /// Reordering or inserting members shifts these values.
   /// </summary>
   None,
   /// <summary>
   /// 累计占领亩数
   /// </summary>
   AccumulationOccupyPoint = 1,
   /// <summary>
   /// 累计困难挑战难度积分
   /// </summary>
   AccumulationChallengeDiffcultPoint,
   /// <summary>
   /// 累计攻城拔寨的次数
   /// </summary>
   AccumulationAttackLord,
   /// <summary>
   /// 累计占领1级势力平均等阶数（达到5级据点及以上的玩家计算在此项）
   /// </summary>
   AccumulationOccupyLevelLord,
   /// <summary>
   /// 累计据点产物亩数
   /// </summary>
   AccumulationOccupyPointLord,
   /// <summary>
   /// 今日江湖豪杰榜
   /// </summary>
   ScoreRank,
   /// <summary>
   /// 首次攻下誓师伏羲（系大侠荣耀ID：1052001）
   /// </summary>
   FirstOccupyPoint,
}
