/*
 * Builds one store tile for a hero, hero-skin, head-frame or head-icon shop row. The constructor
 * caches the Config_Shop row. Start parents the prefab under the Transform passed as p[0], wires
 * two buttons and six unlock events, and then calls Refresh. Refresh fills in the name and
 * picture, rebuilds the price rows, and sets the lock, buy-button and badge state; GetShowSprite
 * also decides ownership and switches the buy label. An unlock event whose skin ID matches the row
 * triggers another Refresh, so the tile follows purchases made elsewhere, and End undoes each
 * subscription made in Start.
 */
using Common;
using Protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.UI.GridLayoutGroup;

public class UISubMainStore_Commodity : UISubBase
{
    int m_iConfigShopId;
    /// <summary>
    /// The shop row is fetched once in the constructor, and every later Refresh reads this same
    /// object instead of looking the row up again.
    /// </summary>
    private Config_Shop_Object m_kConfigInfo;
    private Button m_kButton_Buy;
    private Image m_kImage_Show;
    private Text m_kText_Name;
    private Text m_kText_Buy;
    private Text m_kText_Mark;
    private Transform m_kRoot_Price;
    private Button m_kButton_SkipUI;
    public UISubMainStore_Commodity(int ShopId)
    {
        m_iConfigShopId = ShopId;
        m_kConfigInfo = Config_Shop.Instance.Get(m_iConfigShopId);

    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        // Start expects p[0] to be a Transform; any other argument fails the cast.
        Transform rootParent = (Transform)p[0];

        m_kUIObject.transform.SetParent(rootParent, false);

        m_kButton_Buy = m_kRcScript.Get("Button_Buy").GetComponent<Button>();
        m_kButton_Buy.onClick.AddListener(onClickButton_Buy);
        // The background image also acts as a button, and it leads to a detail view rather than
        // straight to purchase for hero rows.
        m_kButton_SkipUI = m_kRcScript.Get("Image_BG").GetComponent<Button>();
        m_kButton_SkipUI.onClick.AddListener(onClickButton_SkipUI);
        m_kImage_Show = m_kRcScript.Get("Image_Show").GetComponent<Image>();
        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        m_kText_Buy = m_kRcScript.Get("Text_Buy").GetComponent<Text>();
        m_kText_Mark = m_kRcScript.Get("Text_Mark").GetComponent<Text>();


        m_kRoot_Price = m_kRcScript.Get("Root_Price").transform;

        // All six unlock events share one handler that filters only by skin ID, so an event from
        // any category carrying a matching ID refreshes this tile.
        EventLib.AddListener<int,int>(UIMainStore_Event.RltUnLockCharacterSkin, onEventCallBack_RltUnLock);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacter, onEventCallBack_RltUnLock);

        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLock);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLock);

        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterHeadIconID, onEventCallBack_RltUnLock);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterFrameID, onEventCallBack_RltUnLock);

        // Refresh must run after the lookups above because it reads every cached component.
        Refresh();
    }

    /// <summary>
    /// Hero rows open the hero view with iSkinId as the first argument. Hero-skin rows first
    /// resolve the owning character, so the view gets the character ID plus the skin ID. Frame and
    /// icon rows have no detail view and go straight to purchase. Rows of any other category do
    /// nothing.
    /// </summary>
    private void onClickButton_SkipUI()
    {
        if (CSVHelper.IsSkin_Hero(m_kConfigInfo))
        {
            UIManager.Instance.CreateUI<UIMainHero>(UI_LAYOUT.Normal, m_kConfigInfo.iSkinId);
        }
        else if (CSVHelper.IsSkin_HeroSkin(m_kConfigInfo))
        {
            var config =  CSVHelper.GetConfigCharacter_Object(Config_PlayerCharacterSkin.Instance.Get(m_kConfigInfo.iSkinId));
            UIManager.Instance.CreateUI<UIMainHero>(UI_LAYOUT.Normal, config.iID,m_kConfigInfo.iSkinId);
        }
        else if(CSVHelper.IsSkin_HeadFrame(m_kConfigInfo))
        {
            onClickButton_Buy();
        }
        else if (CSVHelper.IsSkin_HeadIcon(m_kConfigInfo))
        {
            onClickButton_Buy();
        }
    }

    /// <summary>
    /// Only the skin ID is compared; iAssetID is ignored.
    /// </summary>
    private void onEventCallBack_RltUnLock(int iSkinID, int iAssetID)
    {
        if(m_kConfigInfo.iSkinId == iSkinID)
        {
            Refresh();
        }
    }

    /// <summary>
    /// Order matters here. GetShowSprite sets the buy button's visibility and label, and the
    /// interactable check further down counts the price rows that SetPrice has just built.
    /// </summary>
    private void Refresh()
    {

        m_kText_Name.text = m_kConfigInfo.kName;

        Sprite itemSprite = GetShowSprite();

        m_kImage_Show.sprite = itemSprite;

        SetPrice();

        // The lock overlay is shown whenever the row cannot be unlocked.
        m_kRcScript.Get("Image_Lock").SetActive(!m_kConfigInfo.bCanUnLock);

        // Buying needs at least one price row and an unlockable row. A row with a null
        // kUnLockPrice gets no price rows, so its button stays non-interactable.
        m_kButton_Buy.interactable = m_kRoot_Price.transform.childCount > 0 && m_kConfigInfo.bCanUnLock;

        m_kRcScript.Get("Root_Mark").SetActive(m_kConfigInfo.kMark != null);

        // kMark[0] picks the badge: "1" shows the discount image, "2" shows the new-item image,
        // and anything else hides the whole mark root. A non-null kMark must hold at least one
        // entry.
        if(m_kConfigInfo.kMark != null)
        {
            switch (m_kConfigInfo.kMark[0])
            {
                case "1":
                    m_kRcScript.Get("Image_NewMark").SetActive(false);
                    m_kRcScript.Get("Image_Discount").SetActive(true);
                    break;
                case "2":
                    m_kRcScript.Get("Image_NewMark").SetActive(true);
                    m_kRcScript.Get("Image_Discount").SetActive(false);
                    break;
                default:
                    m_kRcScript.Get("Root_Mark").SetActive(false);
                    break;
            }

            // The badge text is the second entry only when the list has exactly two entries. For
            // example, ["1","x"] shows the discount badge with text "x", while ["2"] shows the new
            // badge with empty text.
            m_kText_Mark.text = m_kConfigInfo.kMark.Count == 2 ? m_kConfigInfo.kMark[1] : "";
        }
       

    }

    /// <summary>
    /// Shows the discounted price when kDiscount exists, passing kUnLockPrice as the original for
    /// comparison; otherwise it shows the unlock price alone, and with no unlock price there are no
    /// rows.
    /// </summary>
    private void SetPrice()
    {
        UIManager.ClearChildren(m_kRoot_Price.gameObject);
        if (m_kConfigInfo.kUnLockPrice != null)
        {
            if (m_kConfigInfo.kDiscount == null)
            {
                RefreshPrice(m_kConfigInfo.kUnLockPrice,null);
            }
            else
            {
                RefreshPrice(m_kConfigInfo.kDiscount, m_kConfigInfo.kUnLockPrice);
            }
        }
    }

    /// <summary>
    /// The first map is the price to display and the second, which may be null, is the original.
    /// Each currency entry gets one pooled price row. For example, kDiscount {101:80} with
    /// kUnLockPrice {101:100} gives a now-price of "80" and a visible old price of 100.
    /// </summary>
    private void RefreshPrice(Dictionary<int, int> kDiscount, Dictionary<int, int> kUnLockPrice )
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
            // When the original map is null or has no entry for this item, iOldNum stays 0,
            // because TryGetValue yields 0 on a miss, and the old-price text is hidden.
            kUnLockPrice?.TryGetValue(ItemID, out iOldNum);
            rcScript.Get("Text_OldPrice").SetActive(iOldNum != 0);
            rcScript.Get("Text_OldPrice").GetComponent<Text>().text = "原价:" + iOldNum.ToString();

            rcScript.Get("Text_NowPrice").GetComponent<Text>().text = ItemIDNum.ToString();
        }



    }

    /// <summary>
    /// Ownership is checked against the user's role data for each category. The sprite is the shop
    /// row's iIcon from DynUI_Utility when set, and otherwise the category config's art from
    /// DynUI_PlayerPic. Categories other than these four leave the sprite null and count as not
    /// owned.
    /// </summary>
    private Sprite GetShowSprite()
    {
        bool IsHave = false;
        Sprite itemSprite = null;
        if (CSVHelper.IsSkin_HeroSkin(m_kConfigInfo))
        {
            IsHave = IsHaveHeroSkin(m_kConfigInfo.iSkinId);
            var config = Config_PlayerCharacterSkin.Instance.Get(m_kConfigInfo.iSkinId);
            if(string.IsNullOrEmpty(m_kConfigInfo.iIcon))
                itemSprite = UIManager.Instance.GetImageSprite(config.kBodyIcon, "DynUI_PlayerPic");
            else
                itemSprite = UIManager.Instance.GetImageSprite(m_kConfigInfo.iIcon, "DynUI_Utility");

        }
        else if (CSVHelper.IsSkin_Hero(m_kConfigInfo))
        {
            // For hero rows, iSkinId serves both as the character key for ownership and as the key
            // into Config_PlayerCharacterSkin.
            IsHave = IsHaveHero(m_kConfigInfo.iSkinId);
            var config = Config_PlayerCharacterSkin.Instance.Get(m_kConfigInfo.iSkinId);
            if (string.IsNullOrEmpty(m_kConfigInfo.iIcon))
                itemSprite = UIManager.Instance.GetImageSprite(config.kBodyIcon, "DynUI_PlayerPic");
            else
                itemSprite = UIManager.Instance.GetImageSprite(m_kConfigInfo.iIcon, "DynUI_Utility");
        }
        else if(CSVHelper.IsSkin_HeadFrame(m_kConfigInfo))
        {
            IsHave = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterFrameList.Contains(m_kConfigInfo.iSkinId);
            var config = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kConfigInfo.iSkinId);
            if (string.IsNullOrEmpty(m_kConfigInfo.iIcon))
                itemSprite = UIManager.Instance.GetImageSprite(config.kAssetName, "DynUI_PlayerPic");
            else
                itemSprite = UIManager.Instance.GetImageSprite(m_kConfigInfo.iIcon, "DynUI_Utility");
        }
        else if (CSVHelper.IsSkin_HeadIcon(m_kConfigInfo))
        {
            IsHave = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterHeadIconList.Contains(m_kConfigInfo.iSkinId);
            var config = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kConfigInfo.iSkinId);
            if (string.IsNullOrEmpty(m_kConfigInfo.iIcon))
                itemSprite = UIManager.Instance.GetImageSprite(config.kAssetName, "DynUI_PlayerPic");
            else
                itemSprite = UIManager.Instance.GetImageSprite(m_kConfigInfo.iIcon, "DynUI_Utility");
        }

        // Owned items hide the buy button and switch the buy text and its colour to the owned
        // state.
        m_kButton_Buy.gameObject.SetActive(!IsHave);
        m_kText_Buy.text = IsHave ? "已拥有" : "购买";
        m_kText_Buy.color = UILib.HexToColor(IsHave ? "D6F9FC" : "FFF5cc");
        return itemSprite;
    }
    /// <summary>
    /// The hero counts as owned only if the character map has an entry for the ID and that entry's
    /// IsUnLock flag is set.
    /// </summary>
    private bool IsHaveHero(int iCharacterID)
    {
        var userHeroList = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap;
        userHeroList.TryGetValue(iCharacterID, out Protocol.ST_CHARACTER_ITEM kCharacterItem);

        if (kCharacterItem == null || kCharacterItem.IsUnLock == false)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Resolves the skin's owning character through SkinID_CharacterObjDict, then checks that
    /// character's SkinList. The skin ID is expected to be in that dictionary. A character missing
    /// from the user's map counts as not owned.
    /// </summary>
    private bool IsHaveHeroSkin(int iSkinID)
    {
      
        CSVHelper.SkinID_CharacterObjDict.TryGetValue(iSkinID, out var OwnerCharactorConfig);

        var userHeroList = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap;
        userHeroList.TryGetValue(OwnerCharactorConfig.iID, out ST_CHARACTER_ITEM kCharacterItem);

        if (kCharacterItem == null)
        {
            return false;
        }
        else
        {
            return kCharacterItem.SkinList.Contains(iSkinID);
        }
    }

    /// <summary>
    /// Opens the purchase dialog keyed by shop ID, not by skin ID.
    /// </summary>
    void onClickButton_Buy()
    {
        UIManager.Instance.CreateUI<UISubMainStore_EnterBuy>(UI_LAYOUT.Normal, m_iConfigShopId);
    }
    /// <summary>
    /// Mirrors Start by removing the six event listeners and both button listeners, then clears the
    /// price root before the base teardown.
    /// </summary>
    public override void End()
    {

        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterSkin, onEventCallBack_RltUnLock);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacter, onEventCallBack_RltUnLock);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLock);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLock);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterHeadIconID, onEventCallBack_RltUnLock);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterFrameID, onEventCallBack_RltUnLock);

        m_kButton_SkipUI.onClick.RemoveListener(onClickButton_SkipUI);
        m_kButton_Buy.onClick.RemoveListener(onClickButton_Buy);
        UIManager.ClearChildren(m_kRoot_Price.gameObject);
        base.End();
    }

}
