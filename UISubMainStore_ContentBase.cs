/*
 * Hosts a scrollable grid of store tiles built from a skin-ID-to-shop-ID map. Start parents the
 * panel under the GameObject in p[0], hides the debris widget, then calls InitSubUI for the
 * subclass's grid layout and RefreshAll to build the tiles. RefreshAll scrolls to the top and
 * rebuilds: existing tiles are ended, the map is sorted by each shop row's iSortWeigh, and
 * CreatUISub creates one tile per unlockable row. The two subclasses differ in grid shape, tile
 * type and whether a debris widget is set up.
 */
using Common;
using Protocol;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UISubMainStore_ContentBase : UISubBase
{
    /// <summary>
    /// Keys are skin IDs and values are shop IDs, so each skin maps to at most one shop row.
    /// </summary>
    protected Dictionary<int, int> m_kSkinId_ShopId_Dic;
    private ScrollRect m_kScrollView_store;
    protected GridLayoutGroup m_kGridLayoutGroup;
    protected List<UISubBase> m_kUIStoreContentList = new List<UISubBase>();
    protected GameObject m_kGameObject_Debris;

    public UISubMainStore_ContentBase(Dictionary<int, int> skinId_ShopId_Dic)
    {
        m_kSkinId_ShopId_Dic = skinId_ShopId_Dic;
    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be a GameObject; "as" yields null for anything else, and the next line then
        // fails.
        GameObject rootParent = p[0] as GameObject;

        m_kUIObject.transform.SetParent(rootParent.transform, false);

        m_kScrollView_store = m_kRcScript.Get("ScrollView_store").GetComponent<ScrollRect>();
        m_kGridLayoutGroup = m_kRcScript.Get("Content").GetComponent<GridLayoutGroup>();
        m_kGameObject_Debris = m_kRcScript.Get("UISub_Common_Debris");
        m_kGameObject_Debris.SetActive(false);

        InitSubUI();
        RefreshAll();
    }

    /// <summary>
    /// Subclasses must override this method and CreatUISub, because the base versions only log an
    /// error.
    /// </summary>
    protected virtual void InitSubUI()
    {
        LoggerLib.Error("逻辑错误");
    }

    public virtual void RefreshAll()
    {
        m_kScrollView_store.verticalNormalizedPosition = 1f;
        CreateStoreCommodity();
    }

    protected virtual void CreateStoreCommodity()
    {
        // Old tiles are ended before new ones are built, so repeated RefreshAll calls do not stack
        // tiles.
        for (int i = 0; i < m_kUIStoreContentList.Count; i++)
        {
            m_kUIStoreContentList[i].End();
        }
        m_kUIStoreContentList.Clear();

        // Sorts ascending by iSortWeigh and stores the result back; the creation loop relies on
        // the rebuilt dictionary enumerating in insertion order. OrderBy is stable, so weights
        // {A:3, B:1, C:1}, with B before C originally, give the order B, C, A.
        m_kSkinId_ShopId_Dic = m_kSkinId_ShopId_Dic.OrderBy(o => Config_Shop.Instance.Get(o.Value).iSortWeigh).ToDictionary(k=>k.Key,v=>v.Value);
        
        foreach (var o in m_kSkinId_ShopId_Dic)
        {
            var CsvShopInfo = Config_Shop.Instance.Get(o.Value);
            // Rows with bCanUnLock false get no tile.
            if (CsvShopInfo.bCanUnLock)
            {
                CreatUISub(o.Value);
            }
        }

    }

    protected virtual void CreatUISub(int ShopId)
    {
        LoggerLib.Error("逻辑错误");
    }

    public override void End()
    {

        for (int i = 0; i < m_kUIStoreContentList.Count; i++)
        {
            m_kUIStoreContentList[i].End();
        }
        m_kUIStoreContentList.Clear();
        base.End();
    }
}
class UISubMainStore_Content_HeroOrSkin : UISubMainStore_ContentBase
{
    int m_iDebrisID;
    UISub_Common_Debris m_kUISub_Common_Debris;
    public UISubMainStore_Content_HeroOrSkin(Dictionary<int, int> skinId_ShopId_Dic, int iDebrisID) : base(skinId_ShopId_Dic)
    {
        m_iDebrisID = iDebrisID;
    }

    protected override void InitSubUI()
    {
        // Five columns of 200×320 cells.
        m_kGridLayoutGroup.padding = new RectOffset(10, 0, 25, 0);
        m_kGridLayoutGroup.cellSize = new Vector2(200, 320f);
        m_kGridLayoutGroup.spacing = new Vector2(20, 30f);
        m_kGridLayoutGroup.constraintCount = 5;

        // The debris widget is bound to the panel's debris object, which the base hid in Start.
        m_kUISub_Common_Debris = new UISub_Common_Debris(m_iDebrisID);
        m_kUISub_Common_Debris.Creator(m_kGameObject_Debris);
        m_kUISub_Common_Debris.Start();
    }

    protected override void CreatUISub(int ShopId)
    {
        UISubMainStore_Commodity UISub = new UISubMainStore_Commodity(ShopId);
        UISub.Creator("UISubMainStore_Commodity");
        UISub.Start(m_kRcScript.Get("Content").transform);
        // The tile is tracked so the next rebuild or End can end it.
        m_kUIStoreContentList.Add(UISub);
    }
    
    public override void End()
    {
        // Ends the debris widget first, then lets the base end the tiles.
        m_kUISub_Common_Debris.End();
        base.End();
    }

}

class UISubMainStore_Content_SceneSkin : UISubMainStore_ContentBase
{
    public UISubMainStore_Content_SceneSkin(Dictionary<int, int> skinId_ShopId_MainScene) : base(skinId_ShopId_MainScene)
    {
    }

    protected override void InitSubUI()
    {
        m_kGridLayoutGroup.padding = new RectOffset(5, 0, 10, 0);
        // Three columns of 340×215 cells.
        m_kGridLayoutGroup.cellSize = new Vector2(340, 215f);
        m_kGridLayoutGroup.spacing = new Vector2(35, 40);
        m_kGridLayoutGroup.constraintCount = 3;
    }

    protected override void CreatUISub(int ShopId)
    {
        UISubMainStore_Commodity_ShopScene UISub = new UISubMainStore_Commodity_ShopScene(ShopId, onClickCallBack);
        UISub.Creator("UISubMainStore_Commodity_ShopScene");
        UISub.Start(m_kRcScript.Get("Content").transform);
        // Called right after Start, once the tile's own state has been set.
        UISub.SetIsUsingActive();
        m_kUIStoreContentList.Add(UISub);
    }

    void onClickCallBack(int iShopId)
    {
        // Tapping a scene tile opens the preview for that shop ID.
        UIManager.Instance.CreateUI<UIMainStorePreview>(UI_LAYOUT.Normal, iShopId);
    }

}
