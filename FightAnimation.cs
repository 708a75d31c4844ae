/*
 * Drives fight playback visuals. FightAnimation keeps one FightAnimation_Instance per main-role
 * logic ID. It creates and starts each instance once, feeds it round records, and forwards update,
 * stepping, enabling and ending to every instance. FightAnimInfo wraps one record with its
 * optional animation config. FightAnimation_RoleInfo caches one side's role record and per-key HP
 * totals.
 */
using System.Collections.Generic;

public static class FightAnimManager_Event {
    public static string AnimEnd = "AnimEnd";
}

public class FightAnimInfo {
    public int m_iLevel;

    public Config_FightAnim_Object m_kObject;

    public FightRecordBaseItem m_kFightRecordBaseItem;

    /// <summary>
    /// An animation ID of -1 skips the config lookup. A missing config only logs. Either way
    /// m_kObject stays null, so NeedPlayAnim is false.
    /// </summary>
    public FightAnimInfo(int iAnimID, int iLevel, FightRecordBaseItem kFightRecordBaseItem) {
        if (iAnimID != -1) {
            m_kObject = Config_FightAnim.Instance.Get(iAnimID);
            if (m_kObject == null) {
                Common.LoggerLib.Error($"Config_FightAnim not found {iAnimID}");
            }
        }

        m_iLevel = iLevel;

        m_kFightRecordBaseItem = kFightRecordBaseItem;
    }

    public bool NeedPlayAnim {
        get {
            return m_kObject != null;
        }
    }

    public bool IsPreAnim {
        get {
            return m_kObject == null || m_kObject.iType == 0;
        }
    }

    public float PlayAnimSequenceSpeed {
        get {
            if (NeedPlayAnim) {
                // Subtracts 1000 per unit of the config type from the record speed. For example,
                // speed 2500 with type 1 gives 1500.
                return (m_kFightRecordBaseItem.m_iSpeed - m_kObject.iType * 1000);
            } else {
                return 0;
            }
        }
    }

    public string SmallIcon {
        get {
            // Callers need a config object, since it is read without a null check. IDs below 1000
            // use the base icon, and the rest append the level, such as "icon_Level3".
            if (m_kObject.iID < 1000) {
                return m_kObject.kSmallIcon;
            }

            return $"{m_kObject.kSmallIcon}_Level{m_iLevel}";
        }
    }
}

public class FightAnimation {
    Dictionary<long, FightAnimation_Instance> m_kFightAnimation_InstanceDic = new Dictionary<long, FightAnimation_Instance>();

    public void Start() {
        // Sets DOTween capacity to 200 tweeners and 125 sequences.
        DG.Tweening.DOTween.SetTweensCapacity(200, 125);
    }

    /// <summary>
    /// Reuses the existing instance for this ID. Start runs only when an instance is first created.
    /// </summary>
    public FightAnimation_Instance AddAnim_Instance(UIFight_Scene kUIFight_Scene, long iMainRoleLogicID) {
        FightAnimation_Instance kFightAnimation_Instance;
        if (m_kFightAnimation_InstanceDic.ContainsKey(iMainRoleLogicID)) {
            kFightAnimation_Instance = m_kFightAnimation_InstanceDic[iMainRoleLogicID];
        } else {
            kFightAnimation_Instance = new FightAnimation_Instance();

            kFightAnimation_Instance.Start(kUIFight_Scene, iMainRoleLogicID);

            m_kFightAnimation_InstanceDic.Add(iMainRoleLogicID, kFightAnimation_Instance);
        }

        return kFightAnimation_Instance;
    }

    /// <summary>
    /// Requires a prior AddAnim_Instance for the ID. Otherwise it logs and returns null.
    /// </summary>
    public FightAnimation_Instance RefreshAnim_Instance(FightRecordRoundItem kRecordRoundItem, long iMainRoleLogicID) {
        if (!m_kFightAnimation_InstanceDic.ContainsKey(iMainRoleLogicID)) {
            Common.LoggerLib.Error($"未能找到 {iMainRoleLogicID} Anim_Instance");
            return null;
        }

        FightAnimation_Instance kFightAnimation_Instance = m_kFightAnimation_InstanceDic[iMainRoleLogicID];

        kFightAnimation_Instance.GeneratePlayFightAnimation(kRecordRoundItem);

        return kFightAnimation_Instance;
    }

    /// <summary>
    /// Ends and forgets every instance, then completes all running tweens with their callbacks.
    /// Instances must be added again afterwards.
    /// </summary>
    public void End() {
        foreach (var item in m_kFightAnimation_InstanceDic.Values) {
            item.End();
        }

        m_kFightAnimation_InstanceDic.Clear();

        DG.Tweening.DOTween.CompleteAll(true);
    }

    /// <summary>
    /// Unlike End, the instances stay registered.
    /// </summary>
    public void EndPlayingAnim() {
        foreach (var item in m_kFightAnimation_InstanceDic.Values) {
            item.EndPlayingAnim();
        }

        DG.Tweening.DOTween.CompleteAll(true);
    }

    public void AllowStepOnce() {
        foreach (var item in m_kFightAnimation_InstanceDic.Values) {
            item.bAllowStepOnce = true;
        }
    }

    public void Update(float deltaTime, float kUnScaledt) {
        foreach (var item in m_kFightAnimation_InstanceDic.Values) {
            item.Update(deltaTime, kUnScaledt);
        }
    }

    public void EnableAnimator(bool bEnable) {
        foreach (var item in m_kFightAnimation_InstanceDic.Values) {
            item.m_bEnable = bEnable;
        }
    }
}

public class FightAnimation_RoleInfo {
    public bool IsLeft;

    public UnityEngine.Vector3 m_kStdPos;

    public FightRecordRoleItem m_kRecordRoleItem;

    public Dictionary<int, FightRecordBaseItem> m_kSkillRecordDict = new Dictionary<int, FightRecordBaseItem>();

    public Dictionary<int, float> m_kSkillMaxHpDict = new Dictionary<int, float>();

    public Dictionary<int, float> m_kSkillRemainHpDict = new Dictionary<int, float>();

    public Spine.Unity.SkeletonGraphic m_kSpine;

    public ReferenceCollector kRc;

    public List<FightRecordBaseItem> m_iSimpleBaseActionList = new List<FightRecordBaseItem>();// 非出手单数据

    public UIFight_PlayerInfo_SkillInfo m_kUIFight_PlayerInfo_SkillInfo;

    public float MaxHp_ZhouTian {
        get {
            float iSum = 0;
            foreach (var item in m_kSkillMaxHpDict) {
                // Keys 3 and above count here, and keys 1 and 2 count in the DanTian totals. Keys
                // 0 or below count in neither. For example, {1:100, 2:50, 3:200, 4:30} gives
                // DanTian 150 and ZhouTian 230.
                if (item.Key >= 3) {
                    iSum += item.Value;
                }
            }
            return iSum;
        }
    }

    public float MaxHp_DanTian {
        get {
            float iSum = 0;
            foreach (var item in m_kSkillMaxHpDict) {
                if (item.Key == 1 || item.Key == 2) {
                    iSum += item.Value;
                }
            }
            return iSum;
        }
    }

    public float Hp_ZhouTian {
        get {
            float iSum = 0;
            foreach (var item in m_kSkillRemainHpDict) {
                if (item.Key >= 3) {
                    iSum += item.Value;
                }
            }
            return iSum;
        }
    }
    public float Hp_DanTian {
        get {
            float iSum = 0;
            foreach (var item in m_kSkillRemainHpDict) {
                if (item.Key == 1 || item.Key == 2) {
                    iSum += item.Value;
                }
            }
            return iSum;
        }
    }

    public FightAnimation_RoleInfo(bool bIsLeft) {
        IsLeft = bIsLeft;
    }

    /// <summary>
    /// Clears only the per-record data. The spine, collector, simple action list and UI skill info
    /// are kept.
    /// </summary>
    public void ResetDataCache() {
        m_kRecordRoleItem = null;

        m_kSkillRecordDict.Clear();

        m_kSkillMaxHpDict.Clear();

        m_kSkillRemainHpDict.Clear();
    }

    public void End() {
        // Requires the UI skill info to have been assigned.
        m_kUIFight_PlayerInfo_SkillInfo.End();
    }

    public void Enable(bool enable)
    {
        m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(enable, null);
    }
}
