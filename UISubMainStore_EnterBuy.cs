/*
 * Shows the detail-and-buy panel for one shop entry and sends the unlock request for it. Start
 * reads the shop ID and registers six unlock-result listeners. It then shows one of three display
 * roots, chosen by the entry's kind, and calls SetPrice, which builds one pooled pay button per
 * price entry. A button click checks the player's assets and calls Send_EnterBuy, which sends the
 * request that matches the kind. When a result event arrives, CreatUIGetSomething opens the reward
 * popup and closes this panel, and End removes the listeners and returns the pooled buttons.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 详情进场购买
/// </summary>
public class UISubMainStore_EnterBuy : UIBase
{
    /// <summary>
    /// Holds the pooled button objects that SetPrice fetches, so that End can recycle each of them.
    /// </summary>
    List<GameObject> m_kUiSubList = new List<GameObject>();
    private int m_iConfigShopId;
    private Image m_kImage_Skin;
    private Image m_kImage_Attribute;
    private Image m_kImage_SceneShow;
    private Text m_kText_Name;
    private Text m_kText_Name2;
    private Text m_kText_ShortDesc;
    private Text m_kText_ShortDesc2;
    private Text m_kText_Attribute;
    private Text m_kText_Title;
    private Button m_kButton_Close;
    private Image m_kImage_Skin2;

    /// <summary>
    /// Looked up again from m_iConfigShopId on every access, so it only gives the right entry after
    /// Start has set that field.
    /// </summary>
    Config_Shop_Object CsvShopInfo { get { return Config_Shop.Instance.Get(m_iConfigShopId); } }

    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be a boxed int; any other type makes this cast throw before any listener is
        // added.
        m_iConfigShopId = (int)p[0];
        // These six registrations must stay paired with the RemoveListener calls in End, or the
        // handlers outlive the panel.
        Common.EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacter, onEventCallBack_RltUnLockCharacter);
        Common.EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterSkin, onEventCallBack_RltUnLockCharacterSkin);
        Common.EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLockBattleFieldSkin);
        Common.EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLockMainSceneSkin);
        Common.EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterHeadIconID, onEventCallBack_RltUnLockCharacterHeadIconID);
        Common.EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterFrameID, onEventCallBack_RltUnLockCharacterFrameID);
        m_kImage_Skin = m_kRcScript.Get("Image_Skin").GetComponent<Image>();
        m_kImage_Skin2 = m_kRcScript.Get("Image_Skin2").GetComponent<Image>();
        m_kImage_Attribute = m_kRcScript.Get("Image_Attribute").GetComponent<Image>();
        m_kImage_SceneShow = m_kRcScript.Get("Image_SceneShow").GetComponent<Image>();
        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        m_kText_Name2 = m_kRcScript.Get("Text_Name2").GetComponent<Text>();
        m_kText_ShortDesc = m_kRcScript.Get("Text_ShortDesc").GetComponent<Text>();
        m_kText_ShortDesc2 = m_kRcScript.Get("Text_ShortDesc2").GetComponent<Text>();
        m_kText_Attribute = m_kRcScript.Get("Text_Attribute").GetComponent<Text>();
        m_kText_Title = m_kRcScript.Get("Text_Title").GetComponent<Text>();
        m_kButton_Close = m_kRcScript.Get("Button_Close").GetComponent<Button>();
        m_kButton_Close.onClick.AddListener(onClickButton_Close);
        // All three roots are hidden first so that only the matching branch shows one of them; an
        // entry that matches no branch shows no root but still gets price buttons.
        m_kRcScript.Get("Root_HeadFrameOrIcon").SetActive(false);
        m_kRcScript.Get("Root_HeroOrSkin").SetActive(false);
        m_kRcScript.Get("Root_Scene").SetActive(false);
        if (CSVHelper.IsSkin_HeadFrame(CsvShopInfo))
        {
            m_kRcScript.Get("Root_HeadFrameOrIcon").SetActive(true);
            m_kText_Title.text = "头像框购买";
            var _CharFrame = Config_PlayerCharacterAsset_Frame.Instance.Get(CsvShopInfo.iSkinId);
            m_kImage_Skin2.sprite = UIManager.Instance.GetImageSprite(_CharFrame.kAssetName, "DynUI_PlayerPic");
            m_kText_Name2.text = _CharFrame.kName;
        }
        else if (CSVHelper.IsSkin_HeadIcon(CsvShopInfo))
        {
            m_kRcScript.Get("Root_HeadFrameOrIcon").SetActive(true);
            m_kText_Title.text = "头像购买";
            var _CharHeadIcon = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(CsvShopInfo.iSkinId);
            m_kImage_Skin2.sprite = UIManager.Instance.GetImageSprite(_CharHeadIcon.kAssetName, "DynUI_PlayerPic");
            m_kText_Name2.text = _CharHeadIcon.kName;
        }
        else if (CSVHelper.IsSkin_HeroSkin(CsvShopInfo) || CSVHelper.IsSkin_Hero(CsvShopInfo))
        {
            // Heroes and hero skins share one layout and differ only in the title text.
            m_kRcScript.Get("Root_HeroOrSkin").SetActive(true);
            if (CSVHelper.IsSkin_Hero(CsvShopInfo))
            {
                m_kText_Title.text = "英雄购买";
            }
            else m_kText_Title.text = "皮肤购买";
            var _CharSkin = Config_PlayerCharacterSkin.Instance.Get(CsvShopInfo.iSkinId);
            // The character is resolved from the skin config; if it is missing, the method logs
            // and returns before SetPrice, so no buy buttons appear, yet the listeners stay
            // registered until End.
            var _CharHero = CSVHelper.GetConfigCharacter_Object(_CharSkin);
            if (_CharHero == null)
            {
                LoggerLib.Debug("数据异常:" + m_iConfigShopId);
                return;
            }
            m_kImage_Skin.sprite = UIManager.Instance.GetImageSprite(_CharSkin.kBodyIcon, "DynUI_PlayerPic");
            m_kImage_Attribute.sprite = UIManager.Instance.GetImageSprite(_CharHero.kHeroSkillIcon, "DynUI_PlayerPic");
         
            m_kText_Name.text = _CharSkin.kName;
            m_kText_Attribute.text = _CharHero.kHeroSkillDesc;
        }
        else if (CSVHelper.IsSkin_BattleScene(CsvShopInfo) || CSVHelper.IsSkin_MainScene(CsvShopInfo))
        {
            m_kRcScript.Get("Root_Scene").SetActive(true);
            // Battle scenes and main-interface scenes share the scene root and differ only in the
            // title, and their preview sprite comes from the shop entry's own icon rather than
            // from a skin config.
            m_kText_Title.text = CSVHelper.IsSkin_BattleScene(CsvShopInfo) ? "战斗场景购买" : "主界面购买";
            m_kImage_SceneShow.sprite= UIManager.Instance.GetImageSprite(CsvShopInfo.iIcon, "DynUI_Utility");
        }
        SetPrice();
    }

    /// <summary>
    /// Each result handler maps the returned skin ID to a shop ID through the dictionary for its
    /// kind; it does not compare the result with m_iConfigShopId. If the skin ID is absent,
    /// TryGetValue leaves the key at the int default, and CreatUIGetSomething decides whether that
    /// ID has a shop config.
    /// </summary>
    void onEventCallBack_RltUnLockCharacterFrameID(int iSkinID, int iAssetID)
    {
        CSVHelper.SkinId_ShopId_HeadFrame.TryGetValue(iSkinID, out var _kKey);
        CreatUIGetSomething(_kKey);
    }

    void onEventCallBack_RltUnLockCharacterHeadIconID(int iSkinID, int iAssetID)
    {
        CSVHelper.SkinId_ShopId_HeadIcon.TryGetValue(iSkinID, out var _kKey);
        CreatUIGetSomething(_kKey);
    }

    void onEventCallBack_RltUnLockMainSceneSkin(int iSkinID, int iAssetID)
    {
        CSVHelper.SkinId_ShopId_MainScene.TryGetValue(iSkinID, out var _kKey);
        CreatUIGetSomething(_kKey);
    }

    void onEventCallBack_RltUnLockBattleFieldSkin(int iSkinID, int iAssetID)
    {
        CSVHelper.SkinId_ShopId_BattleScene.TryGetValue(iSkinID, out var _kKey);
        CreatUIGetSomething(_kKey);
    }

    void onEventCallBack_RltUnLockCharacterSkin(int iSkinID, int iAssetID)
    {
        CSVHelper.SkinId_ShopId_HeroSkin.TryGetValue(iSkinID, out var _kKey);
        CreatUIGetSomething(_kKey);
    }

    void onEventCallBack_RltUnLockCharacter(int iSkinID, int iAssetID)
    {
        // Hero results go through the hero dictionary, so the popup receives that hero's shop ID.
        CSVHelper.SkinId_ShopId_Hero.TryGetValue(iSkinID, out var _kKey);
        CreatUIGetSomething(_kKey);
    }

    void CreatUIGetSomething(int iShopID)
    {
        // Guards the popup against an ID with no shop config; in that case the error is logged and
        // this panel stays open.
        if (Config_Shop.Instance.Get(iShopID) == null)
        {
            LoggerLib.Error("数据错误 iShopID:" + iShopID);
            return;
        }
       
        UIManager.Instance.CreateUI<UICommon_GetSomething>(UI_LAYOUT.Normal, iShopID);
        // Closing here removes this panel's listeners and pooled buttons once the popup has been
        // opened.
        End();
    }

    void SetPrice()
    {
        // With no unlock price no buttons are built, and the panel offers no purchase action.
        if (CsvShopInfo.kUnLockPrice != null)
        {         
            // A non-null discount table replaces the whole price table, not entry by entry. For
            // example, prices {A: 100} with discount {A: 80} show one button reading 80.
            Dictionary<int, int> _Dic = CsvShopInfo.kDiscount ?? CsvShopInfo.kUnLockPrice;
            // One button is built per currency key, so an item payable in two currencies gets two
            // buttons.
            foreach (var c in _Dic)
            {
                // These locals are declared inside the loop, so each click lambda captures its own
                // asset ID and price.
                var assetID = c.Key;
                var iNowPrice = c.Value;
                GameObject Buy_Prefab = ObjectPool.Instance.Fetch("UISubMainStore_EnterBuy_Button", "UIPrefab");
                // The button is tracked right after the fetch so that End returns it to the pool.
                m_kUiSubList.Add(Buy_Prefab);
                var parent = m_kRcScript.Get("Root_EnterButton").transform;
                // Passing false keeps the prefab's local layout instead of preserving its world
                // position.
                Buy_Prefab.transform.SetParent(parent, false);
                ReferenceCollector rc = Buy_Prefab.GetComponent<ReferenceCollector>();
                UILib.SetAssetItemIcon(rc.Get("Image_Icon").GetComponent<Image>(), assetID);
                Text Text_NowPrice = rc.Get("Text_NowPrice").GetComponent<Text>();
                Text_NowPrice.text = iNowPrice.ToString();
                // For asset IDs above 10000 the label also shows the amount held, read from the
                // asset map; a missing entry shows 0.
                if (assetID > 10000)
                {                   
                    UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(assetID, out long _lHas);
                    Text_NowPrice.text += string.Format("(已拥有:{0})", _lHas);
                }
                var isEnough = AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, assetID, iNowPrice, false);
                // The text is red when the player's assets fall short and pale yellow otherwise;
                // this reflects the assets held when the button was built.
                Text_NowPrice.color = UILib.HexToColor(!isEnough ? "FF5C5C" : "FFF5A3");
                // A pooled button may still hold a handler from its earlier use, so old listeners
                // are dropped before the new one is added.
                rc.Get("Button_Enter").GetComponent<Button>().onClick.RemoveAllListeners();
                rc.Get("Button_Enter").GetComponent<Button>().onClick.AddListener(() =>
                {
                    // Checked again on click because assets may have changed since the label was
                    // coloured; if they fall short, nothing is sent.
                    if (!AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, assetID, iNowPrice, true))
                    {
                        return;                      
                    }
                    Send_EnterBuy(assetID);
                });
            }              
        }
    }

    /// <summary>
    /// Picks the request using the same kind tests as Start and sends the chosen asset ID together
    /// with the entry's skin ID. Hero is tested before HeroSkin here, so an entry that matches both
    /// is sent as a hero unlock.
    /// </summary>
    private void Send_EnterBuy(int kAssetID)
    {     
        if (CSVHelper.IsSkin_HeadFrame(CsvShopInfo))
        {
            var msg = new AutoGen.Client2GameServer_ReqUnLockCharacterFrameID_Sender();
            { msg.m_kMessage.AssetID = kAssetID; msg.m_kMessage.CharacterFrameID = CsvShopInfo.iSkinId; };
            msg.Send(NetHelper.GetGameServerSession());
        }
        else if (CSVHelper.IsSkin_HeadIcon(CsvShopInfo))
        {
            var msg = new AutoGen.Client2GameServer_ReqUnLockCharacterHeadIconID_Sender();
            { msg.m_kMessage.AssetID = kAssetID; msg.m_kMessage.CharacterHeadIconID = CsvShopInfo.iSkinId; };
            msg.Send(NetHelper.GetGameServerSession());
        }
        else if (CSVHelper.IsSkin_Hero(CsvShopInfo))
        {
            var msg = new AutoGen.Client2GameServer_ReqUnLockCharacter_Sender();
            { msg.m_kMessage.AssetID = kAssetID; msg.m_kMessage.ConfigID = CsvShopInfo.iSkinId; };
            msg.Send(NetHelper.GetGameServerSession());
        }
        else if (CSVHelper.IsSkin_HeroSkin(CsvShopInfo))
        {
            // A hero-skin request also needs the owning character's ID; if the skin has no
            // character entry, nothing is sent and the panel stays open.
            var hasValue = CSVHelper.SkinID_CharacterObjDict.TryGetValue(CsvShopInfo.iSkinId, out var _CharacterObj);
            if (hasValue)
            {
                var msg = new AutoGen.Client2GameServer_ReqUnLockCharacterSkin_Sender();
                { msg.m_kMessage.AssetID = kAssetID; msg.m_kMessage.CharID = _CharacterObj.iID;msg.m_kMessage.SkinID = CsvShopInfo.iSkinId; };
                msg.Send(NetHelper.GetGameServerSession());           
            }
        }
        else if (CSVHelper.IsSkin_BattleScene(CsvShopInfo))
        {
            var msg = new AutoGen.Client2GameServer_ReqUnLockBattleFieldSkin_Sender();
            { msg.m_kMessage.AssetID = kAssetID;msg.m_kMessage.SkinID = CsvShopInfo.iSkinId; };
            msg.Send(NetHelper.GetGameServerSession());
        }
        else if (CSVHelper.IsSkin_MainScene(CsvShopInfo))
        {
            var msg = new AutoGen.Client2GameServer_ReqUnLockMainSceneSkin_Sender();
            { msg.m_kMessage.AssetID = kAssetID; msg.m_kMessage.SkinID = CsvShopInfo.iSkinId; };
            msg.Send(NetHelper.GetGameServerSession());
        }
    }

    void onClickButton_Close()
    {
        End();
    }

    public override void End()
    {

        // These removals mirror the registrations in Start one for one.
        Common.EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacter, onEventCallBack_RltUnLockCharacter);
        Common.EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterSkin, onEventCallBack_RltUnLockCharacterSkin);
        Common.EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLockBattleFieldSkin);
        Common.EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLockMainSceneSkin);
        Common.EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterHeadIconID, onEventCallBack_RltUnLockCharacterHeadIconID);
        Common.EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterFrameID, onEventCallBack_RltUnLockCharacterFrameID);
        m_kButton_Close.onClick.RemoveListener(onClickButton_Close);

        // Returns every pooled price button. The list is cleared afterwards so that a second End
        // does not recycle the same objects again.
        for (int i = 0; i < m_kUiSubList.Count; i++)
        {
            ObjectPool.Instance.Recycle(m_kUiSubList[i]);
        }
        m_kUiSubList.Clear();
        // The base End runs last, after this panel's own cleanup.
        base.End();
    }
}
