 /*
  * Holds one player's state for a single match of an auto-chess style fight: coins, exp and level,
  * HP, the skill pieces on the board, the shop offer, and the sect and way fate bookkeeping. The
  * round flow calls ExecuteReadlyState to pay income, add exp and refill the shop, then
  * ExecuteActionState, ExecuteSummaryState and ExecuteFinishState. Player actions arrive as
  * Check/Execute pairs. The Check method validates the action and broadcasts a float-word message
  * to the player when it fails. The Execute method changes coins, slots and counters and
  * broadcasts an event for the view. Moving pieces on or off the board also goes through
  * CalculationLineUpSkill and CalculationLineDownSkill, and m_iCurrentLineUpCount changes at the
  * same points, so the count and the two fate dictionaries stay in step with what occupies the
  * non-bench slots. The fate levels, the active fate list and the auto line-up scoring are all
  * derived from those dictionaries and from the slot list.
  */
 using Common;
using Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Game角色数据
/// </summary>
public class FightRoleItem
{
    /// <summary>
    /// 已经加载 相关路径对象
    /// </summary>
    public bool m_bIsLoaded;

    /// <summary>
    /// 角色逻辑ID
    /// </summary>
    public long m_iLogicID;

    /// <summary>
    /// 角色天命ID
    /// </summary>
    public long m_iRoleFateLogicId { get { return -m_iLogicID; } }

    /// <summary>
    /// 自动上阵
    /// </summary>
    public bool m_bAutoLineUp;

    /// <summary>
    /// 角色配置ID
    /// </summary>
    public int m_iCharID;

    /// <summary>
    /// 角色名字
    /// </summary>
    public string m_kRoleName;

    /// <summary>
    /// 角色头像ICONID
    /// </summary>
    public int m_iCharHeadIconID;

    /// <summary>
    /// 角色头像Frame
    /// </summary>
    public int m_iCharFrameID;

    /// <summary>
    /// 角色段位分数
    /// </summary>
    public int m_iRoleRankScore;

    /// <summary>
    /// 角色段位 rank
    /// </summary>
    public int m_iRoleRaceRank;
    /// <summary>
    /// Computed lazily from m_iRoleRankScore and cached in m_iRoleRaceRank. Any positive cached
    /// value is returned as is, so a later change to the score does not refresh it. A result of
    /// zero or less is not kept as cached, so the helper runs again on the next read.
    /// </summary>
    public int RoleRaceRank {
        get {
            if( m_iRoleRaceRank > 0 ) {
                return m_iRoleRaceRank;
            }
            m_iRoleRaceRank = ScoreRaceHelper.CalScoreRaceRank( m_iRoleRankScore );
            return m_iRoleRaceRank;
        }
    }
    /// <summary>
    /// 角色排位分数
    /// </summary>
    public int m_iRoleEloScroe;

    /// <summary>
    /// 角色等级
    /// </summary>
    public int m_kRoleLevel;

    /// <summary>
    /// 角色经验
    /// </summary>
    public int m_kRoleExp;

    /// <summary>
    /// 战场皮肤ID
    /// </summary>
    public int m_iBatteFieldSkinID;

    /// <summary>
    /// 天命ID
    /// </summary>
    public int m_iFateID;

    /// <summary>
    /// 五行类型
    /// </summary>
    public WuXingType m_kWuXing;

    /// <summary>
    /// 最大体力
    /// </summary>
    public int m_iMaxHP;

    /// <summary>
    /// 角色所持铜钱
    /// </summary>
    public int m_iCoin;

    /// <summary>
    /// 角色持有经验
    /// </summary>
    public int m_iExp;

    /// <summary>
    /// 角色等级
    /// </summary>
    public int m_iLevel;

    /// <summary>
    /// 回合增加的经验
    /// </summary>
    public int m_iRoundAddExp;

    /// <summary>
    /// 回合增长铜钱
    /// </summary>
    public int m_iRoundAddCoin;

    /// <summary>
    /// 胜利增加铜钱
    /// </summary>
    public int m_iWinAddCoin;

    /// <summary>
    /// 是否提前退出比赛了
    /// </summary>
    public bool m_bIsEarlyExit;

    /// <summary>
    /// 当前HP
    /// </summary>
    public float m_iCurrentHP;

    /// <summary>
    /// 是谁击杀自己
    /// </summary>
    public long m_iDeathBlowLogicID;

    /// <summary>
    /// 角色排名
    /// </summary>
    public int m_iRank;

    /// <summary>
    /// 死亡回合
    /// </summary>
    public int m_iDeadRound;

    /// <summary>
    /// 角色技能点列表
    /// </summary>
    public List<FightRoleSkillPoint> m_kRoleSkillPointList;

    /// <summary>
    /// 当前阵上 棋子的数量
    /// </summary>
    public int m_iCurrentLineUpCount;

    /// <summary>
    /// 最大阵上 棋子的数量
    /// </summary>
    public int m_iMaxLineUpCount;

    /// <summary>
    /// 下一级经验
    /// </summary>
    public int m_iNextLevelExp;

    /// <summary>
    /// 商店中的技能点生成的物品列表
    /// </summary>
    public List<FightShopSkillPoint> m_kShopSkillPointList;

    /// <summary>
    /// 刷新的锁定状态
    /// </summary>
    public bool m_bLockRefresh;

    /// <summary>
    /// 匹配数据需要 重新赋值匹配数据
    /// </summary>
    public bool m_bMatchDataDirty;

    /// <summary>
    /// 当前回合的对手的ID
    /// </summary>
    public long m_iAgainstRoleID;

    /// <summary>
    /// 当前回合是否是主场
    /// </summary>
    public bool m_bHomeFiled;

    /// <summary>
    /// 当个结果状态
    /// </summary>
    public FIGHT_RESULT_STATE m_kResultState;
    /// <summary>
    /// Assigning this property also moves the streak and round counters, so assign it exactly once
    /// per round result. ExecuteReadlyState writes m_kResultState directly when it clears the
    /// state, so that reset does not touch the streaks. Example: Win, Win, Win gives
    /// m_iWinningStreak 3, m_iWinRound 3 and m_iMaxWinStreak at least 3. A following Lose sets the
    /// winning streak to 0, the losing streak to 1 and m_iLoseRound to 1. Other states, such as
    /// None, are stored without side effects.
    /// </summary>
    public FIGHT_RESULT_STATE ResultState { 
        get { return m_kResultState; } 
        set { 
            m_kResultState = value; 
            switch( m_kResultState ) {
                case FIGHT_RESULT_STATE.Win: {
                        m_iWinningStreak++;
                        m_iLosingStreak = 0;
                        m_iWinRound++;
                        // The best streak only ever grows. It is checked after the increment, so
                        // the current streak is always included.
                        m_iMaxWinStreak = Math.Max( m_iMaxWinStreak, m_iWinningStreak );
                    }
                    break;
                case FIGHT_RESULT_STATE.Lose: {
                        m_iWinningStreak = 0;
                        m_iLosingStreak++;
                        m_iLoseRound++;
                    }
                    break;
                // A draw breaks both streaks but adds to neither round counter. The next Win or
                // Lose therefore starts a new streak at 1.
                case FIGHT_RESULT_STATE.Draw: {
                        m_iWinningStreak = 0;
                        m_iLosingStreak = 0;
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// 连胜次数
    /// </summary>
    public int m_iWinningStreak;

    /// <summary>
    /// 连败次数
    /// </summary>
    public int m_iLosingStreak;

    /// <summary>
    /// 获胜回合
    /// </summary>
    public int m_iWinRound;

    /// <summary>
    /// 失败回合
    /// </summary>
    public int m_iLoseRound;

    /// <summary>
    /// 最大刷新相同技能的数量
    /// </summary>
    public int m_iMaxSameShopSkillCount;

    /// <summary>
    /// 最大连胜
    /// </summary>
    public int m_iMaxWinStreak;

    /// <summary>
    /// <星级-品质 次数>
    /// </summary>
    public Dictionary<int, int> m_kComposeStarLevelDict;

    /// <summary>
    /// <天命ID 使用个数>
    /// </summary>
    public Dictionary<int, int> m_kUseFateDict;

    /// <summary>
    /// 最大同时激活天命书
    /// </summary>
    public int m_iMaxActivationFateCount;

    /// <summary>
    /// <品质 购买次数>
    /// </summary>
    public Dictionary<int, int> m_kPayQualitySkillDict;

    /// <summary>
    /// 当前是否有第一血
    /// </summary>
    public float m_iCurrentFirstFallHp;

    /// <summary>
    /// 当前杀敌数量
    /// </summary>
    public int m_iCurrentFirstFallSkillCount;

    /// <summary>
    /// 最后成就数量
    /// </summary>
    public int m_iFinalFirstFallSkillCount;

    /// <summary>
    /// 丹田当前HP
    /// </summary>
    public float m_iDantianHP;

    /// <summary>
    /// 小周天当前HP
    /// </summary>
    public float m_iXiaoZhoutianHP;

    /// <summary>
    /// 大周天当前HP
    /// </summary>
    public float m_iDaZhoutianHP;

    /// <summary>
    /// 周天当前HP
    /// </summary>
    public float iZhoutianHP {
        // The sum covers only the small and large zhoutian zones. The dantian HP is kept
        // separately. Both parts are filled in by AgainstEnd and are zero until it runs.
        get {
            return m_iDaZhoutianHP + m_iXiaoZhoutianHP;
        }
    }
    /// <summary>
    /// 丹田最大HP
    /// </summary>
    public float m_iDantianMaxHP;

    /// <summary>
    /// 小周天最大HP
    /// </summary>
    public float m_iXiaoZhoutianMaxHP;

    /// <summary>
    /// 大周天最大HP
    /// </summary>
    public float m_iDaZhoutianMaxHP;

    /// <summary>
    /// 周天最大HP
    /// </summary>
    public float iZhoutianMaxHP {
        // This is the maximum that pairs with iZhoutianHP. It is built the same way in AgainstEnd
        // from the maximum HP of the pieces lined up in those two zones.
        get {
            return m_iDaZhoutianMaxHP + m_iXiaoZhoutianMaxHP;
        }
    }

    /// <summary>
    /// 幸存值（存活的上阵卡牌 根据星级和品质计算幸存值）
    /// </summary>
    public float m_iSurvivalValue;

    /// <summary>
    /// Accumulates a count: it adds value to an existing key or inserts the key with value. It is
    /// used for the purchase counts per quality and for the compose counts per quality and star.
    /// </summary>
    private void AddAchievementItem( Dictionary<int, int> kDic, int key, int value ) {
        if( kDic.ContainsKey( key ) ) {
            kDic[key] += value;
        } else {
            kDic.Add( key, value );
        }
    }

    /// <summary>
    /// Overwrites rather than sums, so marking the same key again leaves it at value.
    /// CalculationActivationFate uses this to flag a fate as used (1) no matter how many times it
    /// was active.
    /// </summary>
    private void SetAchievementItem( Dictionary<int, int> kDic, int key, int value ) {
        if( kDic.ContainsKey( key ) ) {
            kDic[key] = value;
        } else {
            kDic.Add( key, value );
        }
    }

    /// <summary>
    /// 角色技能的养成数据（阶级/等级）
    /// </summary>
    public Dictionary<int, Protocol.ST_ROLE_SKILL_ITEM> m_kMaxPropSkillItemDict;

    /// <summary>
    /// 角色的皮肤配置
    /// </summary>
    public Config_PlayerCharacterSkin_Object m_kPlayerCharacterSkinObject;

    /// <summary>
    /// 角色皮肤头像
    /// </summary>
    public string PlayerCharacterHeadIcon {
        // Resolves the head icon asset name from config using m_iCharHeadIconID. When the row is
        // missing it logs and returns null, so callers must accept a null asset name.
        get {
            Config_PlayerCharacterAsset_HeadIcon_Object kObject = Config_PlayerCharacterAsset_HeadIcon.Instance.Get( m_iCharHeadIconID );
            if( kObject == null ) {
                LoggerLib.Error( string.Format( "配置缺失 Config_PlayerCharacterAsset_HeadIcon{0}", m_iCharHeadIconID ) );
                return null;
            }
            return kObject.kAssetName;
        }
    }
    /// <summary>
    /// 角色皮肤头像框
    /// </summary>
    public string PlayerCharacterHeadIconFrame {
        // Same lookup as the head icon, but for the frame and keyed by m_iCharFrameID. It returns
        // null after logging when the row is missing.
        get {
            Config_PlayerCharacterAsset_Frame_Object kObject = Config_PlayerCharacterAsset_Frame.Instance.Get( m_iCharFrameID );
            if( kObject == null ) {
                LoggerLib.Error( string.Format( "配置缺失 Config_PlayerCharacterAsset_Frame{0}", m_iCharFrameID ) );
                return null;
            }
            return kObject.kAssetName;
        }
    }
    /// <summary>
    /// 角色天命
    /// </summary>
    public int PlayerCharacterkFate {
        // Returns m_iFateID as set by the constructor. A value of 0 means the role has no fate of
        // its own, and ValidFates skips that step.
        get {
            return m_iFateID;
        }
    }
    /// <summary>
    /// 角色头像
    /// </summary>
    public string PlayerCharacterBodyIcon {
        // Reads from the skin config row found in the constructor. That row must have been
        // present; when it is missing the constructor returns early and
        // m_kPlayerCharacterSkinObject stays null.
        get {
            return m_kPlayerCharacterSkinObject.kBodyIcon;
        }
    }
    /// <summary>
    /// 角色攻击音效
    /// </summary>
    public string PlayerCharacterAttackAudio {
        // Like PlayerCharacterBodyIcon, this depends on the skin row having been found during
        // construction.
        get {
            return m_kPlayerCharacterSkinObject.kAttackAudio;
        }
    }
    /// <summary>
    /// 角色模型
    /// </summary>
    public string PlayerCharacterkModel {
        // The model path also comes from the same skin row as the other skin getters.
        get {
            return m_kPlayerCharacterSkinObject.kModel;
        }
    }
    /// <summary>
    /// 商店下一回合刷新的赠送技能的购买等级
    /// </summary>
    public List<int> m_kShopGiftSkillList;

    /// <summary>
    ///传统天命效果
    /// </summary>
    public Dictionary<int, List<int>> m_kSectFateTakeEffectDict;

    /// <summary>
    /// 传统天命等级
    /// </summary>
    public Dictionary<int, int> SectFateLevelDict {
        // Builds a new dictionary on every read. For each sect key, the level is i+1 for the
        // highest index i whose kRequired[i] is met by the number of distinct skill IDs lined up
        // in that sect. Example: with kRequired [2,4,6], 5 IDs give level 2 and 1 ID gives level
        // 0. Sects whose config row is missing are left out. Level-0 entries are kept, and readers
        // skip them.
        get {
            Dictionary<int, int> kFateDict = new Dictionary<int, int>();
            foreach( var kKv in m_kSectFateTakeEffectDict ) {
                int iLevel = 0;
                Config_Sects_Object kObject = Config_Sects.Instance.Get( kKv.Key );
                if( kObject == null ) {
                    LoggerLib.Error( string.Format( "配置缺失 Config_Sects:{0}", kKv.Key ) );
                    continue;
                }
                for( int i = kObject.kRequired.Count - 1; i >= 0; i-- ) {
                    if( kKv.Value.Count >= kObject.kRequired[i] ) {
                        iLevel = i + 1;
                        break;
                    }
                }
                kFateDict.Add( kKv.Key, iLevel );
            }
            return kFateDict;
        }
    }

    /// <summary>
    /// 大道天命
    /// </summary>
    public Dictionary<int, List<int>> m_kWayFateTakeEffectDict;

    /// <summary>
    /// 大道天命等级
    /// </summary>
    public Dictionary<int, int> WayFateLevelDict {
        // Same tier calculation as SectFateLevelDict, but over the way dictionary and the
        // Config_Ways thresholds. It also returns a fresh dictionary on each read.
        get {
            Dictionary<int, int> kFateDict = new Dictionary<int, int>();
            foreach( var kKv in m_kWayFateTakeEffectDict ) {
                int iLevel = 0;
                Config_Ways_Object kObject = Config_Ways.Instance.Get( kKv.Key );
                if( kObject == null ) {
                    LoggerLib.Error( string.Format( "配置缺失 Config_Ways:{0}", kKv.Key ) );
                    continue;
                }
                for( int i = kObject.kRequired.Count - 1; i >= 0; i-- ) {
                    if( kKv.Value.Count >= kObject.kRequired[i] ) {
                        iLevel = i + 1;
                        break;
                    }
                }
                kFateDict.Add( kKv.Key, iLevel );
            }
            return kFateDict;
        }
    }

    /// <summary>
    /// 上阵生效天命列表
    /// </summary>
    public List<int> TakeEffectFateList {
        // Collects one fate per sect or way that reaches at least tier 1: the iFates entry at the
        // highest met tier. All sects come first, then all ways, each in dictionary enumeration
        // order. ValidFates relies on this order because it pairs the i-th fate with the i-th
        // lined-up piece.
        get {
            List<int> kFateList = new List<int>();
            // 计算生效的传统天命
            foreach( var kKv in m_kSectFateTakeEffectDict ) {
                Config_Sects_Object kObject = Config_Sects.Instance.Get( kKv.Key );
                if( kObject == null ) {
                    LoggerLib.Error( string.Format( "配置缺失 Config_Sects:{0}", kKv.Key ) );
                    continue;
                }
                for( int i = kObject.kRequired.Count - 1; i >= 0; i-- ) {
                    if( kKv.Value.Count >= kObject.kRequired[i] ) {
                        kFateList.Add( kObject.iFates[i] );
                        break;
                    }
                }
            }
            foreach( var kKv in m_kWayFateTakeEffectDict ) {
                Config_Ways_Object kObject = Config_Ways.Instance.Get( kKv.Key );
                if( kObject == null ) {
                    LoggerLib.Error( string.Format( "配置缺失 Config_Ways:{0}", kKv.Key ) );
                    continue;
                }
                for( int i = kObject.kRequired.Count - 1; i >= 0; i-- ) {
                    if( kKv.Value.Count >= kObject.kRequired[i] ) {
                        kFateList.Add( kObject.iFates[i] );
                        break;
                    }
                }
            }
            return kFateList;
        }
    }

    /// <summary>
    /// Builds the match state from the server role info, keyed by iRank. Level starts at 1, exp at
    /// 0 and HP full. When the level-1 row or the skin row is missing, the constructor returns
    /// early. In that case the collections assigned after that point, such as the shop list and the
    /// fate dictionaries, keep their default null, so both config rows must exist for the object to
    /// be usable.
    /// </summary>
    public FightRoleItem( Protocol.ST_FIGHT_ROLE_INFO kInfo, int iRank ) {
        m_bIsLoaded = false;

        m_kWuXing = (WuXingType)kInfo.WuXing;
        // A role without an element is logged and falls back to JIN. This keeps
        // ResetSkillAgainstInfo working with a real element.
        if( m_kWuXing == WuXingType.None ) {
            LoggerLib.Warn( $"kInfo.BaseInfo.RoleID{kInfo.BaseInfo.RoleID} kInfo.BaseInfo.CharacterID{kInfo.BaseInfo.CharacterID} {kInfo.BaseInfo.Name} 没有配置五行" );
            m_kWuXing = WuXingType.JIN;
        }
        m_bAutoLineUp = kInfo.IsAutoLineup;

        m_iLogicID = kInfo.BaseInfo.RoleID;
        m_iCharID = kInfo.BaseInfo.CharacterID;
        m_iCharHeadIconID = kInfo.BaseInfo.CharacterHeadIconID;
        m_iCharFrameID = kInfo.BaseInfo.CharacterFrameID;
        m_kRoleName = kInfo.BaseInfo.Name;
        m_iRoleRankScore = kInfo.BaseInfo.RankScore;
        m_iRoleEloScroe = kInfo.BaseInfo.EloScroe;
        m_kRoleLevel = kInfo.BaseInfo.Level;
        m_kRoleExp = kInfo.BaseInfo.Exp;

        // In-match level and exp always start fresh. They are independent of the account level and
        // exp copied just above.
        m_iLevel = 1;
        m_iExp = 0;
        // Current and maximum HP both start at the server's MaxHP. AgainstLose then only lowers
        // m_iCurrentHP.
        m_iCurrentHP = m_iMaxHP = kInfo.MaxHP;
        m_iRoundAddExp = kInfo.RoundAddExp;
        m_iCoin = kInfo.DefaultCoin;
        m_iRoundAddCoin = kInfo.RoundAddCoin;
        m_iWinAddCoin = kInfo.WinAddCoin;
        m_iRank = iRank;
        m_kRoleSkillPointList = new List<FightRoleSkillPoint>();
        FightRoleSkillPoint kFightRoleSkillPoint;
        // iPosIndex keeps running across all four loops, so every slot gets a distinct global
        // index. The resulting list order is DanTian, XiaoZhouTian, DaZhouTian, Bench.
        // IsDanTainSkillSurvival reads the first DANTIAN_SKILL_COUNT entries as dantian. The fixed
        // indices 9 and 20 used elsewhere fit this layout only when the three non-bench counts sum
        // to 9 and the list holds at least 21 slots.
        int iPosIndex = 0;
        for( int i = 0; i < FightConfig.DANTIAN_SKILL_COUNT; ++i ) {
            kFightRoleSkillPoint = new FightRoleSkillPoint( FIGHT_SKILL_POS.DanTian, iPosIndex++ );
            m_kRoleSkillPointList.Add( kFightRoleSkillPoint );
        }

        for( int i = 0; i < FightConfig.XIAOZHOUTIAN_SKILL_COUNT; ++i ) {
            kFightRoleSkillPoint = new FightRoleSkillPoint( FIGHT_SKILL_POS.XiaoZhouTian, iPosIndex++ );
            m_kRoleSkillPointList.Add( kFightRoleSkillPoint );
        }

        for( int i = 0; i < FightConfig.DAZHOUTIAN_SKILL_COUNT; ++i ) {
            kFightRoleSkillPoint = new FightRoleSkillPoint( FIGHT_SKILL_POS.DaZhouTian, iPosIndex++ );
            m_kRoleSkillPointList.Add( kFightRoleSkillPoint );
        }

        for( int i = 0; i < FightConfig.BENCH_SKILL_COUTN; ++i ) {
            kFightRoleSkillPoint = new FightRoleSkillPoint( FIGHT_SKILL_POS.Bench, iPosIndex++ );
            m_kRoleSkillPointList.Add( kFightRoleSkillPoint );
        }

        // The level-1 row supplies the initial line-up capacity and the exp needed to reach level
        // 2. ExecuteEnhanceExp replaces both on each level-up.
        Config_FightCharLevelUp_Object kCharLevelUpObject = Config_FightCharLevelUp.Instance.Get( m_iLevel );
        if( kCharLevelUpObject == null ) {
            LoggerLib.Error( "配置缺失 Config_CharLevelUp: " + m_iLevel );
            return;
        }
        m_iCurrentLineUpCount = 0;
        m_iMaxLineUpCount = kCharLevelUpObject.iLineUpCount;
        m_iNextLevelExp = kCharLevelUpObject.iMaxExp;
        // The shop slots are created empty. The first ExecuteReadlyState fills them through
        // ExecuteUpdateShopList.
        m_kShopSkillPointList = new List<FightShopSkillPoint>();
        for( int i = 0; i < FightConfig.SHOP_SKILL_COUNT; ++i ) {
            m_kShopSkillPointList.Add( new FightShopSkillPoint() );
        }
        // A non-zero FateID from the server takes priority. Otherwise the character config's iFate
        // is used, and if that row is also missing m_iFateID stays 0.
        if( kInfo.FateID != 0 ) {
            m_iFateID = kInfo.FateID;
        } else {
            Config_PlayerCharacter_Object kPlayerCharacterObject = Config_PlayerCharacter.Instance.Get( m_iCharID );
            if( kPlayerCharacterObject != null ) {
                m_iFateID = kPlayerCharacterObject.iFate;
            }
        }

        // The skin row drives the body icon, attack audio and model getters.
        m_kPlayerCharacterSkinObject = Config_PlayerCharacterSkin.Instance.Get( kInfo.BaseInfo.CharSkinID );
        if( m_kPlayerCharacterSkinObject == null ) {
            LoggerLib.Error( string.Format("配置缺失 Config_PlayerCharacterSkin:{0}", kInfo.BaseInfo.CharSkinID ) );
            return;
        }
        m_iBatteFieldSkinID = kInfo.BattleFieldSkinID;
        m_iWinningStreak = 0;
        m_iLosingStreak = 0;
        m_iWinRound = 0;
        m_iLoseRound = 0;
        // The fate dictionaries start empty. CalculationLineUpSkill and CalculationLineDownSkill
        // keep them updated as pieces move on and off the board.
        m_kSectFateTakeEffectDict = new Dictionary<int, List<int>>();
        m_kWayFateTakeEffectDict = new Dictionary<int, List<int>>();
        m_kShopGiftSkillList = new List<int>();
        m_kUseFateDict = new Dictionary<int, int>();
        m_kComposeStarLevelDict = new Dictionary<int, int>();
        m_kPayQualitySkillDict = new Dictionary<int, int>();
        m_kMaxPropSkillItemDict = new Dictionary<int, Protocol.ST_ROLE_SKILL_ITEM>();
        // The growth data (stage and level) is keyed by ConfigID, and Dictionary.Add throws on a
        // duplicate ConfigID. Shop and purchase code reads this dictionary and falls back to stage
        // 0 and level 0 for configs that are not listed.
        for( int i = 0; i < kInfo.SkillItemList.Count; ++i ) {
            m_kMaxPropSkillItemDict.Add( kInfo.SkillItemList[i].ConfigID, kInfo.SkillItemList[i] );
        }
    }

    /// <summary>
    /// 缓存消息列表
    /// </summary>
    public virtual void CacheMessageList( Protocol.ST_FIGHT_MESSAGE_ITEM kMessage ) {
    }

    /// <summary>
    /// 执行准备状态
    /// </summary>
    public virtual void ExecuteReadlyState( long iAgainstRoleID, bool bHomeFiled, int iRound, FightSkillPool kSkillPool, System.Random kRandom ) {
        // Round 1 skips income and passive exp. In later rounds, coins are gathered first, using
        // the previous round's result state because it is cleared only at the end of this method.
        // Exp is then added at no cost. The shop refresh is called with cost 0, which keeps a
        // locked shop for this one round.
        if( iRound != 1 ) {
            ExecuteGatherCoin();
            ExecuteEnhanceExp( m_iRoundAddExp, 0 );
        }
        ExecuteUpdateShopList( kSkillPool, kRandom, 0, iRound );
        // The lock lasts for one refresh only. Whether or not the refresh above was skipped, the
        // lock is cleared here for the new round.
        m_bLockRefresh = false;
        // Setting this flag lets the Check methods accept actions even when HP is at or below
        // zero. The early-out check in those methods tests both HP and this flag.
        m_bMatchDataDirty = true;
        m_iAgainstRoleID = iAgainstRoleID;
        m_bHomeFiled = bHomeFiled;
        // The result is cleared through the field rather than through ResultState, so the streaks
        // and round counts from earlier rounds are preserved.
        m_kResultState = FIGHT_RESULT_STATE.None;
    }
    /// <summary>
    /// 重置场上棋子 的相克关系
    /// </summary>
    public void ResetSkillAgainstInfo() {
        // Every occupied slot, bench included, has its against info recalculated against the
        // role's element.
        for( int i = 0; i < m_kRoleSkillPointList.Count; ++i ) {
            if( m_kRoleSkillPointList[i] != null && m_kRoleSkillPointList[i].m_kSkillItem != null ) {
                m_kRoleSkillPointList[i].m_kSkillItem.ResetAgainstInfo( m_kWuXing );
            }
        }
    }

    /// <summary>
    /// 激活天命效果
    /// </summary>
    public void ValidFates( FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, System.Random kRandom ) {
        // The i-th active fate is credited to the i-th lined-up piece as its source ID. If there
        // are more fates than lined-up pieces, that pairing cannot be made, so the method logs and
        // applies no fates at all. A fate whose config row is missing is skipped, but its piece
        // index is still used up.
        List<int> kFateList = TakeEffectFateList;
        if( kFateList.Count > LineUpRoleSkillPointList.Count ) {
            LoggerLib.Error( string.Format("逻辑错误 光环数量大于上阵卡牌数量{0}", m_iLogicID) );
            return;
        }
        for( int i = 0; i < kFateList.Count; ++i ) {
            Config_Fates_Object kObject = Config_Fates.Instance.Get( kFateList[i] );
            if( kObject == null ) {
                LoggerLib.Error( string.Format("配置缺失 Config_Fates:{0}", kFateList[i]) );
                continue;
            }

            // 增加启动效果/技能动作列表
            FightHelper.AppendEffectSelectedSkillList( kAttackRoleItem, kDefenseRoleItem, null, null, new List<FightRoleSkillItem>(), kObject.kAppendEffect, SKILL_RELEASE_TYPE.Fate, 0, kRandom, LineUpRoleSkillPointList[i].m_kSkillItem.m_iLogicID );
            FightHelper.AppendSkillActionSelectedSkillList( kAttackRoleItem, kDefenseRoleItem, null, null, new List<FightRoleSkillItem>(), kObject.kAppendSkillAction, SKILL_RELEASE_TYPE.Fate, 0, kRandom, LineUpRoleSkillPointList[i].m_kSkillItem.m_iLogicID );
        }
        // The role's own fate is applied after the board fates, with the negated role logic ID as
        // its source. A missing config row ends the method here.
        if( PlayerCharacterkFate != 0 ) {
            Config_Fates_Object kObject = Config_Fates.Instance.Get( PlayerCharacterkFate );
            if( kObject == null ) {
                LoggerLib.Error( string.Format("配置缺失 Config_Fates:{0}", PlayerCharacterkFate) );
                return;
            }

            // 增加启动效果/技能动作列表
            FightHelper.AppendEffectSelectedSkillList( kAttackRoleItem, kDefenseRoleItem, null, null, new List<FightRoleSkillItem>(), kObject.kAppendEffect, SKILL_RELEASE_TYPE.Fate, 0, kRandom, m_iRoleFateLogicId );
            FightHelper.AppendSkillActionSelectedSkillList( kAttackRoleItem, kDefenseRoleItem, null, null, new List<FightRoleSkillItem>(), kObject.kAppendSkillAction, SKILL_RELEASE_TYPE.Fate, 0, kRandom, m_iRoleFateLogicId );
        }
    }

    /// <summary>
    /// 执行计划状态
    /// </summary>
    public virtual void ExecuteActionState( int iRound, FightSkillPool kSkillPool, System.Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict ) {
        // The against info is refreshed before the automatic line-up. Only roles flagged
        // m_bAutoLineUp get their bench pieces moved.
        ResetSkillAgainstInfo();
        if( m_bAutoLineUp ) {
            AutoLineUp();
        }
    }

    /// <summary>
    /// Fills at most the free line-up capacity. Each pass picks the highest-graded bench piece from
    /// slots 9 to 20 and moves it into the first empty non-bench slot. The best piece is looked up
    /// again after every move because the bench changes. The loop stops early when no bench piece
    /// is left.
    /// </summary>
    private void AutoLineUp() {
        int iMaxSkillCount = m_iMaxLineUpCount - m_iCurrentLineUpCount;
        for( int i = 0; i < iMaxSkillCount; ++i ) {
            if( BestBenchSkillItemIndex == null ) {
                return;
            }
            int iPos = BestBenchSkillItemIndex.m_kSkillGridPos;
            ExecuteUpdateSkillPos( iPos, BestLineUpSkillItemPos );
        }
    }

    /// <summary>
    /// 执行活动状态
    /// </summary>
    public virtual void ExecuteSummaryState( int iRound, FightSkillPool kSkillPool, System.Random kRandom ) {
        // Merges every mergeable group, including pieces on the board, once the round's fighting
        // is summarised.
        ExecuteAutoComposeAllSkillItem();
    }

    /// <summary>
    /// Exceptions from the fate bookkeeping, such as a null config row, are logged at Info level
    /// and swallowed. m_kUseFateDict may then be only partly updated for this round.
    /// </summary>
    public void ExecuteFinishState() {
        try {
            CalculationActivationFate();
        } catch( Exception e ) {
            LoggerLib.Info( e.ToString() );
        }
    }

    /// <summary>
    /// Counts how many sects and ways reach level 1 or higher, and marks every tier fate up to that
    /// level as used. Example: a sect at level 2 marks its iFates[0] and iFates[1].
    /// m_iMaxActivationFateCount keeps the largest count seen over all calls.
    /// </summary>
    private void CalculationActivationFate() {
        int iActivationCount = 0;
        foreach( var kValue in SectFateLevelDict ) {
            if( kValue.Value <= 0 ) {
                continue;
            }
            iActivationCount++;
            for( int i = 0; i < kValue.Value; ++i ) {
                int iSectFate = Config_Sects.Instance.Get( kValue.Key ).iFates[i];
                SetAchievementItem( m_kUseFateDict, iSectFate, 1 );
            }
        }
        foreach( var kValue in WayFateLevelDict ) {
            if( kValue.Value <= 0 ) {
                continue;
            }
            iActivationCount++;
            for( int i = 0; i < kValue.Value; ++i ) {
                int iSectFate = Config_Ways.Instance.Get( kValue.Key ).iFates[i];
                SetAchievementItem( m_kUseFateDict, iSectFate, 1 );
            }
        }
        m_iMaxActivationFateCount = Math.Max( m_iMaxActivationFateCount, iActivationCount );
    }

    /// <summary>
    /// 检查买棋子
    /// </summary>
    public bool CheckPaySkillItem( int iPos, FIGHT_STATE kFightState, bool bRobot = false ) {
        // A role with HP at or below zero may not act unless match data is marked dirty. The same
        // test opens each Check method.
        if( m_iCurrentHP <= 0 && !m_bMatchDataDirty ) {
            EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "您已阵亡，无法操作" );
            return false;
        }
        // Robot callers get the same false result for a bad index or an empty slot, but without
        // the error logs.
        if( m_kShopSkillPointList.Count <= iPos ) {
            if( !bRobot ) {
                LoggerLib.Error( string.Format("购买卡牌操作申请越界{0}LogicID = {1}", iPos, m_iLogicID ) );
            }
            return false;
        }
        FightShopSkillPoint kFightShopSkillPoint = m_kShopSkillPointList[iPos];
        if( kFightShopSkillPoint == null ) {
            if( !bRobot ) {
                LoggerLib.Error( string.Format("购买卡牌操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID ) );
            }
            return false;
        }
        if( kFightShopSkillPoint.m_kSkillItem == null ) {
            if( !bRobot ) {
                LoggerLib.Error( string.Format("购买卡牌操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID ) );
            }
            return false;
        }
        // Only affordability is checked here. ExecutePaySkillItem checks the price again before
        // deducting it.
        if( kFightShopSkillPoint.m_kSkillItem.SkillPrice > m_iCoin ) {
            EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "红玉不足" );
            return false;
        }
        // 检查 是否能合成
        int iMaxSkillCount = 0;
        // The scan returns true as soon as it finds an empty bench slot, because the bought piece
        // can always land there. Otherwise it counts one-star copies of the same config. During
        // Action only bench copies count, which matches ExecutePaySkillItem composing without
        // line-up pieces in that state. Because the board slots come before the bench, copies on
        // the board may be counted before an empty bench slot ends the scan.
        for( int i = 0; i < m_kRoleSkillPointList.Count; ++i ) {
            FightRoleSkillPoint kRoleSkillPoint = m_kRoleSkillPointList[i];
            if( kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench && kRoleSkillPoint.m_kSkillItem == null ) {
                return true;
            }
            if( kRoleSkillPoint.m_kSkillItem == null ) {
                continue;
            }
            if( kRoleSkillPoint.m_kSkillItem.m_iConfigID != kFightShopSkillPoint.m_kSkillItem.m_iConfigID ) {
                continue;
            }
            if( kRoleSkillPoint.m_kSkillItem.m_iStarLevel != 1 ) {
                continue;
            }
            if( kFightState == FIGHT_STATE.Action ) {
                if( kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench ) {
                    iMaxSkillCount++;
                }
            } else {
                iMaxSkillCount++;
            }
        }
        // Two matching one-star copies are taken as enough for the bought piece to merge rather
        // than need a slot.
        if( iMaxSkillCount >= 2 ) {
            return true;
        }
        // During Action a bought piece may not go onto the board, so a full bench with no merge is
        // rejected.
        if( kFightState == FIGHT_STATE.Action ) {
            EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "当前空余穴位不足" );
            return false;
        }
        // Outside Action a free line-up slot is enough. ExecutePaySkillItem will then place the
        // piece on the board if the bench is full.
        if( m_iCurrentLineUpCount < m_iMaxLineUpCount ) {
            return true;
        }
        EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "当前空余穴位不足" );
        return false;
    }

    /// <summary>
    /// Deducts the price, records the purchase by quality and empties the shop slot. It then tries
    /// a merge in which the bought piece counts as one of the copies. Board pieces take part in the
    /// merge only outside Action. If no merge happens, the piece is created in the first empty slot
    /// found, keeping its shop logic ID. This method does not repeat the HP or index checks done by
    /// CheckPaySkillItem.
    /// </summary>
    public virtual bool ExecutePaySkillItem( int iPos, FIGHT_STATE kState ) {
        FightShopSkillPoint kFightShopSkillPoint = m_kShopSkillPointList[iPos];
        if( kFightShopSkillPoint == null ) {
            LoggerLib.Error( string.Format("购买卡牌操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID ) );
            return false;
        }
        if( kFightShopSkillPoint.m_kSkillItem == null ) {
            LoggerLib.Error( string.Format("购买卡牌操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID ) );
            return false;
        }
        int iCost = kFightShopSkillPoint.m_kSkillItem.SkillPrice;
        if( kFightShopSkillPoint.m_kSkillItem.SkillPrice > m_iCoin ) {
            LoggerLib.Error( string.Format("购买卡牌操作钱币不足{0}LogicID = {1}", iPos, m_iLogicID ) );
            return false;
        }
        m_iCoin -= iCost;
        long iNewItemID = kFightShopSkillPoint.m_kSkillItem.m_iLogicID;
        int iConfigID = kFightShopSkillPoint.m_kSkillItem.m_iConfigID;
        AddAchievementItem( m_kPayQualitySkillDict, kFightShopSkillPoint.m_kSkillItem.SkillQuality, 1 );
        kFightShopSkillPoint.ClearSkillItem();
        bool bComposeResult = ExecuteComposeSkillItem( iConfigID, 1, true,  kState != FIGHT_STATE.Action );
        int iTargetPos = -1;
        if( !bComposeResult ) {
            bool bLoopNumberOfTimes = false;    //开始重置后 执行的次数
            // Search order: start at 9, run to the end of the list, wrap to 0, and stop on
            // reaching 9 again after the wrap. Bench slots are therefore tried before board slots.
            // If every slot is full, iTargetPos stays -1.
            for( int i = 9; i != 9 || !bLoopNumberOfTimes; ++i ) {
                if( i == m_kRoleSkillPointList.Count ) {
                    bLoopNumberOfTimes = true;
                    i = 0;
                }
                if( m_kRoleSkillPointList[i].m_kSkillItem == null ) {
                    Protocol.ST_ROLE_SKILL_ITEM kSkillItem;
                    // The new piece takes its stage and level from the role's growth data. Configs
                    // that are not listed start at stage 0, level 0.
                    if( !m_kMaxPropSkillItemDict.TryGetValue( iConfigID, out kSkillItem ) ) {
                        kSkillItem = new Protocol.ST_ROLE_SKILL_ITEM();
                        kSkillItem.ConfigID = iConfigID;
                        kSkillItem.Level = 0;
                        kSkillItem.Stage = 0;
                    }
                    m_kRoleSkillPointList[i].GenerateSkillItem( iNewItemID, iConfigID, kSkillItem.Stage, kSkillItem.Level, 1 );
                    iTargetPos = i;
                    // A piece placed on the bench does not change the line-up count or the fates.
                    // Only a board placement below updates them.
                    if( m_kRoleSkillPointList[i].m_kSkillPos == FIGHT_SKILL_POS.Bench ) {
                        break;
                    }
                    m_iCurrentLineUpCount += 1;
                    CalculationLineUpSkill( m_kRoleSkillPointList[i].m_kSkillItem.m_kSkillObject );
                    break;
                }
            }
        }
        // The event is sent in every case. After a merge, iTargetPos is -1 and bComposeResult is
        // true.
        EventLib.Broadcast( FightEvent.PaySkill, m_iLogicID, iNewItemID, iConfigID, iTargetPos, bComposeResult );
        return true;
    }
    /// <summary>
    /// Tries a merge for every occupied slot, board included. Merges clear slots as they go, so
    /// later iterations see the updated board and skip emptied slots.
    /// </summary>
    private void ExecuteAutoComposeAllSkillItem() {
        for( int i = 0; i < m_kRoleSkillPointList.Count; ++i ) {
            if( m_kRoleSkillPointList[i] == null || m_kRoleSkillPointList[i].m_kSkillItem == null ) {
                continue;
            }
            ExecuteComposeSkillItem( m_kRoleSkillPointList[i].m_kSkillItem.m_iConfigID, m_kRoleSkillPointList[i].m_kSkillItem.m_iStarLevel, false, true );
        }
    }
    /// <summary>
    /// Collects the slots holding iConfigID at star iLevel: bench only, or every slot when
    /// bContainsLineUp is set. A merge needs COMPOSE_COUNT copies, or one fewer when bFreeOne says
    /// a new piece not yet on the board counts as one. The first collected slot is raised one star
    /// and keeps its logic ID, and the next copies are cleared. The method then calls itself for
    /// the next star so merges can chain. At or above SKILL_MAX_STAR nothing happens.
    /// </summary>
    protected bool ExecuteComposeSkillItem( int iConfigID, int iLevel, bool bFreeOne, bool bContainsLineUp ) {
        if( iLevel >= FightConfig.SKILL_MAX_STAR ) {
            return false;
        }
        bool bComposeResult = false;
        List<int> iLinkSkillList = new List<int>();
        for( int i = 0; i < m_kRoleSkillPointList.Count; ++i ) {
            FightRoleSkillPoint kFightRoleSkillPoint = m_kRoleSkillPointList[i];
            if( kFightRoleSkillPoint.m_kSkillItem != null && kFightRoleSkillPoint.m_kSkillItem.m_iConfigID == iConfigID && kFightRoleSkillPoint.m_kSkillItem.m_iStarLevel == iLevel ) {
                if( kFightRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench || bContainsLineUp ) {
                    iLinkSkillList.Add( i );
                }
            }
        }
        // If COMPOSE_COUNT were 3, buying a one-star piece with two matching copies on bench slots
        // 10 and 12 would give iTarget 2. Slot 10 would become two-star, slot 12 would be cleared,
        // and the recursive call would then look for two-star copies without the free one.
        int iTarget = bFreeOne ? FightConfig.COMPOSE_COUNT - 1 : FightConfig.COMPOSE_COUNT;
        if( iLinkSkillList.Count >= iTarget ) {
            List<int> kFreeList = new List<int>();
            bComposeResult = true;
            // The lowest collected index is the one upgraded. When board pieces are included, a
            // copy on the board is kept ahead of a bench copy because the board slots come first.
            FightRoleSkillPoint kFightRoleSkillPoint = m_kRoleSkillPointList[iLinkSkillList[0]];
            kFightRoleSkillPoint.m_kSkillItem.RaiseUpStarLevel();
            iLevel++;
            long iNewItemID = kFightRoleSkillPoint.m_kSkillItem.m_iLogicID;
            for( int i = 1; i < iTarget; ++i ) {
                kFightRoleSkillPoint = m_kRoleSkillPointList[iLinkSkillList[i]];
                // Cleared board copies give back their line-up count. CalculationLineDownSkill
                // runs while the copy is still in its slot, alongside the upgraded piece with the
                // same config. It therefore counts at least 2 whenever the upgraded piece is also
                // on the board, and in that case the fate entry is kept.
                if( kFightRoleSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench ) {
                    CalculationLineDownSkill( kFightRoleSkillPoint.m_kSkillItem.m_kSkillObject );
                    m_iCurrentLineUpCount -= 1;
                }
                kFreeList.Add( iLinkSkillList[i] );
                kFightRoleSkillPoint.ClearSkillItem();
            }
            EventLib.Broadcast( FightEvent.ComposeSkillStar, m_iLogicID, kFreeList, iNewItemID, iLevel );
        }

        if( bComposeResult ) {
            // The achievement key is quality times 100 plus the new star. Example: quality 12
            // reaching star 2 gives key 1202.
            int iSkillQuailtyID = m_kRoleSkillPointList[iLinkSkillList[0]].m_kSkillItem.SkillQuality * 100 + iLevel;
            AddAchievementItem( m_kComposeStarLevelDict, iSkillQuailtyID, 1 );
            // The recursive call checks whether the upgraded piece now completes a merge one star
            // higher.
            ExecuteComposeSkillItem( iConfigID, iLevel, false, bContainsLineUp );
        }
        return bComposeResult;
    }

    /// <summary>
    /// 获取一个最优的阵上位置技能
    /// </summary>
    public FightRoleSkillPoint GetBestLineUpSkill( int from, int to ) {
        // Returns the piece with the highest grade in the inclusive range from..to. On a tie the
        // earliest slot wins. Empty slots are skipped. A grade must be above 0 to be picked, and
        // any piece of star 1 or more scores at least 10000.
        int iMaxBestSkillGrade = 0;
        FightRoleSkillPoint kBestSkillPoint = null;
        for( int i = from; i <= to; ++i ) {
            FightRoleSkillPoint kSkillPoint = m_kRoleSkillPointList[i];
            if( kSkillPoint.m_kSkillItem == null ) {
                continue;
            }

            int iCurrentSkillPawnGrade = CalPawnLineUpGrade( kSkillPoint.m_kSkillItem );
            if( iCurrentSkillPawnGrade > iMaxBestSkillGrade ) {
                iMaxBestSkillGrade = iCurrentSkillPawnGrade;
                kBestSkillPoint = kSkillPoint;
            }
        }
        return kBestSkillPoint;
    }

    /// <summary>
    /// Star level dominates at 10000 per star. For every sect and every way, the count of distinct
    /// configs on the board plus this piece adds 1000*(i+1) for each tier threshold it meets; the
    /// loop does not stop at the first met tier, so the tiers add up. The square of the count is
    /// added on top. Example: a star-2 piece with one sect count of 3 and kRequired [2,4] scores
    /// 20000 + 1000 + 9 = 21009 before the way part.
    /// </summary>
    private int CalPawnLineUpGrade( FightRoleSkillItem kPawn ) {
        int iPawnGrade = 0;
        // 棋子星级计分规则
        iPawnGrade += kPawn.m_iStarLevel * 10000;
        // 传统天命计分规则
        Dictionary<int, int> fateLevelDict = SimulateLineUpFateEffect( new List<FightRoleSkillItem>()
        {
            kPawn
        }, FIGHT_FATE_TYPE.SECT );
        foreach( var fateLevelKv in fateLevelDict ) {
            // The config row is used without a null check. Every sect and way present on the board
            // needs a row.
            List<int> requiredList = Config_Sects.Instance.Get( fateLevelKv.Key ).kRequired;
            for( int i = requiredList.Count - 1; i >= 0; --i ) {
                if( fateLevelKv.Value >= requiredList[i] ) {
                    iPawnGrade += ( i + 1 ) * 1000;
                }
            }
            iPawnGrade += fateLevelKv.Value * fateLevelKv.Value;
        }
        // 大道天命计分规则
        fateLevelDict = SimulateLineUpFateEffect( new List<FightRoleSkillItem>()
        {
            kPawn
        }, FIGHT_FATE_TYPE.WAY );
        foreach( var fateLevelKv in fateLevelDict ) {
            List<int> requiredList = Config_Ways.Instance.Get( fateLevelKv.Key ).kRequired;
            for( int i = requiredList.Count - 1; i >= 0; --i ) {
                if( fateLevelKv.Value >= requiredList[i] ) {
                    iPawnGrade += ( i + 1 ) * 1000;
                }
            }
            iPawnGrade += fateLevelKv.Value * fateLevelKv.Value;
        }
        return iPawnGrade;
    }

    /// <summary>
    /// 模拟上阵的天命道具的作用
    /// kExtraList 扩展的上阵棋子
    /// </summary>
    public Dictionary<int, int> SimulateLineUpFateEffect( List<FightRoleSkillItem> kExtraList, FIGHT_FATE_TYPE kFateType ) {
        // The board pieces are appended to the caller's kExtraList, so the list passed in is
        // modified. The extra pieces come first, and each config ID is counted once. A pawn that
        // duplicates a config already on the board therefore adds nothing. Any other fate type
        // puts its count under key -1.
        Dictionary<int, int> retFateDict = new Dictionary<int, int>();
        List<int> kConfigIDList = new List<int>();
        foreach( var v in m_kRoleSkillPointList ) {
            if( v.m_kSkillItem != null && v.m_kSkillPos != FIGHT_SKILL_POS.Bench ) {
                kExtraList.Add( v.m_kSkillItem );
            }
        }
        // 激活列表/效果列表
        foreach( var kSkillItem in kExtraList ) {
            // 遍历不重复技能棋子 门派/大道key 
            if( kConfigIDList.Contains( kSkillItem.m_iConfigID ) ) {
                continue;
            }
            kConfigIDList.Add( kSkillItem.m_iConfigID );
            int iAchievementID = -1;
            switch( kFateType ) {
                case FIGHT_FATE_TYPE.SECT:
                    iAchievementID = kSkillItem.SkillSect;
                    break;
                case FIGHT_FATE_TYPE.WAY:
                    iAchievementID = kSkillItem.SkillWay;
                    break;
            }
            if( retFateDict.ContainsKey( iAchievementID ) ) {
                retFateDict[iAchievementID] = retFateDict[iAchievementID] + 1;
            } else {
                retFateDict.Add( iAchievementID, 1 );
            }
        }
        return retFateDict;
    }

    /// <summary>
    /// 检查更新技能位置
    /// </summary>
    public bool CheckUpdateSkillPos( int iSourcePos, int iTargetPos, FIGHT_STATE kFightState ) {
        // The positions must be valid indices into the slot list; the List indexer throws for an
        // index out of range.
        if( m_iCurrentHP <= 0 && !m_bMatchDataDirty ) {
            EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "您已阵亡，无法操作" );
            return false;
        }
        FightRoleSkillPoint kSourceSkillPoint = m_kRoleSkillPointList[iSourcePos];
        if( kSourceSkillPoint == null ) {
            LoggerLib.Error( string.Format("刷新技能位置申请位置错误{0}LogicID = {1}", iSourcePos, m_iLogicID ) );
            return false;
        }
        FightRoleSkillPoint kTargetSkillPoint = m_kRoleSkillPointList[iTargetPos];
        if( kTargetSkillPoint == null ) {
            LoggerLib.Error( string.Format("刷新技能位置申请位置错误{0}LogicID = {1}", iTargetPos, m_iLogicID ) );
            return false;
        }
        if( kSourceSkillPoint.m_kSkillItem == null ) {
            LoggerLib.Error( string.Format("刷新技能位置申请位置错误{0}LogicID = {1}", iSourcePos, m_iLogicID ) );
            return false;
        }
        // During Action only moves between bench slots are allowed.
        if( kFightState == FIGHT_STATE.Action ) {
            if( kSourceSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench || kTargetSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench ) {
                EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "当前为战斗回合 操作失败" );
                return false;
            }
        }
        // Only a move from the bench into an empty board slot grows the line-up. A swap with an
        // occupied board slot keeps the count the same, so it needs no capacity check.
        if( kSourceSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench && kTargetSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench && kTargetSkillPoint.m_kSkillItem == null ) {
            if( m_iCurrentLineUpCount >= m_iMaxLineUpCount ) {
                EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "上阵位置已满" );
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Swaps the two slots' pieces. Bench to board: an empty target raises the count, an occupied
    /// target is taken off the board first, and the source is registered on the board. Board to
    /// bench: the source is taken off, and the target either lowers the count or is put on the
    /// board. Board to board and bench to bench moves only swap. Line-down runs before the swap,
    /// while the piece is still counted on the board.
    /// </summary>
    public bool ExecuteUpdateSkillPos( int iSourcePos, int iTargetPos ) {
        FightRoleSkillPoint kSourceSkillPoint = m_kRoleSkillPointList[iSourcePos];
        if( kSourceSkillPoint == null ) {
            LoggerLib.Error( string.Format("刷新技能位置操作申请位置错误{0}LogicID = {1}", iSourcePos, m_iLogicID ) );
            return false;
        }
        if( kSourceSkillPoint.m_kSkillItem == null ) {
            LoggerLib.Error( string.Format("刷新技能位置操作申请位置错误{0}LogicID = {1}", iSourcePos, m_iLogicID ) );
            return false;
        }
        FightRoleSkillPoint kTargetSkillPoint = m_kRoleSkillPointList[iTargetPos];
        if( kTargetSkillPoint == null ) {
            LoggerLib.Error( string.Format("刷新技能位置操作申请位置错误{0}LogicID = {1}", iTargetPos, m_iLogicID ) );
            return false;
        }
        if( kSourceSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench && kTargetSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench ) {
            // 上阵

            if( kTargetSkillPoint.m_kSkillItem == null ) {
                m_iCurrentLineUpCount += 1;
            } else {
                CalculationLineDownSkill( kTargetSkillPoint.m_kSkillItem.m_kSkillObject );
            }
            CalculationLineUpSkill( kSourceSkillPoint.m_kSkillItem.m_kSkillObject );
        } else if( kSourceSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench && kTargetSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench ) {
            // 下阵

            CalculationLineDownSkill( kSourceSkillPoint.m_kSkillItem.m_kSkillObject );
            if( kTargetSkillPoint.m_kSkillItem == null ) {
                m_iCurrentLineUpCount -= 1;
            } else {
                CalculationLineUpSkill( kTargetSkillPoint.m_kSkillItem.m_kSkillObject );
            }
        }
        FightRoleSkillItem kFightRoleSkillItem = kSourceSkillPoint.m_kSkillItem;
        kSourceSkillPoint.m_kSkillItem = kTargetSkillPoint.m_kSkillItem;
        kTargetSkillPoint.m_kSkillItem = kFightRoleSkillItem;
        EventLib.Broadcast( FightEvent.UpdateSkillPos, m_iLogicID, iSourcePos, iTargetPos );
        return true;
    }

    /// <summary>
    /// 检查提高经验
    /// </summary>
    public bool CheckEnhanceExp() {
        // Buying exp is blocked for a dead role, at maximum level, or when there are fewer coins
        // than ENHANCE_EXP_COST.
        if( m_iCurrentHP <= 0 && !m_bMatchDataDirty ) {
            EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "您已阵亡，无法操作" );
            return false;
        }
        if( m_iLevel >= FightConfig.ROLE_MAX_LEVEL ) {
            EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "已达到最大等级" );
            return false;
        }
        if( m_iCoin < FightConfig.ENHANCE_EXP_COST ) {
            EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "红玉不足" );
            return false;
        }
        return true;
    }

    /// <summary>
    /// 执行提高经验
    /// </summary>
    public bool ExecuteEnhanceExp( int iExp, int iCost ) {
        // The cost is taken before anything else, and any leftover exp carries over. At most one
        // level is gained per call. Example: exp 3, need 4, add 4 gives 7, then exp 3 at the next
        // level. If the leftover still exceeds the new requirement, no second level-up happens
        // until the next call.
        if( m_iLevel >= FightConfig.ROLE_MAX_LEVEL ) {
            return false;
        }
        m_iCoin -= iCost;
        m_iExp += iExp;
        if( m_iExp < m_iNextLevelExp ) {
            EventLib.Broadcast( FightEvent.EnhanceExp, m_iLogicID, iCost, m_iExp, m_iLevel, false );
            return true;
        }
        m_iExp -= m_iNextLevelExp;
        m_iLevel++;
        Config_FightCharLevelUp_Object kCharLevelUpObject = Config_FightCharLevelUp.Instance.Get( m_iLevel );
        // If the next level's row is missing, the level and the coin change have already been
        // applied. The method then returns false with the old line-up capacity and exp
        // requirement.
        if( kCharLevelUpObject == null ) {
            LoggerLib.Error( string.Format("配置缺失 Config_CharLevelUp:{0}", m_iLevel ) );
            return false;
        }
        m_iMaxLineUpCount = kCharLevelUpObject.iLineUpCount;
        m_iNextLevelExp = kCharLevelUpObject.iMaxExp;
        EventLib.Broadcast( FightEvent.EnhanceExp, m_iLogicID, iCost, m_iExp, m_iLevel, true );
        return true;
    }

    /// <summary>
    /// 积攒铜钱
    /// </summary>
    public void ExecuteGatherCoin() {
        // Interest is added first, so it is computed on the coins held before this round's income.
        // Example: 47 coins give (int)4.7 = 4 interest, capped at INTEREST_MAX_COIN. The base
        // round income, the win bonus (taken from the result state still set from the last fight)
        // and the streak bonuses follow.
        m_iCoin += CoinInterest;
        m_iCoin += m_iRoundAddCoin;
        m_iCoin += CoinWin;
        m_iCoin += CoinWinStreak;
        m_iCoin += CoinLoseStreak;
    }

    /// <summary>
    /// 检查卖棋子
    /// </summary>
    public bool CheckSellSkill( int iPos, FIGHT_STATE kState ) {
        // During Action only bench pieces can be sold.
        if( m_iCurrentHP <= 0 && !m_bMatchDataDirty ) {
            EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID , "您已阵亡，无法操作" );
            return false;
        }
        FightRoleSkillPoint kFightRoleSkillPoint = m_kRoleSkillPointList[iPos];
        if( kFightRoleSkillPoint == null ) {
            LoggerLib.Error( string.Format("出售角色技能操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID ) );
            return false;
        }
        if( kFightRoleSkillPoint.m_kSkillItem == null ) {
            LoggerLib.Error( string.Format("出售角色技能操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID ) );
            return false;
        }
        if( kState == FIGHT_STATE.Action ) {
            if( kFightRoleSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench ) {
                EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "战斗回合，无法操作" );
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// A board piece gives back its line-up count and its fate entry before the slot is cleared.
    /// CalculationLineDownSkill counts this piece itself, so a single copy is removed and a second
    /// copy on the board keeps the entry. The sale price is added, and the piece returns to the
    /// pool at its current star level.
    /// </summary>
    public bool ExecuteSellSkill( int iPos, FightSkillPool kSkillPool ) {
        FightRoleSkillPoint kFightRoleSkillPoint = m_kRoleSkillPointList[iPos];
        if( kFightRoleSkillPoint == null ) {
            LoggerLib.Error( string.Format("出售角色技能操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID ) );
            return false;
        }
        FightRoleSkillItem kFightRoleSkillItem = kFightRoleSkillPoint.m_kSkillItem;
        if( kFightRoleSkillItem == null ) {
            LoggerLib.Error( string.Format("出售角色技能操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID ) );
            return false;
        }

        if( kFightRoleSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench ) {
            m_iCurrentLineUpCount -= 1;
            CalculationLineDownSkill( kFightRoleSkillPoint.m_kSkillItem.m_kSkillObject );
        }
        int iCoin = kFightRoleSkillItem.SkillSell;
        m_iCoin += iCoin;
        kSkillPool.RecycleSkillItem( kFightRoleSkillItem.m_iConfigID, kFightRoleSkillItem.m_iStarLevel );
        kFightRoleSkillPoint.ClearSkillItem();
        EventLib.Broadcast( FightEvent.SellSkill, m_iLogicID, iPos, kFightRoleSkillItem.m_iLogicID, iCoin );
        return true;
    }

    /// <summary>
    /// The refresh is blocked for a dead role, or when there are fewer coins than UPDATE_SHOP_COST.
    /// </summary>
    public bool CheckUpdateShopSkillList() {
        if( m_iCurrentHP <= 0 && !m_bMatchDataDirty ) {
            EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "您已阵亡，无法操作" );
            return false;
        }
        if( m_iCoin < FightConfig.UPDATE_SHOP_COST ) {
            EventLib.Broadcast( FightEvent.FightFloatWord, m_iLogicID, "红玉不足" );
            return false;
        }
        return true;
    }
    /// <summary>
    /// The cost is deducted first. A free call (cost 0) while the shop is locked keeps the current
    /// offer and clears the lock, so a lock survives one round-start refresh. A paid refresh
    /// ignores the lock. Unsold offers go back to the pool as one-star pieces. Every slot is then
    /// refilled, taking from the front of m_kShopGiftSkillList while it has entries and otherwise
    /// drawing randomly by role level.
    /// </summary>
    public virtual bool ExecuteUpdateShopList( FightSkillPool kSkillPool, System.Random kRandom, int iCost, int iRound ) {
        m_iCoin -= iCost;
        if( m_bLockRefresh && iCost == 0 ) {
            m_bLockRefresh = false;
            return false;
        }
        m_bLockRefresh = false;
        FightShopSkillPoint kFightShopSkillPoint;
        for( int i = 0; i < m_kShopSkillPointList.Count; ++i ) {
            kFightShopSkillPoint = m_kShopSkillPointList[i];
            if( kFightShopSkillPoint.m_kSkillItem != null ) {
                kSkillPool.RecycleSkillItem( kFightShopSkillPoint.m_kSkillItem.m_iConfigID, 1 );
                kFightShopSkillPoint.ClearSkillItem();
            }
        }

        for( int i = 0; i < m_kShopSkillPointList.Count; ++i ) {
            FightPoolSkillObject kFightPoolSkillObject;
            // 赠送列表
            if( m_kShopGiftSkillList != null && m_kShopGiftSkillList.Count > 0 ) {
                kSkillPool.ForceFetchSkillItem( m_kShopGiftSkillList[0], out kFightPoolSkillObject );
                m_kShopGiftSkillList.RemoveAt( 0 );
            } else {
                kSkillPool.FetchSkillItem( m_iLevel, kRandom, out kFightPoolSkillObject );
            }
            kFightShopSkillPoint = m_kShopSkillPointList[i];
            Protocol.ST_ROLE_SKILL_ITEM kSkillItem;
            // Offered pieces carry the role's stage and level for that config, or stage 0 and
            // level 0 when the config is not in the growth data.
            if( !m_kMaxPropSkillItemDict.TryGetValue( kFightPoolSkillObject.m_iConfigID, out kSkillItem ) ) {
                kSkillItem = new Protocol.ST_ROLE_SKILL_ITEM();
                kSkillItem.ConfigID = kFightPoolSkillObject.m_iConfigID;
                kSkillItem.Level = 0;
                kSkillItem.Stage = 0;
            }
            kFightShopSkillPoint.GenerateSkillItem( kFightPoolSkillObject.m_iLogicID, kFightPoolSkillObject.m_iConfigID, kSkillItem.Stage, kSkillItem.Level );
        }
        // Slots are grouped by config, with empty slots as 0, and the largest group of real
        // configs is taken. Example: A, A, B, empty, A gives 3. m_iMaxSameShopSkillCount keeps the
        // highest value over the match.
        int iMaxSameShopSkillCount = m_kShopSkillPointList.GroupBy( x => x.m_kSkillItem?.m_iConfigID ?? 0 ).Max( x => x.Key != 0 ? x.Count() : 0 );
        m_iMaxSameShopSkillCount = Math.Max( m_iMaxSameShopSkillCount, iMaxSameShopSkillCount );
        EventLib.Broadcast( FightEvent.UpdateShop, m_iLogicID );
        return true;
    }

    /// <summary>
    /// A role that is already dead is left unchanged. Otherwise it is marked as exited early, its
    /// HP is set to 0 and the round is recorded as its death round.
    /// </summary>
    public bool ExecuteUserExitFight( int iRound ) {
        if( m_iCurrentHP <= 0 ) {
            return true;
        }
        m_bIsEarlyExit = true;
        m_iCurrentHP = 0;
        m_iDeadRound = iRound;
        return true;
    }

    /// <summary>
    /// The skill ID is added once to its way list and once to its sect list, and each list is
    /// created on first use. Because duplicates are not added, several copies of one skill count
    /// once toward the tier thresholds.
    /// </summary>
    protected void CalculationLineUpSkill( Config_Skill_Object kObject ) {
        // 大道
        List<int> kSkillList;
        if( !m_kWayFateTakeEffectDict.TryGetValue( kObject.iWay, out kSkillList ) ) {
            kSkillList = new List<int>();
            m_kWayFateTakeEffectDict.Add( kObject.iWay, kSkillList );
        }
        if( kSkillList.Contains( kObject.iID ) == false ) {
            kSkillList.Add( kObject.iID );
        }

        // 门派
        if( !m_kSectFateTakeEffectDict.TryGetValue( kObject.iSect, out kSkillList ) ) {
            kSkillList = new List<int>();
            m_kSectFateTakeEffectDict.Add( kObject.iSect, kSkillList );
        }
        if( kSkillList.Contains( kObject.iID ) == false ) {
            kSkillList.Add( kObject.iID );
        }
    }

    /// <summary>
    /// Counts the board slots still holding this config, including the piece about to leave, since
    /// callers run this before clearing or swapping. Two or more means another copy stays on the
    /// board, so the entry is kept. Otherwise the ID is removed from its way list and its sect
    /// list. Lists left empty stay in the dictionaries and count as level 0.
    /// </summary>
    private void CalculationLineDownSkill( Config_Skill_Object kObject ) {
        int iCount = 0;
        foreach( var kSkillPoint in m_kRoleSkillPointList ) {
            if( kSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench && kSkillPoint.m_kSkillItem != null && kSkillPoint.m_kSkillItem.m_iConfigID == kObject.iID ) {
                iCount++;
            }
        }
        // 还有，不激活
        if( iCount >= 2 ) {
            return;
        }
        List<int> kSkillList;
        if( !m_kWayFateTakeEffectDict.TryGetValue( kObject.iWay, out kSkillList ) ) {
            LoggerLib.Error( string.Format("上阵的技能未计算路数羁绊{0}", kObject.iID) );
            return;
        }
        for( int i = 0; i < kSkillList.Count; ++i ) {
            if( kSkillList[i] == kObject.iID ) {
                kSkillList.RemoveAt( i );
                break;
            }
        }
        if( !m_kSectFateTakeEffectDict.TryGetValue( kObject.iSect, out kSkillList ) ) {
            LoggerLib.Error( string.Format("上阵的技能未计算门派羁绊{0}", kObject.iID) );
            return;
        }
        for( int i = 0; i < kSkillList.Count; ++i ) {
            if( kSkillList[i] == kObject.iID ) {
                kSkillList.RemoveAt( i );
                break;
            }
        }
    }

    /// <summary>
    /// 是否丹田棋子依然存活
    /// </summary>
    public bool IsDanTainSkillSurvival {
        // Checks the first DANTIAN_SKILL_COUNT slots, which are the dantian slots under the
        // constructor's layout, for any piece with HP above zero.
        get {
            for( int i = 0; i < FightConfig.DANTIAN_SKILL_COUNT; ++i ) {
                FightRoleSkillPoint kFightRoleSkillPoint = m_kRoleSkillPointList[i];
                if( kFightRoleSkillPoint != null && kFightRoleSkillPoint.m_kSkillItem != null && kFightRoleSkillPoint.m_kSkillItem.m_iCurrentHP > 0 ) {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 战斗结束的时候 标记比赛数据
    /// </summary>
    public virtual void AgainstEnd() {
        // All zone totals and the survival value are reset, then rebuilt from the pieces on the
        // board only. Negative HP on each piece is clamped to 0 in place before it is summed.
        m_iDantianHP = 0;
        m_iDantianMaxHP = 0;
        m_iXiaoZhoutianHP = 0;
        m_iXiaoZhoutianMaxHP = 0;
        m_iDaZhoutianHP = 0;
        m_iDaZhoutianMaxHP = 0;

        // 幸存值
        m_iSurvivalValue = 0;

        for( int i = 0; i < m_kRoleSkillPointList.Count; ++i ) {
            FightRoleSkillPoint kFightRoleSkillPoint = m_kRoleSkillPointList[i];
            if( kFightRoleSkillPoint == null || kFightRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench || kFightRoleSkillPoint.m_kSkillItem == null ) {
                continue;
            }
            kFightRoleSkillPoint.m_kSkillItem.m_iCurrentHP = Math.Max( kFightRoleSkillPoint.m_kSkillItem.m_iCurrentHP, 0 );
            switch( kFightRoleSkillPoint.m_kSkillPos ) {
                case FIGHT_SKILL_POS.DanTian:
                    m_iDantianHP += kFightRoleSkillPoint.m_kSkillItem.m_iCurrentHP;
                    m_iDantianMaxHP += kFightRoleSkillPoint.m_kSkillItem.m_iMaxHP;
                    break;
                case FIGHT_SKILL_POS.XiaoZhouTian:
                    m_iXiaoZhoutianHP += kFightRoleSkillPoint.m_kSkillItem.m_iCurrentHP;
                    m_iXiaoZhoutianMaxHP += kFightRoleSkillPoint.m_kSkillItem.m_iMaxHP;
                    break;
                case FIGHT_SKILL_POS.DaZhouTian:
                    m_iDaZhoutianHP += kFightRoleSkillPoint.m_kSkillItem.m_iCurrentHP;
                    m_iDaZhoutianMaxHP += kFightRoleSkillPoint.m_kSkillItem.m_iMaxHP;
                    break;
            }

            // 计算棋子幸存值
            int iQualityGrade = kFightRoleSkillPoint.m_kSkillItem.SkillQuality - 10;
            // The survival value depends on star level and on quality minus 10. Star 3 scores 3,
            // plus the grade when the grade is above 1: quality 13 scores 6, quality 11 scores 3.
            // Star 2 scores 1 plus the grade: quality 12 scores 3. Any other star scores 1 plus
            // the grade minus 2, floored at 0: quality 14 scores 3, quality 11 scores 1.
            int iSurvivalValue = 0;
            if( kFightRoleSkillPoint.m_kSkillItem.m_iStarLevel == 3 ) {
                // 三星基础初始幸存值 3
                iSurvivalValue = 3;
                if( iQualityGrade > 1 ) {
                    iSurvivalValue += iQualityGrade;
                }
            } else if( kFightRoleSkillPoint.m_kSkillItem.m_iStarLevel == 2 ) {
                // 二星基础初始幸存值 1
                iSurvivalValue = 1 + iQualityGrade;
            } else {
                // 一星基础初始幸存值 1
                iSurvivalValue = 1 + Math.Max( iQualityGrade - 2, 0 );
            }
            m_iSurvivalValue += iSurvivalValue;
        }
    }

    /// <summary>
    /// 战斗失败的时候 扣除体力
    /// </summary>
    public virtual void AgainstLose( float iCostHP, FightRoleItem kRoleItem, int iRound ) {
        // Damage is never less than the round number. Example: 2.5 damage in round 6 becomes 6.
        // The killer ID is recorded whenever HP falls to zero or below. HP is clamped to 0 and the
        // death round recorded only when that opponent did not exit early.
        iCostHP = Math.Max( iCostHP, iRound );
        m_iCurrentHP -= iCostHP;
        if( m_iCurrentHP > 0 ) {
            return;
        }
        m_iDeathBlowLogicID = kRoleItem.m_iLogicID;
        if( !kRoleItem.m_bIsEarlyExit ) {
            m_iCurrentHP = 0f;
            m_iDeadRound = iRound;
        }
    }

    /// <summary>
    /// 获取任意一个存活的卡牌
    /// </summary>
    public FightRoleSkillPoint GetSurvivalSkillPoint( System.Random kRandom, int exclude = -1 ) {
        // Slots are scanned from the last to the first, skipping the index given in exclude. With
        // no Random, the surviving board piece in the highest slot is returned. With a Random, one
        // survivor is picked uniformly. Bench pieces are never returned, and the result is null
        // when none survive.
        List<FightRoleSkillPoint> kSurvivalList = new List<FightRoleSkillPoint>();
        for( int i = m_kRoleSkillPointList.Count - 1; i >= 0; --i ) {
            if( i == exclude ) {
                continue;
            }
            FightRoleSkillPoint kFightRoleSkillPoint = m_kRoleSkillPointList[i];
            if( kFightRoleSkillPoint == null || kFightRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench || kFightRoleSkillPoint.m_kSkillItem == null || kFightRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0 ) {
                continue;
            }
            if( kRandom != null ) {
                kSurvivalList.Add( kFightRoleSkillPoint );
            } else {
                return kFightRoleSkillPoint;
            }
        }
        if( kRandom != null && kSurvivalList.Count != 0 )
            return kSurvivalList[kRandom.Next( 0, kSurvivalList.Count )];

        return null;
    }

    /// <summary>
    /// 根据棋子的LogicID 寻找棋子
    /// </summary>
    public FightRoleSkillPoint GetSkillPointByLogicID( long iLogicID, bool bContainBench = false ) {
        // Dead pieces are never returned, and bench pieces only when bContainBench is set. The
        // first living match in slot order wins.
        for( int i = 0; i < m_kRoleSkillPointList.Count; ++i ) {
            FightRoleSkillPoint kSkillPoint = m_kRoleSkillPointList[i];
            if( kSkillPoint == null ) {
                continue;
            }
            if( bContainBench == false && kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench ) {
                continue;
            }
            if( kSkillPoint.m_kSkillItem == null ) {
                continue;
            }
            if( kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0 ) {
                continue;
            }
            if( kSkillPoint.m_kSkillItem.m_iLogicID == iLogicID ) {
                return kSkillPoint;
            }
        }
        return null;
    }

    /// <summary>
    /// 金币产生的利息
    /// </summary>
    public int CoinInterest {
        // Interest is 10% of the coins held, truncated and capped at INTEREST_MAX_COIN. Example:
        // 35 coins give 3.
        get {
            return Math.Min( FightConfig.INTEREST_MAX_COIN, (int)( m_iCoin * 0.1f ) );
        }
    }

    /// <summary>
    /// 获取胜利的金币
    /// </summary>
    public int CoinWin {
        // The win bonus applies only while the stored result state is Win. ExecuteReadlyState
        // reads it before resetting the state to None.
        get {
            if( m_kResultState != FIGHT_RESULT_STATE.Win ) {
                return 0;
            }
            return m_iWinAddCoin;
        }
    }

    /// <summary>
    /// 连胜的金币
    /// </summary>
    public int CoinWinStreak {
        get {
            // Streaks of 1 or 2 pay nothing. Each win beyond 2 pays ROUND_STREAK_COIN, capped at
            // STREAK_MAX_COIN. Example: a streak of 4 pays twice ROUND_STREAK_COIN.
            int iCoin = m_iWinningStreak > 2 ? ( m_iWinningStreak - 2 ) * FightConfig.ROUND_STREAK_COIN : 0;
            return Math.Min( FightConfig.STREAK_MAX_COIN, iCoin );
        }
    }

    /// <summary>
    /// 连败的金币
    /// </summary>
    public int CoinLoseStreak {
        get {
            // Losing streaks pay by the same rule as winning streaks. Only one of the two streaks
            // can be non-zero at a time.
            int iCoin = m_iLosingStreak > 2 ? ( m_iLosingStreak - 2 ) * FightConfig.ROUND_STREAK_COIN : 0;
            return Math.Min( FightConfig.STREAK_MAX_COIN, iCoin );
        }
    }

    /// <summary>
    /// 获取上阵的技能点
    /// </summary>
    public List<FightRoleSkillPoint> LineUpRoleSkillPointList {
        // Builds a new list in slot order on every read. ValidFates indexes into it in parallel
        // with TakeEffectFateList.
        get {
            List<FightRoleSkillPoint> kRoleSkillPointList = new List<FightRoleSkillPoint>();
            for( int i = 0; i < m_kRoleSkillPointList.Count; ++i ) {
                if( m_kRoleSkillPointList[i] != null && m_kRoleSkillPointList[i].m_kSkillPos != FIGHT_SKILL_POS.Bench && m_kRoleSkillPointList[i].m_kSkillItem != null ) {
                    kRoleSkillPointList.Add( m_kRoleSkillPointList[i] );
                }
            }
            return kRoleSkillPointList;
        }
    }

    /// <summary>
    /// 获取上阵的技能
    /// </summary>
    public List<FightRoleSkillItem> LineUpRoleSkillItemList {
        // Holds the same board selection as LineUpRoleSkillPointList, but returns the pieces
        // instead of their slots.
        get {
            List<FightRoleSkillItem> kRoleSkillPointList = new List<FightRoleSkillItem>();
            for( int i = 0; i < m_kRoleSkillPointList.Count; ++i ) {
                if( m_kRoleSkillPointList[i] != null && m_kRoleSkillPointList[i].m_kSkillPos != FIGHT_SKILL_POS.Bench && m_kRoleSkillPointList[i].m_kSkillItem != null ) {
                    kRoleSkillPointList.Add( m_kRoleSkillPointList[i].m_kSkillItem );
                }
            }
            return kRoleSkillPointList;
        }
    }
    
    /// <summary>
    /// 获取下阵的技能
    /// </summary>
    public List<FightRoleSkillItem> LineDownRoleSkillItemList {
        // Returns the pieces on the bench, in slot order, as a new list on each read.
        get {
            List<FightRoleSkillItem> kRoleSkillPointList = new List<FightRoleSkillItem>();
            for( int i = 0; i < m_kRoleSkillPointList.Count; ++i ) {
                if( m_kRoleSkillPointList[i] != null && m_kRoleSkillPointList[i].m_kSkillPos == FIGHT_SKILL_POS.Bench && m_kRoleSkillPointList[i].m_kSkillItem != null ) {
                    kRoleSkillPointList.Add( m_kRoleSkillPointList[i].m_kSkillItem );
                }
            }
            return kRoleSkillPointList;
        }
    }

    /// <summary>
    /// 获取最佳的备战区技能棋子
    /// </summary>
    public FightRoleSkillPoint BestBenchSkillItemIndex {
        // Returns the best-graded piece's slot, not an index, searching slots 9 to 20 inclusive.
        // It returns null when that range is empty.
        get {
            return GetBestLineUpSkill( 9, 20 );
        }
    }

    /// <summary>
    /// 获取第一个空的阵上位置
    /// </summary>
    public int BestLineUpSkillItemPos {
        // Returns the index of the first empty board slot, or -1 when the board is full.
        get {
            int iMax = -1;
            for( int i = 0; i < m_kRoleSkillPointList.Count; ++i ) {
                if( m_kRoleSkillPointList[i].m_kSkillPos != FIGHT_SKILL_POS.Bench && m_kRoleSkillPointList[i].m_kSkillItem == null ) {
                    iMax = i;
                    break;
                }
            }
            return iMax;
        }
    }
}
