/*
 * Builds a replay snapshot of one fighting role from a live FightRoleItem. The constructor copies
 * IDs, the home flag, the aura-effect dictionaries and the line-down cards, and builds one record
 * per line-up card and per aura, then calls InitData for the per-round results. Many properties
 * still read through to the live role item, so they show its current values rather than the
 * snapshot's. The sect and way level properties recompute levels from the copied dictionaries and
 * config thresholds on every read.
 */
using System.Collections.Generic;
using Common;

//回放角色
public class FightRecordRoleItem
{
    public long m_iRoleLogicID;
    /// <summary>
    /// Opponent's ID, taken from kRoleItem.m_iAgainstRoleID; the constructor uses the same ID to
    /// look up the opponent when none is passed.
    /// </summary>
    public long m_kAgainstRoleID;
    //主场
    public bool m_bHomeFiled;
    /// <summary>
    /// Live source role that the pass-through properties read; it is never reassigned after
    /// construction.
    /// </summary>
    FightRoleItem m_kFightRoleItem;
    /// <summary>
    /// May be null if the opponent lookup finds nothing, which is why PlayerAgainstCharacterkModel
    /// reads it with ?. and returns null in that case.
    /// </summary>
    FightRoleItem m_kFightAgainstRoleItem;
    public float m_kRemainHp;
    //上阵卡牌
    public Dictionary<long, FightRecordSkillItem> m_kLineUpRecordSkillDic;
    //随身光环
    public Dictionary<long, FightRecordFateItem> m_kLineUpRecordFateDict;
    //门派光环
    public Dictionary<int, List<int>> m_kSectFateTakeEffectDict;
    //治学光环
    public Dictionary<int, List<int>> m_kWayFateTakeEffectDict;
    //下场卡牌    
    public List<FightRoleSkillItem> m_kLineDownRoleSkillItemList;
    public int m_iWinAddCoin;
    public int m_iRoundAddCoin;
    public int m_iWinningStreak;
    public int m_iLosingStreak;
    public int m_iWinRound;
    public int m_iLoseRound;
    public FIGHT_RESULT_STATE m_kResultState;
    public int m_iRank;
    public int m_iCoin;
    public int m_iMaxLineUpCount;
    public int m_iCurrentLineUpCount;
    /// <summary>
    /// Set in the constructor as the sum of m_iXiaoZhoutianMaxHP and m_iDaZhoutianMaxHP on the
    /// source role.
    /// </summary>
    public float m_iMaxHp_ZhouTian;
    public float m_iMaxHp_DanTian;
    public WuXingType m_kWuXing;

    /// <summary>
    /// Unlike m_iCoin, which is copied once at construction, this reads the live role, so the two
    /// can differ after later rounds; iDynCurrentLineUpCount likewise differs from
    /// m_iCurrentLineUpCount.
    /// </summary>
    public int iDyn_Coin {
        get {
            return m_kFightRoleItem.m_iCoin;
        }
    }
    public int iDynCurrentLineUpCount {
        get { return m_kFightRoleItem.m_iCurrentLineUpCount; }
    }

    public Config_PlayerCharacterSkin_Object kPlayerCharacterSkinObject {
        get {
            return m_kFightRoleItem.m_kPlayerCharacterSkinObject;
        }
    }
    public string RoleName {
        get {
            return m_kFightRoleItem.m_kRoleName;
        }
    }
    public string PlayerHeadIcon {
        get {
            return m_kFightRoleItem.PlayerCharacterHeadIcon;
        }
    }
    public string PlayerFrame {
        get {
            return m_kFightRoleItem.PlayerCharacterHeadIconFrame;
        }
    }

    public int RoleRaceRank {
        get {
            return m_kFightRoleItem.RoleRaceRank;
        }
    }

    public int RoleMaxHP {
        get {
            return m_kFightRoleItem.m_iMaxHP;
        }
    }

    public string PlayerCharacterkModel {
        get {
            return m_kFightRoleItem.PlayerCharacterkModel;
        }
    }
    public string PlayerAgainstCharacterkModel {
        get {
            return m_kFightAgainstRoleItem?.PlayerCharacterkModel;
        }
    }

    public string PlayerCharacterHeadIcon {
        get {
            return m_kFightRoleItem.PlayerCharacterHeadIcon;
        }
    }

    public long DeathBlowLogicID {
        get {
            return m_kFightRoleItem.m_iDeathBlowLogicID;
        }
    }

    public int DeadRound {
        get {
            return m_kFightRoleItem.m_iDeadRound;
        }
    }

    /// <summary>
    /// When kAgainstRoleItem is omitted or null, the opponent is fetched from FightManager.Instance
    /// by kRoleItem.m_iAgainstRoleID.
    /// </summary>
    public FightRecordRoleItem(FightRoleItem kRoleItem, FightRoleItem kAgainstRoleItem = null) {
        m_iRoleLogicID = kRoleItem.m_iLogicID;
        m_kAgainstRoleID = kRoleItem.m_iAgainstRoleID;
        m_kFightRoleItem = kRoleItem;
        if (kAgainstRoleItem == null) {
            kAgainstRoleItem = FightManager.Instance.GetFightRoleItem(kRoleItem.m_iAgainstRoleID);
        }
        m_kFightAgainstRoleItem = kAgainstRoleItem;
        m_bHomeFiled = kRoleItem.m_bHomeFiled;

        m_kWayFateTakeEffectDict = new Dictionary<int, List<int>>();
        // Each list is copied, so later changes to the live role's lists do not alter the record.
        foreach (KeyValuePair<int, List<int>> kv in kRoleItem.m_kWayFateTakeEffectDict) {
            m_kWayFateTakeEffectDict.Add(kv.Key, new List<int>(kv.Value));
        }

        m_kSectFateTakeEffectDict = new Dictionary<int, List<int>>();
        foreach (KeyValuePair<int, List<int>> kv in kRoleItem.m_kSectFateTakeEffectDict) {
            m_kSectFateTakeEffectDict.Add(kv.Key, new List<int>(kv.Value));
        }

        m_kLineUpRecordSkillDic = new Dictionary<long, FightRecordSkillItem>();
        m_kLineUpRecordFateDict = new Dictionary<long, FightRecordFateItem>();
        // Copies the list itself, but the FightRoleSkillItem objects in it are the same references
        // the live role holds.
        m_kLineDownRoleSkillItemList = new List<FightRoleSkillItem>(kRoleItem.LineDownRoleSkillItemList);
        // One record per line-up point, keyed by the card's logic ID; Dictionary.Add throws if two
        // points share an ID.
        for (int i = 0; i < kRoleItem.LineUpRoleSkillPointList.Count; i++) {
            FightRoleSkillPoint kFightRoleSkillPoint = kRoleItem.LineUpRoleSkillPointList[i];
            FightRecordSkillItem kFightRecordSkillItem = new FightRecordSkillItem(kRoleItem, kFightRoleSkillPoint);
            long iSkillLogicID = kFightRoleSkillPoint.m_kSkillItem.m_iLogicID;
            m_kLineUpRecordSkillDic.Add(iSkillLogicID, kFightRecordSkillItem);
        }
        List<int> kFateList = kRoleItem.TakeEffectFateList;
        // Auras pair with cards by index. With more auras than cards, this logs and returns early,
        // leaving the aura dictionary empty and skipping the character aura, the line-up counts,
        // coin, max HP, m_kWuXing and InitData, which keep their defaults.
        if (kFateList.Count > kRoleItem.LineUpRoleSkillPointList.Count) {
            LoggerLib.Error(string.Format("逻辑错误 光环数量大于上阵卡牌数量{0}", kRoleItem.m_iLogicID));
            return;
        }
        // For example, with three line-up cards and two auras, the cards at positions 0 and 1 get
        // auras keyed by their logic IDs, and the card at position 2 gets none.
        for (int i = 0; i < kFateList.Count; i++) {
            long iSkillLogicId = kRoleItem.LineUpRoleSkillPointList[i].m_kSkillItem.m_iLogicID;
            FightRecordFateItem kRecordFateItem = new FightRecordFateItem(kRoleItem, iSkillLogicId, kFateList[i]);
            m_kLineUpRecordFateDict.Add(iSkillLogicId, kRecordFateItem);
        }
        // The character's own aura is stored under a separate logic ID next to the card auras. A
        // mirror's cards carry their source's IDs negated, so one may equal the mirror's own aura
        // ID (-1): the character's aura then takes that entry.
        if (kRoleItem.PlayerCharacterkFate != 0) {
            FightRecordFateItem kFateSkillPoint = new FightRecordFateItem(kRoleItem, kRoleItem.m_iRoleFateLogicId, kRoleItem.PlayerCharacterkFate);
            // The indexer overwrites an existing entry where Add would throw on a colliding key.
            m_kLineUpRecordFateDict[kRoleItem.m_iRoleFateLogicId] = kFateSkillPoint;
        }

        m_iMaxLineUpCount = kRoleItem.m_iMaxLineUpCount;
        m_iCurrentLineUpCount = kRoleItem.m_iCurrentLineUpCount;
        m_iCoin = kRoleItem.m_iCoin;
        m_iMaxHp_DanTian = kRoleItem.m_iDantianMaxHP;
        m_iMaxHp_ZhouTian = kRoleItem.m_iXiaoZhoutianMaxHP + kRoleItem.m_iDaZhoutianMaxHP;
        m_kWuXing = kRoleItem.m_kWuXing;
        // Runs last, so the per-round fields come from the same source role as everything above.
        InitData(kRoleItem);
    }

    /// <summary>
    /// Can be called again on an existing record to refresh HP, streaks, coin gains, rounds, result
    /// and rank; it leaves the card and aura dictionaries untouched.
    /// </summary>
    public void InitData(FightRoleItem kRoleItem) {
        m_kRemainHp = kRoleItem.m_iCurrentHP;
        m_iWinningStreak = kRoleItem.m_iWinningStreak;
        m_iRoundAddCoin = kRoleItem.m_iRoundAddCoin;
        m_iWinAddCoin = kRoleItem.m_iWinAddCoin;
        m_iLosingStreak = kRoleItem.m_iLosingStreak;
        m_iWinRound = kRoleItem.m_iWinRound;
        m_iLoseRound = kRoleItem.m_iLoseRound;
        m_kResultState = kRoleItem.ResultState;
        m_iRank = kRoleItem.m_iRank;
    }

    //门派点亮等级
    public Dictionary<int, int> SectFateLevelDict {
        // Builds a new dictionary on each read. A sect missing from config is logged and left out
        // of the result.
        get {
            Dictionary<int, int> kDict = new Dictionary<int, int>();
            foreach (KeyValuePair<int, List<int>> kv in m_kSectFateTakeEffectDict) {
                Config_Sects_Object kConfig_Sects_Object = Config_Sects.Instance.Get(kv.Key);
                if (kConfig_Sects_Object == null) {
                    LoggerLib.Error(string.Format("配置缺失 Config_Sects:{0}", kv.Key));
                    continue;
                }
                int iEffectLevel = 0;
                // Scans the thresholds from the highest index down and takes the first one met as
                // level i+1, or 0 if none is met. For example, with kRequired [2,4,6] and 5
                // entries, index 2 fails (5 < 6) and index 1 passes, giving level 2.
                for (int i = kConfig_Sects_Object.kRequired.Count - 1; i >= 0; i--) {
                    if (kv.Value.Count >= kConfig_Sects_Object.kRequired[i]) {
                        iEffectLevel = i + 1;
                        break;
                    }
                }
                kDict.Add(kv.Key, iEffectLevel);
            }
            return kDict;
        }
    }

    //治学点亮等级
    public Dictionary<int, int> WayFateLevelDict {
        // Same rule as SectFateLevelDict, applied to the way auras and Config_Ways.
        get {
            Dictionary<int, int> kDict = new Dictionary<int, int>();
            foreach (KeyValuePair<int, List<int>> kv in m_kWayFateTakeEffectDict) {
                Config_Ways_Object kConfig_Ways_Object = Config_Ways.Instance.Get(kv.Key);
                if (kConfig_Ways_Object == null) {
                    LoggerLib.Error(string.Format("配置缺失 Config_Ways:{0}", kv.Key));
                    continue;
                }

                int iEffectLevel = 0;
                // For example, with kRequired [2,4] and one entry, neither threshold is met, so
                // the level stays 0.
                for (int i = kConfig_Ways_Object.kRequired.Count - 1; i >= 0; i--) {
                    if (kv.Value.Count >= kConfig_Ways_Object.kRequired[i]) {
                        iEffectLevel = i + 1;
                        break;
                    }
                }
                kDict.Add(kv.Key, iEffectLevel);
            }
            return kDict;
        }
    }
}
