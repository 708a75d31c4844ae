/// <summary>
/// 技能发动类型
/// </summary>
public enum SKILL_RELEASE_TYPE 
{
   /// <summary>
   /// None has the value 0, and the later members are numbered implicitly as 1 to 4. Inserting a
   /// member before Fate would shift the values of all the members after it.
   /// </summary>
   None,
   /// <summary>
   /// 被动技
   /// </summary>
   Passive,
   /// <summary>
   /// 主动技
   /// </summary>
   Active,
   /// <summary>
   /// 追击技
   /// </summary>
   Pursuit,
   /// <summary>
   /// 命运技
   /// </summary>
   Fate,
}
