/*
 * Shows the player's count of the m_iJiTui asset item next to that item's maximum. Start wires a
 * tip button and a buy button, and subscribes to asset add, asset reduce and hero-HP-dirty events.
 * Every one of those events just calls RefreshInfo, which rereads the count from the role's asset
 * map. End removes the same button and event listeners that Start added.
 */
using UnityEngine.UI;
using Common;

// 江湖副本 血瓶
public class Common_JiangHu_JiTui : UISubBase
{
    Text        m_kText_JiTui;
    Button      m_kButtonText_JiTui;

    Button      m_kButton_BuyJiTui;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kText_JiTui               = m_kRcScript.Get("Text_JiTui").GetComponent<Text>();
        // The tip button is taken from the child named "Image", not from the text object.
        m_kButtonText_JiTui         = m_kRcScript.Get("Image").GetComponent<Button>();
        m_kButtonText_JiTui.onClick.AddListener(onClickButtonText_JiTui);               
        
        m_kButton_BuyJiTui          = m_kRcScript.Get("Button_BuyJiTui").GetComponent<Button>();
        m_kButton_BuyJiTui.onClick.AddListener(onClickButton_BuyJiTui);
        // All three subscriptions ignore their arguments and trigger a full refresh, so any asset
        // change, of any item, repaints this count.
        EventLib.AddListener(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty   ,onEventCallBack_NotifyJiangHuHeroHPDirty);
        EventLib.AddListener<int,long>(UserHelper_Event.AddAssetItem        ,onEventCallBack_AddAssetItem);
        EventLib.AddListener<int,long>(UserHelper_Event.ReduceAssetItem     ,onEventCallBack_ReduceAssetItem);
        // The first refresh runs here because no event may arrive before the panel is first shown.
        RefreshInfo();
    }

    void onEventCallBack_ReduceAssetItem(int iCondigId, long iAddCount)
    {
        RefreshInfo();
    }

    void onEventCallBack_AddAssetItem(int iCondigId, long iReduceCount)
    {
        RefreshInfo();
    }

    void onEventCallBack_NotifyJiangHuHeroHPDirty()
    {
        RefreshInfo();
    }

    void onClickButtonText_JiTui()
    {
        LogTipsManager.Instance.AddTipsContent("血瓶：每日任务、签到、江湖职位产出等途径获得\n主要用于恢复江湖侠客血量");
    }

    void onClickButton_BuyJiTui()
    {
    }

    void RefreshInfo()
    {
        // Only the count passes through NumberToSimple; the maximum is written as returned by
        // GetAssetItemMaxCount.
        if(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(AssetItemsHelper.m_iJiTui, out long iCount))
        {
            m_kText_JiTui.text = $"{UILib.NumberToSimple(iCount)}/{AssetItemsHelper.GetAssetItemMaxCount(AssetItemsHelper.m_iJiTui)}";
        }
        else
        {
            // With no entry in the map, the text is a bare "0" with no "/max" part.
            m_kText_JiTui.text = "0";
        }
    }

    public override void End()
    {
        m_kButton_BuyJiTui.onClick.RemoveListener(onClickButton_BuyJiTui);
        m_kButtonText_JiTui.onClick.RemoveListener(onClickButtonText_JiTui);
        EventLib.RemoveListener<int,long>(UserHelper_Event.AddAssetItem        ,onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int,long>(UserHelper_Event.ReduceAssetItem     ,onEventCallBack_ReduceAssetItem);
        EventLib.RemoveListener          (JiangHuHelper_Event.NotifyJiangHuHeroHPDirty   ,onEventCallBack_NotifyJiangHuHeroHPDirty);
    }
}
