/*
 * Lists the player's JiangHu battle reports. Start wires return, auto-read and auto-accept, hooks
 * the VirtualList row callback, keeps a reference to the user's report list and calls Refresh.
 * Refresh ends the existing row controllers and walks the reports from last to first. It keeps the
 * index of each report that has a configured point, has both sides set and includes the current
 * role, then passes those indexes to the VirtualList. OnActiveItem maps a row to its report and
 * creates one row controller per report index. Auto-read and auto-accept only send requests to the
 * server.
 */
using System.Collections.Generic;
using Google.Protobuf.Collections;
using AutoGen;
using UnityEngine;
using UnityEngine.UI;
using Protocol;

public class UIJiangHuAccount : UIBase
{
    /// <summary>
    /// Keyed by the index into the report list, not by row number, so one report keeps one
    /// controller.
    /// </summary>
    private  Dictionary<int, UISubJianghuAccount_Item> m_AccountItemDic = new Dictionary<int, UISubJianghuAccount_Item>();

    private Button m_kButton_Return;
    private GameObject m_kRecordContent;
    private VirtualList m_kVirtualList;
    private Button m_kButton_AutoRead;
    private Button m_kButton_AutoAccept;
    private ScrollRect m_kScrollView_Record;

    //当前展示的记录
    private List<int> m_kCurrentDisRecordList = new List<int>();

    /// <summary>
    /// Holds a reference to the list inside the user data, so the stored indexes are positions in
    /// that list.
    /// </summary>
    private RepeatedField<ST_JIANGHU_REPORT_ITEM> m_kJiangHuReportItemList;

    private bool m_bEnable;
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);

        m_kButton_AutoRead = m_kRcScript.Get("Button_AutoRead").GetComponent<Button>();
        m_kButton_AutoRead.onClick.AddListener(onClickButton_AutoRead);

        m_kButton_AutoAccept = m_kRcScript.Get("Button_AutoAccept").GetComponent<Button>();
        m_kButton_AutoAccept.onClick.AddListener(onClickButton_AutoAccept);

        m_kRecordContent = m_kRcScript.Get("AccountContent");
        m_kVirtualList = m_kRecordContent.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        m_kScrollView_Record = m_kRcScript.Get("ScrollView_Record").GetComponent<ScrollRect>();

        m_kJiangHuReportItemList = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList;

        Refresh();
    }
    private void onClickButton_AutoAccept()
    {
        Client2GameServer_ReqAutoAcceptJiangHuReport_Sender sender = new Client2GameServer_ReqAutoAcceptJiangHuReport_Sender();
        sender.Send(NetHelper.GetGameServerSession);
    }
    private void onClickButton_AutoRead()
    {
        Client2GameServer_ReqAutoReadJiangHuReport_Sender sender = new Client2GameServer_ReqAutoReadJiangHuReport_Sender();
        sender.Send(NetHelper.GetGameServerSession);
    }
    private void Refresh()
    { 
        //结束所有 清空
        foreach(KeyValuePair<int,UISubJianghuAccount_Item> kPair in m_AccountItemDic)
        {
            kPair.Value.End();
        }
        m_AccountItemDic.Clear();

        //从最新的开始展示 只要自己有关的
        for(int i = m_kJiangHuReportItemList.Count - 1; i >= 0; i--)
        {
            // The loop runs from the end, so the last entry in the list becomes row 0.
            ST_JIANGHU_REPORT_ITEM item = m_kJiangHuReportItemList[i];

            if(Config_JiangHuPoint.Instance.Get(item.PointID) == null)
            {
                continue;
            }
            if (item.AttackRoleItem == null || item.DefenseRoleItem == null)
            {
                continue;
            }

            // A report is skipped when neither the attacker's nor the defender's LogicID matches
            // the current role.
            if (item.AttackRoleItem.LogicID != UserManager.Instance.RoleLogicID && item.DefenseRoleItem.LogicID != UserManager.Instance.RoleLogicID)
            {
                continue;
            }

            // Stores the source index. For example, with five reports where only 4 and 1 qualify,
            // the list becomes [4, 1] and row 0 shows report 4.
            m_kCurrentDisRecordList.Add(i);
        }

        m_kVirtualList.InitData(m_kCurrentDisRecordList);

        // Shows the warning when nothing qualifies, and the content panel otherwise.
        m_kRcScript.Get("Text_Warning").SetActive(m_kCurrentDisRecordList.Count == 0);
        m_kRcScript.Get("Panel_Content").SetActive(m_kCurrentDisRecordList.Count != 0);
    }

    public void Enable(bool bEnable)
    {
        m_bEnable = bEnable;
        m_kUIObject.SetActive(bEnable);
    }

    private void OnActiveItem(GameObject go, int index)
    {
        //对应的数据
        int iRecordDatatIndex = m_kCurrentDisRecordList[index];

        UISubJianghuAccount_Item accuntItem = null;
        // A controller is built on the first GameObject it is activated with. Later activations of
        // the same report reuse it and only call SetBaseInfo again.
        if (!m_AccountItemDic.TryGetValue(iRecordDatatIndex, out accuntItem))
        {
            accuntItem = new UISubJianghuAccount_Item();
            accuntItem.Creator(go);
            accuntItem.Start();
            m_AccountItemDic.Add(iRecordDatatIndex, accuntItem);
        }
        ST_JIANGHU_REPORT_ITEM info = m_kJiangHuReportItemList[iRecordDatatIndex];
        accuntItem.SetBaseInfo(this, info, iRecordDatatIndex);
    }

    //返回
    private void onClickButton_Return()
    {
        End();
    }
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Drops every row callback on the VirtualList, including any not added here.
        m_kVirtualList.m_kActiveItem.RemoveAllListeners();
        m_kButton_AutoRead.onClick.RemoveListener(onClickButton_AutoRead);
        m_kButton_AutoAccept.onClick.RemoveListener(onClickButton_AutoAccept);
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);

        foreach(KeyValuePair<int, UISubJianghuAccount_Item> kPair in m_AccountItemDic)
        {
            kPair.Value.End();
        }
        m_AccountItemDic.Clear();
        // A value of 1 is the top of a vertical ScrollRect, so the list starts at the top the next
        // time it is shown.
        m_kScrollView_Record.verticalNormalizedPosition = 1f;

        base.End();
    }
}
