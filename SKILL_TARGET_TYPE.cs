/// <summary>
/// 目标方式（生成/释放一招时的目标位置选择）
/// </summary>
public enum SKILL_TARGET_TYPE 
{
   /// <summary>
   /// 无
   /// </summary>
   None,
   /// <summary>
   /// 指定目标
   /// </summary>
   TargetObject = 1,
   /// <summary>
   /// 指定目标位置
   /// </summary>
   TargetObjectZone = 2,
   /// <summary>
   /// 指定目标及最近的两个位置
   /// </summary>
   TargetObjectNearestZone = 3,
   /// <summary>
   /// This member has the value 4, which follows the value 3 of TargetObjectNearestZone. Its name
   /// is close to that member's name, but the two are separate values.
   /// </summary>
   TargetObjectAndNearestZone = 4,
   /// <summary>
   /// 指定目标及随机的一个位置
   /// </summary>
   TargetObjectAndRandomZone = 5,
   /// <summary>
   /// 随机一个位置
   /// </summary>
   RandomOneZone = 6,
   /// <summary>
   /// 随机两个位置
   /// </summary>
   RandomTwoZone = 7,
   /// <summary>
   /// 所有位置
   /// </summary>
   TotalZone = 8,
   /// <summary>
   /// 大周天
   /// </summary>
   TargetDaZhouTian = 30,
   /// <summary>
   /// 小周天
   /// </summary>
   TargetXiaoZhouTian = 31,
   /// <summary>
   /// 丹田
   /// </summary>
   TargetDanTian = 32,
   /// <summary>
   /// 护
   /// </summary>
   TargetWayHu = 40,
   /// <summary>
   /// 疗
   /// </summary>
   TargetWayLiao = 41,
   /// <summary>
   /// 挡
   /// </summary>
   TargetWayDang = 42,
   /// <summary>
   /// 扶
   /// </summary>
   TargetWayFu = 43,
   /// <summary>
   /// 平
   /// </summary>
   TargetWayPing = 44,
   /// <summary>
   /// 立
   /// </summary>
   TargetWayLi = 45,
   /// <summary>
   /// 清城
   /// </summary>
   TargetSectQingCheng = 50,
   /// <summary>
   /// 逍遥
   /// </summary>
   TargetSectXiaoYao = 51,
   /// <summary>
   /// 少林
   /// </summary>
   TargetSectShaoLin = 52,
   /// <summary>
   /// 丐帮
   /// </summary>
   TargetSectGaiBang = 53,
   /// <summary>
   /// 大理
   /// </summary>
   TargetSectDaLi = 54,
   /// <summary>
   /// 散人
   /// </summary>
   TargetSectSanRen = 55,
   /// <summary>
   /// 吸取对方技能
   /// </summary>
   InheritSkillTaget = 100,
}
