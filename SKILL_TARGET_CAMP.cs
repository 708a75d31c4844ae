/// <summary>
/// 阵营（生成/释放一招时的目标选择）
/// </summary>
public enum SKILL_TARGET_CAMP 
{
   /// <summary>
   /// 无
   /// </summary>
   None,
   /// <summary>
   /// 攻击方
   /// </summary>
   Attack,
   /// <summary>
   /// 防御方
   /// </summary>
   Defense,
}
