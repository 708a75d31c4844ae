/*
 * Collects one FightRecordRoleItem per role for a match. Start subscribes to FightRecord_Ready and
 * End removes the same handler. Each event builds a record keyed by the role's logic ID.
 */
using System;
using System.Collections.Generic;
using Common;
using Protocol;

public class FightRecordRoundMatchItem
{
    public Dictionary<long, FightRecordRoleItem> m_kRoleItemDic = new Dictionary<long, FightRecordRoleItem>();

    public FightRecordRoundMatchItem()
    {
    }

    public void Start()
    {
        EventLib.AddListener<FightRoleItem>(FightEvent.FightRecord_Ready, new Action<FightRoleItem>(this.onEventCallback_FightRecord_Ready));
    }

    public void End()
    {
        EventLib.RemoveListener<FightRoleItem>(FightEvent.FightRecord_Ready, new Action<FightRoleItem>(this.onEventCallback_FightRecord_Ready));
    }

    private void onEventCallback_FightRecord_Ready(FightRoleItem kRoleItem)
    {
        try
        {
            FightRecordRoleItem tItem = new FightRecordRoleItem(kRoleItem, null);
            tItem.InitData(kRoleItem);
            // Dictionary.Add throws on a repeated logic ID; the catch logs it and keeps the first
            // record.
            m_kRoleItemDic.Add(kRoleItem.m_iLogicID, tItem);
        }
        catch (Exception ex)
        {
            LoggerLib.Error(string.Format("记录战报失败: {0} {1}", kRoleItem, ex));
        }
    }
}
