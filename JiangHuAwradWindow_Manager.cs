/// <summary>
/// Opens the award window through a shared static instance, reusing the single existing window or
/// creating one on the Normal layer. It does nothing unless the main JiangHu screen is open and its
/// GraphicRaycaster is enabled.
/// </summary>
public class JiangHuAwradWindow_Manager
{
    public static JiangHuAwradWindow_Manager _Instence = new JiangHuAwradWindow_Manager();

    public void creatAndSetBase(UIJiangHuAwradWindow.UIType kUIType, Protocol.ST_JIANGHU_REPORT_ITEM jiangHuReportItem = null, bool isAdventure = false)
    {
        UIJiangHuMain jiangHuMain = UIManager.Instance.GetSingleUI<UIJiangHuMain>();
        if(jiangHuMain == null || !jiangHuMain._kGraphicRaycaster.enabled)
        {
            return;
        }

        UIJiangHuAwradWindow jiangHuAwradWindow = UIManager.Instance.GetSingleUI<UIJiangHuAwradWindow>();
        if (jiangHuAwradWindow == null)
        {
            jiangHuAwradWindow = UIManager.Instance.CreateSingleUI<UIJiangHuAwradWindow>(UI_LAYOUT.Normal);
        }
        jiangHuAwradWindow.SetBase(kUIType, jiangHuReportItem, isAdventure);
    }
}
