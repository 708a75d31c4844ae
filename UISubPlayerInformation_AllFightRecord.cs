/*
 * Lists a role's fight records over a virtual list, with mode and ranking filters. Start merges
 * the score race and recreation records into one list sorted by TickTime, wires both dropdowns and
 * the list's item activation, and then RefreshAll resets both filters to 0 and rebuilds.
 * RefreshFightRecordList stores the indexes of matching records, and OnActiveItem maps each
 * visible row back to a record, creating or reusing a row item keyed by that record's index. End
 * detaches the listeners, ends the row items and clears UserManager's shared fight record cache.
 */
using Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubPlayerInformation_AllFightRecord : UISubBase
{
    private GameObject root;

    GameObject m_kPanel_InfoContent;
    VirtualList m_kVirtualList;

    GameObject m_kDropdownMode;
    GameObject m_kDropdownRanking;

    private int m_iSelectedMode;
    private int m_iSelectedRanking;

    /// <summary>
    /// Merged records of both kinds in ascending TickTime order; the filters and row items refer to
    /// records by their index here.
    /// </summary>
    private List<ST_ROLE_FIGHT_RECORD_ITEM> m_kAllFightBaseRecordList;

    /// <summary>
    /// Row items keyed by the record's index in m_kAllFightBaseRecordList, not by row position.
    /// </summary>
    Dictionary<int, UISubPlayerInformation_Item_FightRecord> m_kFightRecordList = new Dictionary<int, UISubPlayerInformation_Item_FightRecord>();

    long m_iRoleID;
    string m_kRoleName;
    ST_ROLE_DETAILED_DATA m_kRoleDetailedData;

    public UISubPlayerInformation_AllFightRecord(long iRoleID, string kRoleName, ST_ROLE_DETAILED_DATA kRoleDetailedData)
    {
        m_iRoleID = iRoleID;
        m_kRoleName = kRoleName;
        m_kRoleDetailedData = kRoleDetailedData;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        root = (GameObject)p[0];
        m_kUIObject.transform.SetParent(root.transform, false);

        m_kPanel_InfoContent = m_kRcScript.Get("Content_MatchupsInfo");
        m_kVirtualList = m_kPanel_InfoContent.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        m_kDropdownMode = m_kRcScript.Get("Dropdown_Mode");
        m_kDropdownMode.GetComponent<Dropdown>().onValueChanged.AddListener((v) => { OnSelectMode(v); });

        m_kDropdownRanking = m_kRcScript.Get("Dropdown_Ranking");
        m_kDropdownRanking.GetComponent<Dropdown>().onValueChanged.AddListener((v) => { OnSelectRanking(v); });

        //符合规范的先进行排序
        m_kAllFightBaseRecordList = new List<ST_ROLE_FIGHT_RECORD_ITEM>(m_kRoleDetailedData.ScoreRaceRecordItemList);
        // RecreationRecordItemList may be null, in which case only score race records are listed.
        if (m_kRoleDetailedData.RecreationRecordItemList != null)
        {
            for (int i = 0; i < m_kRoleDetailedData.RecreationRecordItemList.Count; ++i)
            {
                m_kAllFightBaseRecordList.Add(m_kRoleDetailedData.RecreationRecordItemList[i]);
            }
        }
        // Ascending order puts the oldest record first; OnActiveItem reads from the end.
        m_kAllFightBaseRecordList.Sort((ST_ROLE_FIGHT_RECORD_ITEM a, ST_ROLE_FIGHT_RECORD_ITEM b) =>
        {
            return a.TickTime.CompareTo(b.TickTime);
        });

        RefreshAll();
    }

    public void SetUIActive(bool bActive)
    {
        if (bActive)
        {
            RefreshAll();
        }
        m_kUIObject.SetActive(bActive);
    }

    void RefreshAll()
    {
        // 0 on both dropdowns means no filter, so each reactivation shows every record.
        int iDefault = 0;

        m_iSelectedRanking = iDefault;
        m_kDropdownRanking.GetComponent<Dropdown>().value = iDefault;

        m_iSelectedMode = iDefault;
        m_kDropdownMode.GetComponent<Dropdown>().value = iDefault;

        RefreshFightRecordList();
    }

    void OnSelectRanking(int v)
    {
        m_iSelectedRanking = v;
        m_kDropdownRanking.GetComponent<Dropdown>().value = v;
        RefreshFightRecordList();
    }

    void OnSelectMode(int v)
    {
        // Dropdown indexes 1 and 2 map to fight type values; index 0 stays 0, which
        // RefreshFightRecordList treats as all modes.
        if (v == 1)
        {
            m_iSelectedMode = (int)FIGHT_TYPE.Recreation;
        }
        else if (v == 2)
        {
            m_iSelectedMode = (int)FIGHT_TYPE.ScoreRace;
        }
        else
        {
            m_iSelectedMode = v;
        }
        m_kDropdownMode.GetComponent<Dropdown>().value = v;
        RefreshFightRecordList();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kDropdownRanking.GetComponent<Dropdown>().onValueChanged.RemoveAllListeners();
        m_kDropdownMode.GetComponent<Dropdown>().onValueChanged.RemoveAllListeners();

        m_kVirtualList.m_kActiveItem.RemoveAllListeners();

        // The row items fill this cache as fight details arrive, so after this view ends those
        // details are requested again.
        UserManager.Instance.m_kFightRecordCacheDic.Clear();
        
        foreach (var it in m_kFightRecordList)
        {
            it.Value.End();
        }
        m_kFightRecordList.Clear();

        base.End();
    }

    /// <summary>
    /// Indexes into m_kAllFightBaseRecordList of the records that pass the current filters, still
    /// in ascending time order.
    /// </summary>
    private List<int> m_kCurrentDisRecordList = new List<int>();
    private void RefreshFightRecordList()
    {
        m_kCurrentDisRecordList.Clear();
        for (int i = 0; i < m_kAllFightBaseRecordList.Count; ++i)
        {
            var data = m_kAllFightBaseRecordList[i];
            var config = Config_BattleFields.Instance.Get(data.FightConfigID);
            // Records whose battlefield config is missing are logged and left out under every
            // filter.
            if (config == null)
            {
                Debug.LogError($"配置缺失 Config_BattleFields{data.FightConfigID}");
                continue;
            }
            // A nonzero mode must equal the battlefield config's iType.
            if (m_iSelectedMode != config.iType && m_iSelectedMode != 0)
            {
                continue;
            }
            // A nonzero ranking must equal the record's Rank; for example, ranking 3 keeps only
            // records with Rank 3.
            if (m_iSelectedRanking != data.Rank && m_iSelectedRanking != 0)
            {
                continue;
            }
            m_kCurrentDisRecordList.Add(i);
        }

        // Items from the previous filter are ended and dropped before the list is initialised
        // again.
        foreach (var it in m_kFightRecordList)
        {
            it.Value.End();
        }
        m_kFightRecordList.Clear();

        m_kVirtualList.InitData(m_kCurrentDisRecordList);
    }

    /// <summary>
    /// Called by the virtual list for each visible row. The row index counts from the end of
    /// m_kCurrentDisRecordList, so with five matches row 0 reads entry 4, the newest, and row 4
    /// reads entry 0.
    /// </summary>
    void OnActiveItem(GameObject go, int index)
    {
        //新战斗在上面
        int realShowIndex = m_kCurrentDisRecordList[m_kCurrentDisRecordList.Count - index - 1];
        UISubPlayerInformation_Item_FightRecord matchupsRecordItem = null;
        //把数据区分开 物体区分开
        if (!m_kFightRecordList.TryGetValue(realShowIndex, out matchupsRecordItem))
        {
            matchupsRecordItem = new UISubPlayerInformation_Item_FightRecord();
            matchupsRecordItem.Creator(go);
            matchupsRecordItem.Start();

            m_kFightRecordList.Add(realShowIndex, matchupsRecordItem);
        }
        // The record is looked up on every activation, so a reused item is refilled for the row
        // now shown.
        ST_ROLE_FIGHT_RECORD_ITEM matchupsRecord = m_kAllFightBaseRecordList[realShowIndex];
        //显示战斗基本信息
        matchupsRecordItem.SetBaseInfo(matchupsRecord);
    }
}
