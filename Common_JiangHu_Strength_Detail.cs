/*
 * Shows the panel for buying JiangHu stamina with diamonds. Start looks up the text fields and
 * buttons through the reference collector and wires the buy and close buttons. It also subscribes
 * to the asset add and reduce events and then fills the display once. Each later asset change runs
 * RefreshInfo again, which rewrites the price, the amount bought, the remaining purchase count and
 * whether the buy button can be clicked. A purchase only sends a request to the game server, so
 * the shown values change when asset events arrive. End must undo every listener that Start added
 * before it calls base.End.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Protocol;
using AutoGen;
using Common;


public class Common_JiangHu_Strength_Detail : UIBase  {

    private ST_ROLE_JIANGHU_INFO m_kRoleJiangHuInfo;

    private Text m_kText_Cost;
    private Text m_kText_Num;
    private Text m_kText_BugCount;

    private Button m_kButton_BuyStrength;
    private Button m_kButton_Close;

    public override void Start(params object[] p)
    {
        base.Start(p);
        
        //英雄信息
        m_kRoleJiangHuInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo;

        //消耗钻石数量
        m_kText_Cost = m_kRcScript.Get("Text_Cost").GetComponent<Text>();
        //体力购买数量
        m_kText_Num = m_kRcScript.Get("Text_Num").GetComponent<Text>();

        //剩余次数
        m_kText_BugCount = m_kRcScript.Get("Text_BugCount").GetComponent<Text>();

        //买体力按钮
        m_kButton_BuyStrength = m_kRcScript.Get("Button_Buy").GetComponent<Button>();
        m_kButton_BuyStrength.onClick.AddListener(onClickButton_BuyStrength);
        
        //退出按钮
        m_kButton_Close = m_kRcScript.Get("Button_Close").GetComponent<Button>();
        m_kButton_Close.onClick.AddListener(onClickButton_Close);

        //添加事件
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        // Both asset events lead to RefreshInfo and ignore their id and count arguments, so any
        // gain or loss of any asset redraws the panel.
        EventLib.AddListener<int,long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.AddListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);

        // Fills the panel once at open, because the asset events only fire on later changes.
        RefreshInfo();
    }

    private void onClickButton_Close()
    {
        End();
    }
    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
    }

    //购买体力
    private void onClickButton_BuyStrength()
    {
        ST_ROLE_JIANGHU_INFO jiangHuInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo;
        // This is a client-side gate. When it fails, no request is sent and the panel stays as it
        // is.
        if(!JiangHuHelper.CheckBugStreagth(UserManager.Instance.m_kUserAsset))
        {
            return;
        }
        
        Client2GameServer_ReqBugStrength_Sender sender = new Client2GameServer_ReqBugStrength_Sender();
        sender.Send(NetHelper.GetGameServerSession);
    }
    

    private void onEventCallBack_ReduceAssetItem(int iCondigId, long iAddCount)
    {
        RefreshInfo();
    }
    private void onEventCallBack_AddAssetItem(int iCondigId, long iReduceCount)
    {
        RefreshInfo();
    }

    //刷新展示
    private void RefreshInfo()
    {
        UserAsset userAsset = UserManager.Instance.m_kUserAsset;

        //消耗钻石数量
        m_kText_Cost.text = JiangHuHelper.BUG_STRENGTH_PRICE.ToString();
        //体力购买数量
        m_kText_Num.text = JiangHuHelper.BUG_STRENGTH_NUM.ToString();
        //剩余次数
        int iLeftCount = JiangHuHelper.MAX_BUG_STRENGTH_COUNT - userAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BuyStrengthCount;
        // Shows remaining over maximum. For example, a maximum of 5 with 2 already bought shows
        // "3/5".
        m_kText_BugCount.text = string.Format("{0}/{1}",iLeftCount, JiangHuHelper.MAX_BUG_STRENGTH_COUNT);
        
        //买体力按钮
        bool bIsEnough = AssetItemsHelper.CheckAssetItemIsEnough(userAsset, AssetItemsHelper.m_iDiamond, JiangHuHelper.BUG_STRENGTH_PRICE, true);
        // The button can only be clicked while the diamond balance covers BUG_STRENGTH_PRICE. It
        // is re-evaluated on every asset event, so spending diamonds elsewhere can disable it.
        m_kButton_BuyStrength.interactable = bIsEnough;
    }

    /// <summary>
    /// Removes the three event subscriptions and the two click listeners that Start added, so a
    /// closed panel no longer reacts to asset changes. base.End runs last.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        m_kButton_BuyStrength.onClick.RemoveListener(onClickButton_BuyStrength);
        m_kButton_Close.onClick.RemoveListener(onClickButton_Close);

        base.End();
    }
}
