/// <summary>
/// 五形类型
/// </summary>
public enum WuXingType 
{
   /// <summary>
   /// None has the value 0. The five elements are numbered implicitly from 1 to 5 in declaration
   /// order, so reordering them changes the stored values.
   /// </summary>
   None,
   JIN,
   MU,
   TU,
   SHUI,
   HUO,
}
