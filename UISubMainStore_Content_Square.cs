/*
 * Fills a store content grid with square commodity cells. InitSubUI sets up a five-column grid,
 * and CreatUISub builds one commodity item per shop ID under the "Content" node and adds it to the
 * base class's list.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

internal class UISubMainStore_Content_Square : UISubMainStore_ContentBase
{
    private int m_iDebrisID;
    public UISubMainStore_Content_Square(Dictionary<int, int> skinId_ShopId_Dic, int iDebrisID) : base(skinId_ShopId_Dic)
    {
        m_iDebrisID = iDebrisID;
    }

    protected override void InitSubUI()
    {
        // With 25 left padding, five 180-wide cells and four 35-wide gaps, a full row spans 25 +
        // 900 + 140 = 1065 units.
        base.m_kGridLayoutGroup.padding = new RectOffset(25, 0, 25, 0);
        m_kGridLayoutGroup.cellSize = new Vector2(180, 285);
        m_kGridLayoutGroup.spacing = new Vector2(35, 40);
        m_kGridLayoutGroup.constraintCount = 5;
    }

    protected override void CreatUISub(int ShopId)
    {
        UISubMainStore_Commodity _Commodity = new UISubMainStore_Commodity(ShopId);
        _Commodity.Creator("UISubMainStore_Commodity_Square");
        _Commodity.Start(m_kRcScript.Get("Content").transform);
        // Adding the item to the shared list lets the base class reach every created commodity.
        m_kUIStoreContentList.Add(_Commodity);
    }

    public override void End()
    { 
        base.End();
    }
}
