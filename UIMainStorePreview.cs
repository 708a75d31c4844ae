/*
 * Previews and buys scene skins for the battle field and the main scene. Start reads a shop ID
 * from p[0], registers for unlock and change results, and builds a row of entries for that item's
 * scene kind, one for each unlockable shop entry. Clicking an entry makes it current;
 * RefreshCurrent then shows its Spine or image background and sets the Enter button to in use,
 * use, or buy with a price. Enter sends a change request or an unlock request. An unlock result
 * for the current skin is followed by a change request, and each change result rebuilds the entry
 * row.
 */
using System.Collections.Generic;
using Common;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UIMainStorePreview : UIBase
{
    /// <summary>
    /// Commodity entries built by CreateUISub; they are ended and cleared before every rebuild and
    /// in End.
    /// </summary>
    protected List<UISubBase> m_kUIStoreContentList = new List<UISubBase>();
    private int m_iShopId;
    private Config_Shop_Object m_kConfigShopObject;
    private Button m_kButton_Return;
    private SkeletonGraphic m_kSpine_BatlleScene;
    private Image m_kImage_MainScene;
    private GameObject m_kSelectUI;
    private Button m_kButton_Enter;
    /// <summary>
    /// Ownership and in-use flags for the current entry, set only by RefreshCurrent and read by the
    /// Enter and unlock handlers.
    /// </summary>
    private bool m_bCurrentIsHave;
    private bool m_bCurrentIsUsing;
    private Text m_kText_Enter;
    private Text m_kText_NowPrice;
    private Image m_kImage_Icon;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_iShopId = (int)p[0];
        m_kConfigShopObject = Config_Shop.Instance.Get(m_iShopId);

        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);

        m_kButton_Enter = m_kRcScript.Get("Button_Enter").GetComponent<Button>();
        m_kButton_Enter.onClick.AddListener(onClickButton_Enter);

        m_kText_Enter = m_kButton_Enter.GetComponentInChildren<Text>();

        m_kText_NowPrice = m_kRcScript.Get("Text_NowPrice").GetComponent<Text>();
        m_kImage_Icon = m_kRcScript.Get("Image_Icon").GetComponent<Image>();

        m_kSpine_BatlleScene = m_kRcScript.Get("Sk_Bg").GetComponent<SkeletonGraphic>();
        m_kImage_MainScene = m_kRcScript.Get("Image_BG").GetComponent<Image>();

        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLockBattleFieldSkin);
        EventLib.AddListener<int>(UIMainStore_Event.RltChangeBattleFieldSkin, onEventCallBack_RltChangeBattleFieldSkin);

        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLockMainSceneSkin);
        EventLib.AddListener<int>(UIMainStore_Event.RltChangeMainSceneSkin, onEventCallBack_RltChangeMainSceneSkin);

        InitAndRefreshAll();
    }

    private void onEventCallBack_RltChangeMainSceneSkin(int obj)
    {
        InitAndRefreshAll();
    }

    /// <summary>
    /// When the unlock result is for the skin on screen, and that skin was neither owned nor in use
    /// at the last refresh, a change request follows, matching the buy-and-use label set in
    /// RefreshCurrent. Results for other skins are ignored.
    /// </summary>
    private void onEventCallBack_RltUnLockMainSceneSkin(int iSkinID, int iAssetID)
    {
        if (iSkinID == m_kConfigShopObject.iSkinId && !m_bCurrentIsUsing && !m_bCurrentIsHave)
        {
            ReqChangeSceneSkin();
        }
    }

    private void onEventCallBack_RltChangeBattleFieldSkin(int iSkinID)
    {
        InitAndRefreshAll();
    }

    /// <summary>
    /// Rebuilds the commodity row for whichever scene kind the current shop item belongs to; items
    /// of any other kind build nothing.
    /// </summary>
    private void InitAndRefreshAll()
    {
        if (CSVHelper.IsSkin_BattleScene(m_kConfigShopObject))
        {
            CreateUISub(CSVHelper.SkinId_ShopId_BattleScene);
        }
        else if (CSVHelper.IsSkin_MainScene(m_kConfigShopObject))
        {
            CreateUISub(CSVHelper.SkinId_ShopId_MainScene);
        }
    }

    private void onEventCallBack_RltUnLockBattleFieldSkin(int iSkinID, int iAssetID)
    {
        if (iSkinID == m_kConfigShopObject.iSkinId && !m_bCurrentIsUsing && !m_bCurrentIsHave)
        {
            ReqChangeSceneSkin();
        }
    }

    /// <summary>
    /// Sends a change request for the current skin to the game server, choosing the message type by
    /// scene kind. The screen itself only updates when a matching change event arrives.
    /// </summary>
    private void ReqChangeSceneSkin()
    {
        if (CSVHelper.IsSkin_BattleScene(m_kConfigShopObject))
        {
            new AutoGen.Client2GameServer_ReqChangeBattleFieldSkin_Sender
            {
                m_kMessage = { SkinID = m_kConfigShopObject.iSkinId }
            }.Send(NetHelper.GetGameServerSession());
        }
        else if (CSVHelper.IsSkin_MainScene(m_kConfigShopObject))
        {
            new AutoGen.Client2GameServer_ReqChangeMainSceneSkin_Sender
            {
                m_kMessage = { SkinID = m_kConfigShopObject.iSkinId }
            }.Send(NetHelper.GetGameServerSession());
        }
    }

    /// <summary>
    /// Currency asset ID of the price shown by RefreshCurrent. ReqUnlockSceneSkin sends it with the
    /// unlock request, so the last refresh decides which currency is paid.
    /// </summary>
    private int m_iAssetID;

    private void ReqUnlockSceneSkin()
    {
        if (CSVHelper.IsSkin_BattleScene(m_kConfigShopObject))
        {
            new AutoGen.Client2GameServer_ReqUnLockBattleFieldSkin_Sender
            {
                m_kMessage = { AssetID = m_iAssetID, SkinID = m_kConfigShopObject.iSkinId }
            }.Send(NetHelper.GetGameServerSession());
        }
        else if (CSVHelper.IsSkin_MainScene(m_kConfigShopObject))
        {
            new AutoGen.Client2GameServer_ReqUnLockMainSceneSkin_Sender
            {
                m_kMessage = { AssetID = m_iAssetID, SkinID = m_kConfigShopObject.iSkinId }
            }.Send(NetHelper.GetGameServerSession());
        }
    }

    /// <summary>
    /// Owned skins are switched to directly; otherwise an unlock request is sent. The in-use case
    /// does not reach here through the button, because RefreshCurrent disables it.
    /// </summary>
    private void onClickButton_Enter()
    {
        if (m_bCurrentIsHave)
        {
            ReqChangeSceneSkin();
        }
        else
        {
            ReqUnlockSceneSkin();
        }
    }

    /// <summary>
    /// Ends and clears the previous entries, then adds an entry under Content_Scene for each shop
    /// ID in the map whose config has bCanUnLock set. The entry whose shop ID equals m_iShopId is
    /// marked selected, so the selection survives a rebuild.
    /// </summary>
    private void CreateUISub(Dictionary<int, int> skinId_ShopId_Scene)
    {
        for (int i = 0; i < m_kUIStoreContentList.Count; i++)
        {
            m_kUIStoreContentList[i].End();
        }
        m_kUIStoreContentList.Clear();
        foreach (var item in skinId_ShopId_Scene)
        {
            if (Config_Shop.Instance.Get(item.Value).bCanUnLock)
            {
                UISubMainStore_Commodity_Scene uISubMainStore_Commodity_Scene = new UISubMainStore_Commodity_Scene(item.Value, onClickCallBack);
                uISubMainStore_Commodity_Scene.Creator("UISubMainStore_Commodity_Scene");
                uISubMainStore_Commodity_Scene.Start(m_kRcScript.Get("Content_Scene").transform);
                m_kUIStoreContentList.Add(uISubMainStore_Commodity_Scene);
                if (m_iShopId == item.Value)
                {
                    uISubMainStore_Commodity_Scene.SetIsSelectActive();
                }
            }
        }
    }

    /// <summary>
    /// Called by an entry when clicked. It swaps the highlight to that entry's select object, makes
    /// its shop item current and refreshes the preview and button.
    /// </summary>
    private void onClickCallBack(int iShopId, GameObject kSelectUI)
    {
        m_kSelectUI?.SetActive(false);
        m_kSelectUI = kSelectUI;
        m_kSelectUI.SetActive(true);

        m_iShopId = iShopId;
        m_kConfigShopObject = Config_Shop.Instance.Get(m_iShopId);
        RefreshCurrent();
    }

    /// <summary>
    /// Sets the ownership and in-use flags from the player's role data and shows the matching
    /// background: a Spine skeleton for battle field skins, an image for main scene skins.
    /// </summary>
    private void RefreshCurrent()
    {
        Config_BattleSkin_Object _Config_BattleSkin_Object;
        if (CSVHelper.IsSkin_BattleScene(m_kConfigShopObject))
        {
            m_bCurrentIsHave = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.BattleFieldSkinList.Contains(m_kConfigShopObject.iSkinId);
            m_bCurrentIsUsing = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.BattleFieldSkinID == m_kConfigShopObject.iSkinId;

            m_kSpine_BatlleScene.gameObject.SetActive(true);
            m_kImage_MainScene.gameObject.SetActive(false);
            _Config_BattleSkin_Object = Config_BattleSkin.Instance.Get(m_kConfigShopObject.iSkinId);
            m_kSpine_BatlleScene.skeletonDataAsset = UILib.GetSkeletonDataAsset(_Config_BattleSkin_Object.kModel);
            // Initialize(true) reinitializes the skeleton so the newly assigned data asset
            // replaces the previous one.
            m_kSpine_BatlleScene.Initialize(true);
        }
        else if (CSVHelper.IsSkin_MainScene(m_kConfigShopObject))
        {
            m_kImage_MainScene.gameObject.SetActive(true);
            m_kSpine_BatlleScene.gameObject.SetActive(false);

            m_bCurrentIsHave = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.MainSceneSkinList.Contains(m_kConfigShopObject.iSkinId);
            m_bCurrentIsUsing = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.MainSceneSkinID == m_kConfigShopObject.iSkinId;
            UILib.SetSkin_MainScene(m_kImage_MainScene, m_kConfigShopObject.iSkinId);
        }

        // The price is hidden and the button enabled by default; only the unowned, priced case
        // below shows the price again.
        m_kText_NowPrice.gameObject.SetActive(false);
        m_kButton_Enter.interactable = true;
        if (m_bCurrentIsUsing)
        {
            m_kText_Enter.text = "使用中";
            m_kButton_Enter.interactable = false;
        }
        else if (m_bCurrentIsHave)
        {
            m_kText_Enter.text = "使用";
        }
        else if (m_kConfigShopObject.kUnLockPrice == null)
        {
            Common.LoggerLib.Error("未配置价格");
            m_kButton_Enter.interactable = false;
        }
        else
        {
            if (m_kConfigShopObject.kUnLockPrice.Count > 2)
            {
                LoggerLib.Warn("设计错误  不支持显示多种货币");
            }
            // A discount table, when present, replaces the unlock price. Each entry maps a
            // currency asset ID to an amount, and the loop keeps the last one; with a single entry
            // {A: 100}, the label shows 100 and m_iAssetID becomes A.
            int price = 0;
            var kDis = m_kConfigShopObject.kDiscount;
            if (kDis is null)
            {
                kDis = m_kConfigShopObject.kUnLockPrice;
            }
            foreach (var item in kDis)
            {
                m_iAssetID = item.Key;
                price = item.Value;
            }

            m_kText_NowPrice.gameObject.SetActive(true);
            m_kText_NowPrice.text = price.ToString();
            // The price is colored by whether the player holds enough of that currency, but the
            // button stays enabled either way.
            bool enough = AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, m_iAssetID, price);
            m_kText_NowPrice.color = UILib.HexToColor(enough ? "FFF5A3" : "FF5C5C");
            UILib.SetAssetItemIcon(m_kImage_Icon, m_iAssetID);
            m_kText_Enter.text = "购买并使用";
        }
    }

    private void onClickButton_Return()
    {
        End();
    }

    /// <summary>
    /// Removes the four event listeners and two button listeners added in Start, drops the selected
    /// object reference and ends every entry before base.End.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLockBattleFieldSkin);
        EventLib.RemoveListener<int>(UIMainStore_Event.RltChangeBattleFieldSkin, onEventCallBack_RltChangeBattleFieldSkin);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLockMainSceneSkin);
        EventLib.RemoveListener<int>(UIMainStore_Event.RltChangeMainSceneSkin, onEventCallBack_RltChangeMainSceneSkin);
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        m_kButton_Enter.onClick.RemoveListener(onClickButton_Enter);
        m_kSelectUI = null;
        for (int i = 0; i < m_kUIStoreContentList.Count; i++)
        {
            m_kUIStoreContentList[i].End();
        }
        m_kUIStoreContentList.Clear();
        base.End();
    }
}
