/// <summary>
/// HUD界面辅助类
/// </summary>
public static class UIHelper
{
    /// <summary>
    /// 获取秒级格式化字符串
    /// </summary>
    /// <param name="iMillisecond">毫秒数</param>
    /// <returns>返回秒级格式化字符串</returns>
    public static string GetSecondFormatStr(float iMillisecond)
    {
        return System.Convert.ToInt32(iMillisecond * 0.001).ToString();
    }
}
