/// <summary>
/// 武功方向（生成/释放一招时会用到什么方向）
/// </summary>
public enum SKILL_WAY 
{
   /// <summary>
   /// 无
   /// </summary>
   None,
   /// <summary>
   /// 护
   /// </summary>
   Hu,
   /// <summary>
   /// 疗
   /// </summary>
   Liao,
   /// <summary>
   /// 挡
   /// </summary>
   Dang,
   /// <summary>
   /// 扶
   /// </summary>
   Fu,
   /// <summary>
   /// 平
   /// </summary>
   Ping,
   /// <summary>
   /// 立
   /// </summary>
   Li,
}
