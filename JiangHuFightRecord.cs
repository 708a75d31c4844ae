/*
 * Collects a JiangHu fight record as a list of rounds. Start creates the list and subscribes to
 * the PreAction fight event; each event ends the latest round and opens a new one. End
 * unsubscribes, ends every round and clears the list. Rounds are read back by index.
 */
using System.Collections.Generic;
using Common;
using Protocol;

public class JiangHuFightRecord
{
    private List<FightRecordRoundItem> m_kFightRecordRoundItemList = null;

    public List<FightRecordRoundItem> FightRecordRoundItemList
    {
        get
        {
            return m_kFightRecordRoundItemList;
        }
    }


    public void Start()
    {
        // Start must run before the event fires or End is called, since both use this list.
        m_kFightRecordRoundItemList = new List<FightRecordRoundItem>();

        EventLib.AddListener(FightEvent.JiangHuFightRecord_PreAction, OnEventCallback_JiangHuFightRecord_PreAction);
    }

    public void End()
    {
        // Unsubscribing first means no event adds a round to the list while the loop below ends
        // the rounds.
        EventLib.RemoveListener(FightEvent.JiangHuFightRecord_PreAction, OnEventCallback_JiangHuFightRecord_PreAction);

        foreach (FightRecordRoundItem kFightRecordRoundItem in m_kFightRecordRoundItemList)
        {
            kFightRecordRoundItem.End();
        }
        m_kFightRecordRoundItemList.Clear();
    }

    private void OnEventCallback_JiangHuFightRecord_PreAction()
    {
        if (m_kFightRecordRoundItemList.Count > 0)
        {
            // Every earlier round was already ended when its successor opened, so only the last
            // one needs ending here.
            m_kFightRecordRoundItemList[m_kFightRecordRoundItemList.Count - 1].End();
        }

        FightRecordRoundItem kFightRecordRoundItem = new FightRecordRoundItem();
        kFightRecordRoundItem.Start();
        m_kFightRecordRoundItemList.Add(kFightRecordRoundItem);
    }

    /// <summary>
    /// 获取录像组
    /// </summary>
    public FightRecordRoundItem GetFightRecordRoundItem(int iIndex)
    {
        //超出界限
        if (iIndex > m_kFightRecordRoundItemList.Count - 1)
        {
            // With 3 rounds, indexes 0 to 2 return a round and index 3 or more returns null.
            return null;
        }
        return m_kFightRecordRoundItemList[iIndex];
    }
}
