using System;
using System.Collections.Generic;
using Common;
using Protocol;

/// <summary>
/// 江湖管理
/// Runs with the JiangHu state: the attack on a point that the map shows while a fight's result is
/// waited for, and the replay of a report's fight (its rounds recorded by JiangHuFightRecord and
/// drawn by JiangHuAnimation).
/// </summary>
public class JiangHuManager
{
    private static JiangHuManager m_kInstance;
    public static JiangHuManager Instance
    {
        get { return m_kInstance ?? (m_kInstance = new JiangHuManager()); }
    }

    /// <summary> 一场战报最多的对局数 </summary>
    private const int MAX_RECORD_ROUND = 100;

    public JiangHuAnimation m_kJiangHuAnimation;
    public JiangHuFightRecord m_kJiangHuFightRecord;

    private bool m_bPlayRecord;
    private float m_fAttackLeftTime;
    private Action m_kAttackCallback;

    public void Start()
    {
        m_kJiangHuAnimation = new JiangHuAnimation();
        m_kJiangHuAnimation.Start();
        m_kJiangHuFightRecord = new JiangHuFightRecord();
        m_bPlayRecord = false;
        m_fAttackLeftTime = 0;
        m_kAttackCallback = null;
    }

    public void Update(float deltaTime, float kUnScaledt)
    {
        if (m_fAttackLeftTime > 0)
        {
            m_fAttackLeftTime -= kUnScaledt;
            if (m_fAttackLeftTime <= 0)
            {
                Action kCallback = m_kAttackCallback;
                m_kAttackCallback = null;
                kCallback?.Invoke();
            }
        }
        if (m_bPlayRecord)
        {
            m_kJiangHuAnimation.Update(deltaTime, kUnScaledt);
        }
    }

    public void End()
    {
        EndPlayRecord();
        m_fAttackLeftTime = 0;
        m_kAttackCallback = null;
    }

    #region 攻打据点

    /// <summary>
    /// The map turns to the point and it counts as under attack for fTime seconds; then the
    /// callback runs.
    /// </summary>
    public void PlayAnim_Attack(int iPointID, float fTime = 5f, Action kCallback = null)
    {
        m_fAttackLeftTime = fTime;
        m_kAttackCallback = kCallback;
        EventLib.Broadcast(UIJIangHuMain_Map_Event.ChangeFocuse, iPointID, true);
    }

    public bool Anim_IsAttack()
    {
        return m_fAttackLeftTime > 0;
    }

    #endregion

    #region 战报回放

    /// <summary>
    /// Fights the report's fight again from its random seed: the heroes of both sides in their
    /// order, each bout one round of the record, until one side has no hero left.
    /// </summary>
    public void StartPlayRecord(ST_JIANGHU_ROLE_ITEM kAttackRoleItem, ST_JIANGHU_ROLE_ITEM kDefenseRoleItem, int iRandomSeed)
    {
        EndPlayRecord();
        m_kJiangHuFightRecord.Start();
        m_bPlayRecord = true;

        Random kRandom = new Random(iRandomSeed);
        long iLeftLogicID = kAttackRoleItem.LogicID;
        long iRightLogicID = kDefenseRoleItem.LogicID != 0 && kDefenseRoleItem.LogicID != iLeftLogicID ? kDefenseRoleItem.LogicID : iLeftLogicID + 1000;
        List<FightRoleItem> kLeftList = CreateRoleItemList(kAttackRoleItem, iLeftLogicID);
        List<FightRoleItem> kRightList = CreateRoleItemList(kDefenseRoleItem, iRightLogicID);

        int iLeft = 0;
        int iRight = 0;
        for (int iRound = 0; iRound < MAX_RECORD_ROUND && iLeft < kLeftList.Count && iRight < kRightList.Count; iRound++)
        {
            FightRoleItem kLeft = kLeftList[iLeft];
            FightRoleItem kRight = kRightList[iRight];
            Dictionary<long, FightRoleItem> kRoleItemDict = new Dictionary<long, FightRoleItem>()
            {
                { kLeft.m_iLogicID, kLeft },
                { kRight.m_iLogicID, kRight },
            };
            EventLib.Broadcast(FightEvent.JiangHuFightRecord_PreAction);
            JiangHuFightAgainstItem kAgainstItem = new JiangHuFightAgainstItem(kLeft, kRight, kRandom);
            while (!kAgainstItem.m_bCalculateEnd)
            {
                kAgainstItem.Update(1, kRandom, kRoleItemDict);
            }
            if (kLeft.m_iCurrentHP <= 0)
            {
                iLeft++;
            }
            if (kRight.m_iCurrentHP <= 0)
            {
                iRight++;
            }
        }
    }

    private List<FightRoleItem> CreateRoleItemList(ST_JIANGHU_ROLE_ITEM kRoleItem, long iLogicID)
    {
        List<FightRoleItem> kList = new List<FightRoleItem>();
        foreach (ST_JIANGHU_CHAR_ITEM kCharItem in kRoleItem.FightCharItemList)
        {
            ST_FIGHT_ROLE_INFO kInfo = new ST_FIGHT_ROLE_INFO();
            kInfo.BaseInfo = new ST_ROLE_BASE_INFO()
            {
                RoleID = iLogicID,
                CharacterID = kCharItem.ConfigID,
                CharSkinID = kCharItem.CharSkinID,
                CharacterHeadIconID = kRoleItem.PlayerHeadIconID,
                CharacterFrameID = kRoleItem.PlayerFrameID,
                Name = string.IsNullOrEmpty(kCharItem.Name) ? kRoleItem.RoleName : kCharItem.Name,
            };
            kInfo.MaxHP = kCharItem.JiangHuHp;
            kInfo.WuXing = kCharItem.WuXing;
            kInfo.FateID = kCharItem.FateID;
            kList.Add(new JiangHuFightRoleItem(kInfo, 0, kCharItem.SkillItemMap));
        }
        return kList;
    }

    /// <summary>
    /// 结束回放: the record's rounds are let go.
    /// </summary>
    public void EndPlayRecord()
    {
        if (!m_bPlayRecord)
        {
            return;
        }
        m_bPlayRecord = false;
        m_kJiangHuFightRecord.End();
    }

    #endregion
}
