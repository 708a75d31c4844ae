/// <summary>
/// 门派（生成/释放一招时会用到哪个门派）
/// </summary>
public enum SKILL_SECT 
{
   /// <summary>
   /// 无
   /// </summary>
   None,
   /// <summary>
   /// 清城
   /// </summary>
   QingCheng,
   /// <summary>
   /// 逍遥
   /// </summary>
   XiaoYao,
   /// <summary>
   /// 少林
   /// </summary>
   ShaoLin,
   /// <summary>
   /// 丐帮
   /// </summary>
   GaiBang,
   /// <summary>
   /// 大理
   /// </summary>
   DaLi,
   /// <summary>
   /// 散人
   /// </summary>
   SanRen,
}
