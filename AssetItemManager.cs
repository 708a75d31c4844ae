using Common;
using System.Collections.Generic;

public class AssetItemManager
{
    private static AssetItemManager _instance;
    public static AssetItemManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AssetItemManager();
            }
            return _instance;
        }
    }
    private Dictionary<int, long> m_kAcceptAssetCacheDic;
    private bool IsEnable;
    public void Start()
    {
        EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_RltAddAssetItem);
        EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_RltAddAssetItem);
        m_kAcceptAssetCacheDic = new Dictionary<int, long>();
    }
    public void AddNotify(int assetID, long count)
    {
        if (m_kAcceptAssetCacheDic.ContainsKey(assetID))
        {
            m_kAcceptAssetCacheDic[assetID] += count;
        }
        else
        {
            m_kAcceptAssetCacheDic.Add(assetID, count);
        }
    }
    public void StartNotify()
    {
        IsEnable = true;
    }
    public bool EndNotify(string title = "领取成功")
    {
        IsEnable = false;
        if (m_kAcceptAssetCacheDic.Count == 0)
            return false;
        UIManager.Instance.CreateUI<UICommon_ReceiveAward>(UI_LAYOUT.Tip)
            .Init(m_kAcceptAssetCacheDic, title);
        m_kAcceptAssetCacheDic.Clear();

        return true;
    }
    private void onEventCallBack_RltAddAssetItem(int iConfigID, long iAddCount)
    {
        if (IsEnable == false)
        {
            return;
        }
        if (iAddCount <= 0)
        {
            return;
        }
        if (m_kAcceptAssetCacheDic.ContainsKey(iConfigID) == false)
        {
            m_kAcceptAssetCacheDic[iConfigID] = 0;
        }
        m_kAcceptAssetCacheDic[iConfigID] += iAddCount;
    }
    public void End()
    {

    }

}
