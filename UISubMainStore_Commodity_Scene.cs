/*
 * Shows a battlefield or main-scene skin tile that has no buy button. It displays the name and
 * picture, a lock when the skin is not in the user's list, and a use mark when it is the equipped
 * skin. Tapping hands the shop ID and the select-background object to the owner's callback, which
 * decides what to highlight. The shop row is re-read through CsvShopInfo on every access, and a
 * matching battlefield or main-scene unlock event reruns Refresh.
 */
using Common;
using Protocol;
using System;
using UnityEngine;
using UnityEngine.UI;

public class UISubMainStore_Commodity_Scene : UISubBase
{
    int m_iConfigShopId;
    Action<int, GameObject> m_kAction;
    private Image m_kImage_Show;
    private GameObject m_kImage_UseMark;
    private Text m_kText_Name;
    GameObject m_kImage_Lock;
    GameObject m_kImage_SelectBG;
    /// <summary>
    /// GetShowSprite sets this to whether the skin is currently equipped, and SetIsUsingActive
    /// reads it, so SetIsUsingActive is only meaningful after Start.
    /// </summary>
    bool m_bIsUsing;

    private Config_Shop_Object CsvShopInfo
    {
        // Fetches the row on every access instead of caching it.
        get { return Config_Shop.Instance.Get(m_iConfigShopId); }
    }

    public UISubMainStore_Commodity_Scene(int ShopId, Action<int, GameObject> action)
    {
        m_iConfigShopId = ShopId;
        m_kAction = action;
    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be a Transform.
        Transform rootParent = (Transform)p[0];

        m_kUIObject.transform.SetParent(rootParent, false);

        m_kUIObject.GetComponent<Button>().onClick.AddListener(onClickButton_CallBack);


        m_kImage_Show = m_kRcScript.Get("Image_Show").GetComponent<Image>();
        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        m_kImage_UseMark = m_kRcScript.Get("Image_UseMark");
        m_kImage_Lock = m_kRcScript.Get("Image_Lock");
        m_kImage_SelectBG = m_kRcScript.Get("Image_SelectBG");

        // These are the defaults before Refresh: unselected, not in use and locked. Refresh then
        // corrects the use mark and lock for the two scene categories.
        m_kImage_SelectBG.SetActive(false);
        m_kImage_UseMark.SetActive(false);
        m_kImage_Lock.SetActive(true);

        m_kRcScript.Get("Image_SelectBG");

        EventLib.AddListener<int,int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLockCharacterSkin);
        EventLib.AddListener<int,int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLockCharacterSkin);

        Refresh();
    }

    /// <summary>
    /// Compares the event's skin ID with the row's iSkinId.
    /// </summary>
    void onEventCallBack_RltUnLockCharacterSkin(int iSkinID, int iAssetID)
    {
        if (iSkinID == CsvShopInfo.iSkinId)
        {
            Refresh();
        }
    }

    void Refresh()
    {
        m_kText_Name.text = CsvShopInfo.kName;

        Sprite itemSprite = GetShowSprite();

        m_kImage_Show.sprite = itemSprite;

    }

    /// <summary>
    /// Handles battlefield and main-scene rows only. It returns null when iIcon is empty or the row
    /// is neither category, and in the latter case the lock and use mark keep their Start defaults.
    /// </summary>
    private Sprite GetShowSprite()
    {
        if (CSVHelper.IsSkin_BattleScene(CsvShopInfo))
        {
            var isContain = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.BattleFieldSkinList.Contains(CsvShopInfo.iSkinId);
            m_bIsUsing = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.BattleFieldSkinID == CsvShopInfo.iSkinId;

            m_kImage_UseMark.SetActive(m_bIsUsing);

            m_kImage_Lock.SetActive(!isContain);

            if (string.IsNullOrEmpty(CsvShopInfo.iIcon))
                return null;
            else
                return UIManager.Instance.GetImageSprite(CsvShopInfo.iIcon, "DynUI_Utility"); ;
        }
        else if(CSVHelper.IsSkin_MainScene(CsvShopInfo))
        {
            var isContain = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.MainSceneSkinList.Contains(CsvShopInfo.iSkinId);
            m_bIsUsing = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.MainSceneSkinID == CsvShopInfo.iSkinId;

            m_kImage_UseMark.SetActive(m_bIsUsing);

            m_kImage_Lock.SetActive(!isContain);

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
        // Passes the select background so the owner can switch it, for example hiding the
        // previously selected tile's background and showing this one.
        m_kAction?.Invoke(m_iConfigShopId, m_kImage_SelectBG);
    }

    public void SetIsUsingActive()
    {
        // Highlights the tile when its skin is the equipped one, as computed by the last Refresh.
        m_kImage_SelectBG.SetActive(m_bIsUsing);
    }

    public override void End()
    {
        m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onClickButton_CallBack);
        // With the action set to null, any later SetIsSelectActive call does nothing.
        m_kAction = null;
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLockCharacterSkin);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLockCharacterSkin);
        base.End();
    }

}
