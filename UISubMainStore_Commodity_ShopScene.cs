/*
 * Builds a scene-skin store tile with price rows. Start parents the prefab under the Transform in
 * p[0], hooks the tile and buy buttons plus the two scene unlock events, then calls Refresh.
 * Refresh reads the shop row afresh through CsvShopInfo, sets the name and picture, lets
 * GetShowSprite toggle the buy button, buy text and price root by ownership, and rebuilds the
 * price rows. A matching unlock event reruns Refresh, so a purchase hides the buy controls.
 */
using Common;
using Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Purchasable scene-skin tile. Tapping the tile invokes the owner's callback, while the buy button
/// opens purchase. Like the selection tile, it reacts to both scene unlock events.
/// </summary>
public class UISubMainStore_Commodity_ShopScene : UISubBase
{
    int m_iConfigShopId;
    Action<int> m_kAction;
    private Image m_kImage_Show;
    private Button m_kButton_Buy;
    private Text m_kText_Name;
    private Text m_kText_Buy;
    bool m_bIsUsing;
    private Transform m_kRoot_Price;

    private Config_Shop_Object CsvShopInfo
    {
        // The row is fetched again on each access, so Refresh always reads the current row.
        get { return Config_Shop.Instance.Get(m_iConfigShopId); }
    }

    public UISubMainStore_Commodity_ShopScene(int ShopId, Action<int> action)
    {
        m_iConfigShopId = ShopId;
        m_kAction = action;
    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        Transform rootParent = (Transform)p[0];

        m_kUIObject.transform.SetParent(rootParent, false);

        // The whole tile is a button, and its click goes to the owner's callback, separately from
        // the buy button.
        m_kUIObject.GetComponent<Button>().onClick.AddListener(onClickButton_CallBack);

        m_kRoot_Price = m_kRcScript.Get("Root_Price").transform;
        m_kImage_Show = m_kRcScript.Get("Image_Show").GetComponent<Image>();
        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        m_kText_Buy = m_kRcScript.Get("Text_Buy").GetComponent<Text>();
        m_kButton_Buy = m_kRcScript.Get("Button_Buy").GetComponent<Button>();
        m_kButton_Buy.onClick.AddListener(onClickButton_Buy);

        EventLib.AddListener<int,int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLockSkin);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLockSkin);

        Refresh();
    }

    /// <summary>
    /// Refreshes only when the event's skin ID equals this row's skin ID; iAssetID is not used.
    /// </summary>
    void onEventCallBack_RltUnLockSkin(int iSkinID, int iAssetID)
    {
        if (CsvShopInfo.iSkinId == iSkinID)
        {
            Refresh();
        }
    }
    void onClickButton_Buy()
    {
        // Opens the purchase dialog keyed by shop ID.
        UIManager.Instance.CreateUI<UISubMainStore_EnterBuy>(UI_LAYOUT.Normal, m_iConfigShopId);
    }

    void Refresh()
    {
        m_kText_Name.text = CsvShopInfo.kName;

        Sprite itemSprite = GetShowSprite();

        m_kImage_Show.sprite = itemSprite;

        // Runs after GetShowSprite. Price rows are rebuilt even for owned skins, but the price
        // root stays hidden in that case.
        SetPrice();
    }

    /// <summary>
    /// When both maps exist, the discount map is shown as the price and the unlock price as the
    /// original. With no unlock price, no rows are built.
    /// </summary>
    private void SetPrice()
    {
        UIManager.ClearChildren(m_kRoot_Price.gameObject);
        if (CsvShopInfo.kUnLockPrice != null)
        {
            if (CsvShopInfo.kDiscount == null)
            {
                RefreshPrice(CsvShopInfo.kUnLockPrice, null);
            }
            else
            {
                RefreshPrice(CsvShopInfo.kDiscount, CsvShopInfo.kUnLockPrice);
            }
        }
    }

    /// <summary>
    /// Builds one pooled price row per entry of the first map. For example, display {101:80} with
    /// original {101:100} gives a now-price of "80" and a shown old price of 100; when the original
    /// map is null, the old price stays 0 and is hidden.
    /// </summary>
    private void RefreshPrice(Dictionary<int, int> kDiscount, Dictionary<int, int> kUnLockPrice)
    {
        foreach (var item in kDiscount)
        {
            int ItemID = item.Key;

            int ItemIDNum = item.Value;

            GameObject PriceGameObject = ObjectPool.Instance.Fetch("UISubMainStore_Commodity_Price", "UIPrefab");
            PriceGameObject.transform.SetParent(m_kRoot_Price, false);
            ReferenceCollector rcScript = PriceGameObject.GetComponent<ReferenceCollector>();
            UILib.SetAssetItemIcon(rcScript.Get("Image_Icon").GetComponent<Image>(), ItemID);

            int iOldNum = 0;
            // TryGetValue leaves 0 on a miss, which hides the old-price label for that currency.
            kUnLockPrice?.TryGetValue(ItemID, out iOldNum);
            rcScript.Get("Text_OldPrice").SetActive(iOldNum != 0);
            rcScript.Get("Text_OldPrice").GetComponent<Text>().text = "原价:" + iOldNum.ToString();

            rcScript.Get("Text_NowPrice").GetComponent<Text>().text = ItemIDNum.ToString();
        }



    }
    /// <summary>
    /// Ownership means the skin is in the user's battlefield or main-scene skin list. Unlike the
    /// hero tile, only the buy button's visibility changes here, not its interactability. The
    /// method returns null when there is no iIcon or the row is another category, and in that case
    /// the buy controls are left as they were.
    /// </summary>
    private Sprite GetShowSprite()
    {
        if (CSVHelper.IsSkin_BattleScene(CsvShopInfo))
        {
            var isContain = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.BattleFieldSkinList.Contains(CsvShopInfo.iSkinId);
            m_bIsUsing = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.BattleFieldSkinID == CsvShopInfo.iSkinId;

            m_kButton_Buy.gameObject.SetActive(!isContain);
            m_kText_Buy.text = isContain ? "已拥有" : "购买";
            m_kRcScript.Get("Root_Price").SetActive(!isContain);
            if (string.IsNullOrEmpty(CsvShopInfo.iIcon))
                return null;
            else
                return UIManager.Instance.GetImageSprite(CsvShopInfo.iIcon, "DynUI_Utility"); ;
        }
        else if (CSVHelper.IsSkin_MainScene(CsvShopInfo))
        {
            var isContain = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.MainSceneSkinList.Contains(CsvShopInfo.iSkinId);
            m_bIsUsing = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.MainSceneSkinID == CsvShopInfo.iSkinId;

            m_kButton_Buy.gameObject.SetActive(!isContain);
            m_kText_Buy.text = isContain ? "已拥有" : "购买";
            m_kRcScript.Get("Root_Price").SetActive(!isContain);

            if (string.IsNullOrEmpty(CsvShopInfo.iIcon))
                return null;
            else
                return UIManager.Instance.GetImageSprite(CsvShopInfo.iIcon, "DynUI_Utility"); ;
        }

        return null;
    }
    private void onClickButton_CallBack()
    {
        SetIsSelectActive();
    }

    public void SetIsSelectActive()
    {
        // Only the shop ID goes to the owner, which decides what a tap does.
        m_kAction?.Invoke(m_iConfigShopId);
    }

    public void SetIsUsingActive()
    {
    }
    /// <summary>
    /// Removes every listener added in Start and drops the callback before the base teardown.
    /// </summary>
    public override void End()
    {
        m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onClickButton_CallBack);
        m_kButton_Buy.onClick.RemoveListener(onClickButton_Buy);
        m_kAction = null;

        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLockSkin);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLockSkin);

        base.End();
    }

}
