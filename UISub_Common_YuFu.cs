/*
* @file UISub_Common_YuFu
* @brief 兑换券显示
*/

using Common;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the count of the m_iYuFu asset, with a buy button that opens UIMainBuyDiamond with the
/// single argument 0. Unlike the skill piece counter, any add or reduce event, for any asset ID,
/// refreshes the label at once.
/// </summary>
public class UISub_Common_YuFu : UISubBase
{
    private Text m_kText_Count;
    private Button m_kButton_Buy;

    public override void Start(params object[] p)
    {
        base.Start(p);

        EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.AddListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        m_kText_Count = m_kRcScript.Get("Text_Count").GetComponent<Text>();
        m_kButton_Buy = m_kRcScript.Get("Button_Buy").GetComponent<Button>();
        m_kButton_Buy.onClick.AddListener(onClickButton_Buy);
        RefreshAsset();
    }

    private void onClickButton_Buy()
    {
        UIManager.Instance.CreateUI<UIMainBuyDiamond>(UI_LAYOUT.Normal, new object[]
                {
                    0
                });
    }

    private void onEventCallBack_ReduceAssetItem(int iCondigId, long iAddCount)
    {
        RefreshAsset();
    }

    private void onEventCallBack_AddAssetItem(int iCondigId, long iReduceCount)
    {
        RefreshAsset();
    }

    private void RefreshAsset()
    {
        // An asset missing from the map shows "0"; otherwise the count is shortened by
        // NumberToSimple.
        if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(AssetItemsHelper.m_iYuFu, out long iCount))
        {
            m_kText_Count.text = "0";
            return;
        }
        m_kText_Count.text = UILib.NumberToSimple(iCount);
    }

    public override void Update(float dt)
    {

    }

    /// <summary>
    /// Removes exactly what Start added.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        m_kButton_Buy.onClick.RemoveListener(onClickButton_Buy);
    }
}
