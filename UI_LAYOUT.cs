/// <summary>
/// 界面层级类型
/// </summary>
public enum UI_LAYOUT 
{
   /// <summary>
   /// 无
   /// </summary>
   None,
   /// <summary>
   /// Ui模块层
   /// </summary>
   UiModule,
   /// <summary>
   /// 标准界面层
   /// </summary>
   Normal,
   /// <summary>
   /// 提示浮现层
   /// </summary>
   Tip,
   /// <summary>
   /// 提示顶部层
   /// </summary>
   Top,
}
