/*
 * Keeps a battle report as two lists of per-round records. A match record is begun on each
 * FightRecord_PreReadyState event and an action-round record on each FightRecord_PreActionState
 * event, and each event first ends the list's previous last record, so index i holds round i + 1.
 * Start creates the lists and registers the listeners; End removes the listeners and ends and
 * clears every record. The Get methods turn a round into an index through CurrentRecordRound.
 */
using System;
using System.Collections.Generic;
using Common;
public class FightRecord
{
    public List<FightRecordRoundMatchItem> m_kFightRecordRoundMatchItemList;
    public List<FightRecordRoundItem> m_kFightRecordRoundItemList;
    public FightRecord()
    {
        // Playback mode is fixed when the record is built, so later game-state changes do not
        // switch CurrentRecordRound's source.
        bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;

    }
    public void Start()
    {
        m_kFightRecordRoundMatchItemList = new List<FightRecordRoundMatchItem>();
        m_kFightRecordRoundItemList = new List<FightRecordRoundItem>();

        EventLib.AddListener(FightEvent.FightRecord_PreReadyState, onEventCallback_FightRecord_PreReadyState);
        EventLib.AddListener(FightEvent.FightRecord_PreActionState, onEventCallback_FightRecord_PreActionState);
    }


    public void End()
    {
        EventLib.RemoveListener(FightEvent.FightRecord_PreReadyState, onEventCallback_FightRecord_PreReadyState);
        EventLib.RemoveListener(FightEvent.FightRecord_PreActionState, onEventCallback_FightRecord_PreActionState);

        // Every record is ended here, including those already ended by a later round's event.
        foreach (FightRecordRoundMatchItem kItem in m_kFightRecordRoundMatchItemList)
        {
            kItem.End();
        }
        m_kFightRecordRoundMatchItemList.Clear();


        foreach (FightRecordRoundItem kItem in m_kFightRecordRoundItemList)
        {
            kItem.End();
        }
        m_kFightRecordRoundItemList.Clear();
    }

    void onEventCallback_FightRecord_PreReadyState()
    {
        //上一回合结束
        if (m_kFightRecordRoundMatchItemList.Count > 0)
        {
            FightRecordRoundMatchItem kLast = m_kFightRecordRoundMatchItemList[m_kFightRecordRoundMatchItemList.Count - 1];
            kLast.End();
        }

        //创建新回合
        FightRecordRoundMatchItem kFightRecordRoundMatchItem = new FightRecordRoundMatchItem();
        kFightRecordRoundMatchItem.Start();
        m_kFightRecordRoundMatchItemList.Add(kFightRecordRoundMatchItem);

    }

    void onEventCallback_FightRecord_PreActionState()
    {
        //上一回合结束
        if (m_kFightRecordRoundItemList.Count > 0)
        {
            FightRecordRoundItem kLast = m_kFightRecordRoundItemList[m_kFightRecordRoundItemList.Count - 1];
            kLast.End();
        }

        //创建新回合
        FightRecordRoundItem kFightRecordRoundMatchItem = new FightRecordRoundItem();
        kFightRecordRoundMatchItem.Start();
        m_kFightRecordRoundItemList.Add(kFightRecordRoundMatchItem);

    }

    /// <summary>
    /// int.MaxValue means the current round, read as index CurrentRecordRound - 1; an explicit
    /// argument is a 0-based index. Live with three action records, the default reads index 2. A
    /// negative or out-of-range index returns null.
    /// </summary>
    public FightRecordRoundMatchItem GetMatchRecordItem(int iPlayRound = Int32.MaxValue)
    {
        if (iPlayRound == int.MaxValue)
        {
            iPlayRound = this.CurrentRecordRound - 1;
        }
        if (iPlayRound >= 0 && m_kFightRecordRoundMatchItemList.Count > iPlayRound)
        {
            return m_kFightRecordRoundMatchItemList[iPlayRound];
        }
        return null;
    }

    //获取战斗记录
    public FightRecordRoundItem GetFightRecordItem(int iPlayRound = Int32.MaxValue)
    {
        if (iPlayRound == int.MaxValue)
        {
            iPlayRound = this.CurrentRecordRound - 1;
        }
        if (iPlayRound >= 0 && m_kFightRecordRoundItemList.Count > iPlayRound)
        {
            return m_kFightRecordRoundItemList[iPlayRound];
        }
        return null;

    }

    bool bGameStateFightPlayBack = false;
    public int CurrentRecordRound
    {
        //获取当前记录回合
        get
        {
            if (bGameStateFightPlayBack)
            {
                GameStateFightPlayBack kState = (GameStateFightPlayBack)GameManager.Instance.m_kGameState;
                return kState.iCurrentPlayRound;
            }
            else
            {
                // Live, the round equals the number of action-round records started, so it
                // advances on each PreActionState event.
                return m_kFightRecordRoundItemList.Count;
            }
        }
    }
}
