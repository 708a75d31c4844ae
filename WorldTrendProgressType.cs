/// <summary>
/// 世界大势进度类型
/// </summary>
public enum WorldTrendProgressType 
{
   /// <summary>
   /// Unopened has the value 0, so it is the default value of a field of this type. The later
   /// members are InProgress = 1, TimeEnd = 2 and Done = 3.
   /// </summary>
   Unopened,
   /// <summary>
   /// 进行中
   /// </summary>
   InProgress,
   /// <summary>
   /// 倒计时结束
   /// </summary>
   TimeEnd,
   /// <summary>
   /// 完成
   /// </summary>
   Done,
}
