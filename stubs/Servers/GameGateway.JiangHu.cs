// Stand-in for the game server's JiangHu world: the points and their lord seats shared by all
// roles, and each role's JiangHu requests answered with the replies the client's handlers read.
// The rules are the project's own JiangHuHelper and JiangHuReportHelper run on the server's copy
// of the role (GetUserAsset, the copy the collection part keeps with the client's random), so a
// request the client's check would refuse is refused here too.
using System;
using System.Collections.Generic;
using AutoGen;
using Common;
using Google.Protobuf.Collections;
using Protocol;

namespace Servers
{
    public partial class GameGateway
    {
        /// <summary> The world: each point's lord seats, made on first look. </summary>
        readonly MapField<int, ST_GAME_SERVER_JIANGHU_POINT> m_kJiangHuPointDict = new MapField<int, ST_GAME_SERVER_JIANGHU_POINT>();
        /// <summary> The world trend's events by their row, made on first look. </summary>
        readonly MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND> m_kJiangHuWorldTrendDict = new MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND>();
        readonly Random m_kJiangHuRandom = new Random();

        /// <summary>
        /// The strength the role's time has earned back, counted on each heartbeat as the client
        /// counts it on the reply (a role never counted gets its first strength).
        /// </summary>
        void JiangHuRecoverStrength(Session kSession)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null)
            {
                return;
            }
            long iStrength = kUserAsset.GetAssetItemCount(AssetItemsHelper.m_iStrength);
            kUserAsset.CheckRecoveryStrength(Tick);
            if (kUserAsset.GetAssetItemCount(AssetItemsHelper.m_iStrength) != iStrength)
            {
                m_kStore.Save();
            }
        }

        /// <summary> A point with a seat list for each lord layer, as many seats as the layer's row. </summary>
        ST_GAME_SERVER_JIANGHU_POINT JiangHuPoint(int iPointID)
        {
            if (m_kJiangHuPointDict.TryGetValue(iPointID, out ST_GAME_SERVER_JIANGHU_POINT kPoint))
            {
                return kPoint;
            }
            Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(iPointID);
            if (kObject == null)
            {
                return null;
            }
            kPoint = new ST_GAME_SERVER_JIANGHU_POINT();
            if (kObject.kLordInfoList != null)
            {
                for (int i = 0; i < kObject.kLordInfoList.Count; i++)
                {
                    ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST kLayer = new ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST();
                    Config_JiangHuPoint_Lord_Object kLordObject = Config_JiangHuPoint_Lord.Instance.Get(kObject.kLordInfoList[i]);
                    for (int j = 0; kLordObject != null && j < kLordObject.kLordCountInfoList.Count; j++)
                    {
                        kLayer.PointLordIndexList.Add(new ST_GAME_SERVER_JIANGHU_POINT_LORD());
                    }
                    kPoint.PointLordLayerList.Add(kLayer);
                }
            }
            m_kJiangHuPointDict.Add(iPointID, kPoint);
            return kPoint;
        }

        #region 世界 起点

        void JiangHuWorldInfo(Session kSession, MG_CG_REQ_JIANGHU_WORLDINFO kReq)
        {
            MG_CG_RLT_JIANGHU_WORLDINFO kRlt = new MG_CG_RLT_JIANGHU_WORLDINFO();
            IEnumerable<int> kPointList = kReq.PointInfoList.Count > 0 ? kReq.PointInfoList : (IEnumerable<int>)Config_JiangHuPoint.Instance.m_kAllObject?.Keys ?? new int[0];
            foreach (int iPointID in kPointList)
            {
                ST_GAME_SERVER_JIANGHU_POINT kPoint = JiangHuPoint(iPointID);
                if (kPoint != null && !kRlt.PointDict.ContainsKey(iPointID))
                {
                    kRlt.PointDict.Add(iPointID, kPoint);
                }
            }
            if (kReq.IsNeedWordTrend)
            {
                kRlt.WorldTrendData.Add(JiangHuWorldTrend());
            }
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltJiangHuWorldInfo, kRlt);
        }

        /// <summary>
        /// The world trend: the table's events in order, the first begun when the world was first
        /// looked at; each begins when the one before completes.
        /// </summary>
        MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND> JiangHuWorldTrend()
        {
            if (m_kJiangHuWorldTrendDict.Count == 0)
            {
                foreach (int iConfigID in Config_JiangHuWorldTrend.Instance.m_kAllObject.Keys)
                {
                    m_kJiangHuWorldTrendDict.Add(iConfigID, new ST_GAME_SERVER_JIANGHU_WORLD_TREND { ConfigId = iConfigID, StartTime = m_kJiangHuWorldTrendDict.Count == 0 ? Tick : 0 });
                }
            }
            return m_kJiangHuWorldTrendDict;
        }

        /// <summary>
        /// A point occupied counts for the running event that counts occupations (type 1: {0} times
        /// a point of level {1}); reaching its count completes it and begins the next.
        /// </summary>
        void JiangHuWorldTrendOccupied(int iPointID)
        {
            Config_JiangHuPoint_Object kPoint = Config_JiangHuPoint.Instance.Get(iPointID);
            ST_GAME_SERVER_JIANGHU_WORLD_TREND kRunning = null;
            foreach (ST_GAME_SERVER_JIANGHU_WORLD_TREND kTrend in JiangHuWorldTrend().Values)
            {
                if (kTrend.StartTime > 0 && kTrend.CompleteTime == 0)
                {
                    kRunning = kTrend;
                }
            }
            Config_JiangHuWorldTrend_Object kObject = kRunning == null ? null : Config_JiangHuWorldTrend.Instance.Get(kRunning.ConfigId);
            if (kObject == null || kObject.iType != 1 || kPoint == null || kPoint.iPointLevel != kObject.kPrams[1])
            {
                return;
            }
            kRunning.Value += 1;
            if (kRunning.Value < kObject.kPrams[0])
            {
                return;
            }
            kRunning.CompleteTime = Tick;
            bool bNext = false;
            foreach (ST_GAME_SERVER_JIANGHU_WORLD_TREND kTrend in m_kJiangHuWorldTrendDict.Values)
            {
                if (bNext)
                {
                    kTrend.StartTime = Tick;
                    break;
                }
                bNext = kTrend == kRunning;
            }
        }

        /// <summary> Only a born point, and only while the role has no point yet. </summary>
        void JiangHuChooseStartPoint(Session kSession, MG_CG_REQ_CHOOSE_START_POINT kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(kReq.ConfigID);
            if (kUserAsset == null || kObject == null || !kObject.bIsBorn || kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.Count != 0)
            {
                Refuse(kSession);
                return;
            }
            kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuStartPointID = kReq.ConfigID;
            JiangHuHelper.AddConnectPointItem(kUserAsset, kReq.ConfigID);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChooseStartPoint, new MG_CG_RLT_CHOOSE_START_POINT { ConfigID = kReq.ConfigID });
        }

        #endregion

        #region 战斗

        /// <summary>
        /// The fight the client replays from the report: the heroes of both sides in order, a bout
        /// at a time, until one side has none left. The attacker's heroes keep the HP they end with.
        /// </summary>
        static bool JiangHuFight(ST_JIANGHU_ROLE_ITEM kAttack, ST_JIANGHU_ROLE_ITEM kDefense, int iSeed, Dictionary<int, int> kAttackHP)
        {
            Random kRandom = new Random(iSeed);
            long iLeftLogicID = kAttack.LogicID;
            long iRightLogicID = kDefense.LogicID != 0 && kDefense.LogicID != iLeftLogicID ? kDefense.LogicID : iLeftLogicID + 1000;
            List<FightRoleItem> kLeftList = JiangHuFightRoleList(kAttack, iLeftLogicID);
            List<FightRoleItem> kRightList = JiangHuFightRoleList(kDefense, iRightLogicID);
            int iLeft = 0;
            int iRight = 0;
            for (int iRound = 0; iRound < 100 && iLeft < kLeftList.Count && iRight < kRightList.Count; iRound++)
            {
                FightRoleItem kLeft = kLeftList[iLeft];
                FightRoleItem kRight = kRightList[iRight];
                Dictionary<long, FightRoleItem> kRoleItemDict = new Dictionary<long, FightRoleItem> { { kLeft.m_iLogicID, kLeft }, { kRight.m_iLogicID, kRight } };
                JiangHuFightAgainstItem kAgainstItem = new JiangHuFightAgainstItem(kLeft, kRight, kRandom);
                while (!kAgainstItem.m_bCalculateEnd)
                {
                    kAgainstItem.Update(1, kRandom, kRoleItemDict);
                }
                if (kLeft.m_iCurrentHP <= 0) iLeft++;
                if (kRight.m_iCurrentHP <= 0) iRight++;
            }
            for (int i = 0; i < kLeftList.Count; i++)
            {
                kAttackHP[kAttack.FightCharItemList[i].ConfigID] = (int)Math.Max(0, kLeftList[i].m_iCurrentHP);
            }
            return iRight >= kRightList.Count;
        }

        static List<FightRoleItem> JiangHuFightRoleList(ST_JIANGHU_ROLE_ITEM kRoleItem, long iLogicID)
        {
            List<FightRoleItem> kList = new List<FightRoleItem>();
            foreach (ST_JIANGHU_CHAR_ITEM kCharItem in kRoleItem.FightCharItemList)
            {
                ST_FIGHT_ROLE_INFO kInfo = new ST_FIGHT_ROLE_INFO
                {
                    BaseInfo = new ST_ROLE_BASE_INFO { RoleID = iLogicID, CharacterID = kCharItem.ConfigID, CharSkinID = kCharItem.CharSkinID, Name = kCharItem.Name },
                    MaxHP = kCharItem.JiangHuHp,
                    WuXing = kCharItem.WuXing,
                    FateID = kCharItem.FateID,
                };
                kList.Add(new JiangHuFightRoleItem(kInfo, 0, kCharItem.SkillItemMap));
            }
            return kList;
        }

        /// <summary>
        /// The attacker is the role with the heroes it sent, their HP as the server knows it.
        /// </summary>
        ST_JIANGHU_ROLE_ITEM JiangHuAttackRoleItem(UserAsset kUserAsset, RepeatedField<ST_JIANGHU_CHAR_ITEM> kFightCharItemList)
        {
            ST_JIANGHU_ROLE_ITEM kRoleItem = new ST_JIANGHU_ROLE_ITEM
            {
                LogicID = kUserAsset.m_iRoleID,
                RoleName = kUserAsset.m_kRoleName,
                PlayerHeadIconID = kUserAsset.m_kRoleDetailedData.CharacterHeadIconID,
                PlayerFrameID = kUserAsset.m_kRoleDetailedData.CharacterFrameID,
            };
            foreach (ST_JIANGHU_CHAR_ITEM kCharItem in kFightCharItemList)
            {
                kCharItem.JiangHuHp = JiangHuHelper.GetJiangHuHeroHP(kUserAsset, kCharItem.ConfigID);
                kRoleItem.FightCharItemList.Add(kCharItem);
            }
            return kRoleItem;
        }

        /// <summary>
        /// Fights, writes the attacker's new HP (and tells the client), and makes the report with the
        /// reward of a win.
        /// </summary>
        ST_JIANGHU_REPORT_ITEM JiangHuFightReport(Session kSession, UserAsset kUserAsset, int iPointID, JIANGHU_FIGHT_REPORT kType, ST_JIANGHU_ROLE_ITEM kAttack, ST_JIANGHU_ROLE_ITEM kDefense, List<int> kWinReward)
        {
            int iSeed = m_kJiangHuRandom.Next();
            Dictionary<int, int> kAttackHP = new Dictionary<int, int>();
            bool bVictory = JiangHuFight(kAttack, kDefense, iSeed, kAttackHP);
            var kHPMap = kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap;
            foreach (var kPair in kAttackHP)
            {
                kHPMap[kPair.Key] = kPair.Value;
            }
            MG_CG_NOTIFY_JIANGHU_HEROHP_DIRTY kNotify = new MG_CG_NOTIFY_JIANGHU_HEROHP_DIRTY();
            kNotify.NewHeroHPMap.Add(kHPMap);
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyJiangHuHeroHPDirty, kNotify);

            ST_JIANGHU_REPORT_ITEM kReport = new ST_JIANGHU_REPORT_ITEM
            {
                PointID = iPointID,
                ReceviedID = kUserAsset.m_iRoleID,
                Title = Config_JiangHuPoint.Instance.Get(iPointID)?.kName ?? "",
                IsVictory = bVictory,
                AttackRoleItem = kAttack,
                DefenseRoleItem = kDefense,
                RandomSeed = iSeed,
                TimeTick = Tick,
                ReportType = kType,
            };
            for (int i = 0; bVictory && kWinReward != null && i + 1 < kWinReward.Count; i += 2)
            {
                kReport.RewardItemMap.TryGetValue(kWinReward[i], out int iOld);
                kReport.RewardItemMap[kWinReward[i]] = iOld + kWinReward[i + 1];
            }
            return kReport;
        }

        /// <summary> The report's rewards given and the report kept, as the client's handler does. </summary>
        void JiangHuKeepReport(UserAsset kUserAsset, ST_JIANGHU_REPORT_ITEM kReport)
        {
            if (kReport.RewardItemMap.Count > 0)
            {
                JiangHuReportHelper.TryForceAcceptJiangHuReport(kUserAsset, kReport);
            }
            JiangHuReportHelper.ReceviedJiangHuReport(kUserAsset, kReport);
        }

        void JiangHuOccupyPoint(Session kSession, MG_CG_REQ_OCCUPY_POINT kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || !JiangHuHelper.CheckCanOccupyPoint(kUserAsset, kReq.FightCharItemList, kReq.ConfigID))
            {
                Refuse(kSession);
                return;
            }
            Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(kReq.ConfigID);
            bool bFirst = !kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[kReq.ConfigID].IsOccupy;
            AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iStrength, kObject.iOccupyCostStrength, true);
            ST_JIANGHU_REPORT_ITEM kReport = JiangHuFightReport(kSession, kUserAsset, kReq.ConfigID, JIANGHU_FIGHT_REPORT.JfrOccupy,
                JiangHuAttackRoleItem(kUserAsset, kReq.FightCharItemList), JiangHuHelper.GetGateOccupyNpcRoleItem(kReq.ConfigID),
                bFirst ? kObject.kOccupyReward : kObject.kDailyOccupyReward);
            if (kReport.IsVictory)
            {
                JiangHuHelper.AddOccupyPointItem(kUserAsset, kReq.ConfigID);
                JiangHuWorldTrendOccupied(kReq.ConfigID);
            }
            JiangHuKeepReport(kUserAsset, kReport);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltOccupyPoint, new MG_CG_RLT_OCCUPY_POINT { JiangHuReportItem = kReport });
        }

        void JiangHuChallengeDiffcultPoint(Session kSession, MG_CG_REQ_CHALLENGE_DIFFCULT_POINT kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || !JiangHuHelper.CheckCanChallengeDiffPoint(kUserAsset, kReq.FightCharItemList, kReq.ConfigID))
            {
                Refuse(kSession);
                return;
            }
            Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(kReq.ConfigID);
            bool bFirst = !kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[kReq.ConfigID].IsPasDifficulty;
            AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iStrength, kObject.iDiffCostStrength, true);
            ST_JIANGHU_REPORT_ITEM kReport = JiangHuFightReport(kSession, kUserAsset, kReq.ConfigID, JIANGHU_FIGHT_REPORT.JfrChallengediffcult,
                JiangHuAttackRoleItem(kUserAsset, kReq.FightCharItemList), JiangHuHelper.GetChallengeNpcRoleItem(kReq.ConfigID),
                bFirst ? kObject.kPassDiffReward : kObject.kDailyDiffReward);
            if (kReport.IsVictory)
            {
                JiangHuHelper.AddChallengePointItem(kUserAsset, kReq.ConfigID);
            }
            JiangHuKeepReport(kUserAsset, kReport);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChallengeDiffcultPoint, new MG_CG_RLT_CHALLENGE_DIFFCULT_POINT { JiangHuReportItem = kReport });
        }

        #endregion

        #region 职位

        void JiangHuLookPointLordInfo(Session kSession, MG_CG_REQ_LOOK_POINT_LORD_INFO kReq)
        {
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltLookPointLordInfo, new MG_CG_RLT_LOOK_POINT_LORD_INFO { PointId = kReq.ConfigID, JiangHuPoint = JiangHuPoint(kReq.ConfigID) });
        }

        /// <summary>
        /// The seat is fought for against its holder, or the layer's NPCs when it is free; a win
        /// takes it (the seat is then protected for the row's minutes).
        /// </summary>
        void JiangHuAttackPointLord(Session kSession, MG_CG_REQ_ATTACK_POINT_LORD kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            JiangHuPoint(kReq.ConfigID);
            ST_GAME_SERVER_JIANGHU_POINT_LORD kLord = JiangHuHelper.SafeGetJiangHuPointLord(m_kJiangHuPointDict, kReq.ConfigID, kReq.LordLayer, kReq.LordIndex);
            if (kUserAsset == null || kLord == null || !JiangHuHelper.CheckCanAttackPointLord(kUserAsset, kReq.FightCharItemList, kReq.ConfigID, kReq.LordLayer, kReq.LordIndex))
            {
                Refuse(kSession);
                return;
            }
            if (kLord.ProtectAttackTime > Tick || kLord.OccupyRoleItem?.LogicID == kUserAsset.m_iRoleID)
            {
                Refuse(kSession, GameError.GeJianghuLordConflict);
                return;
            }
            Config_JiangHuPoint_Lord_Object kLordObject = CSVHelper.GetConfig_JiangHuPoint_Lord_Object(kReq.ConfigID, kReq.LordLayer, kReq.LordIndex);
            foreach (var kCost in kLordObject.kCostAsset)
            {
                AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, kCost.Key, kCost.Value, true);
            }
            ST_JIANGHU_ROLE_ITEM kDefense = kLord.OccupyRoleItem ?? JiangHuHelper.GetGateLordNpcRoleItem(kReq.ConfigID, kReq.LordLayer);
            ST_JIANGHU_ROLE_ITEM kAttack = JiangHuAttackRoleItem(kUserAsset, kReq.FightCharItemList);
            ST_JIANGHU_REPORT_ITEM kReport = JiangHuFightReport(kSession, kUserAsset, kReq.ConfigID, JIANGHU_FIGHT_REPORT.JfrLord, kAttack, kDefense, null);
            if (kReport.IsVictory)
            {
                kLord.PreOccupyRoleItem = kLord.OccupyRoleItem;
                kLord.OccupyRoleItem = kAttack;
                kLord.RandomSeed = kReport.RandomSeed;
                kLord.AttackTime = Tick;
                kLord.RewardTime = Tick;
                kLord.ProtectAttackTime = Tick + kLordObject.iProtectMinutes * 60000L;
                JiangHuHelper.AddLordPointItem(kUserAsset, kReq.ConfigID, kReq.LordLayer, kReq.LordIndex);
            }
            JiangHuKeepReport(kUserAsset, kReport);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltAttackPointLord, new MG_CG_RLT_ATTACK_POINT_LORD
            {
                IsMatch = true,
                JiangHuReportItem = kReport,
                LordLayer = kReq.LordLayer,
                LordIndex = kReq.LordIndex,
            });
        }

        /// <summary> The seat's output since it was last taken, for the role holding it. </summary>
        long JiangHuLordReward(UserAsset kUserAsset, ST_GAME_SERVER_JIANGHU_POINT_LORD kLord, int iPointID, int iLordLayer, int iLordIndex)
        {
            long iDelta = Tick - kLord.RewardTime;
            JiangHuHelper.TryAcceptReward(kUserAsset, iPointID, iLordLayer, iLordIndex, iDelta);
            kLord.RewardTime = Tick;
            return iDelta;
        }

        void JiangHuGiveUpPointLord(Session kSession, MG_CG_REQ_GIVEUP_POINT_LORD kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            ST_GAME_SERVER_JIANGHU_POINT_LORD kLord = JiangHuHelper.SafeGetJiangHuPointLord(m_kJiangHuPointDict, kReq.ConfigID, kReq.LordLayer, kReq.LordIndex);
            if (kUserAsset == null)
            {
                Refuse(kSession);
                return;
            }
            bool bOwner = kLord?.OccupyRoleItem != null && kLord.OccupyRoleItem.LogicID == kUserAsset.m_iRoleID;
            long iDelta = 0;
            if (bOwner)
            {
                iDelta = JiangHuLordReward(kUserAsset, kLord, kReq.ConfigID, kReq.LordLayer, kReq.LordIndex);
                kLord.PreOccupyRoleItem = kLord.OccupyRoleItem;
                kLord.OccupyRoleItem = null;
                kLord.ProtectAttackTime = 0;
            }
            JiangHuHelper.TryGiveUpLord(kUserAsset, kReq.ConfigID, kReq.LordLayer, kReq.LordIndex);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltGiveUpPointLord, new MG_CG_RLT_GIVEUP_POINT_LORD
            {
                IsOwner = bOwner,
                ConfigID = kReq.ConfigID,
                LordLayer = kReq.LordLayer,
                LordIndex = kReq.LordIndex,
                RewardDeltaTime = iDelta,
            });
        }

        void JiangHuAcceptPointLordReward(Session kSession, MG_CG_REQ_ACCEPT_POINT_LORD_REWARD kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            ST_GAME_SERVER_JIANGHU_POINT_LORD kLord = JiangHuHelper.SafeGetJiangHuPointLord(m_kJiangHuPointDict, kReq.ConfigID, kReq.LordLayer, kReq.LordIndex);
            if (kUserAsset == null || kLord?.OccupyRoleItem == null || kLord.OccupyRoleItem.LogicID != kUserAsset.m_iRoleID)
            {
                Refuse(kSession, GameError.GeJianghuRewardNotMatch);
                return;
            }
            long iDelta = JiangHuLordReward(kUserAsset, kLord, kReq.ConfigID, kReq.LordLayer, kReq.LordIndex);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltAcceptPointLordReward, new MG_CG_RLT_ACCEPT_POINT_LORD_REWARD
            {
                ConfigID = kReq.ConfigID,
                LordLayer = kReq.LordLayer,
                LordIndex = kReq.LordIndex,
                RewardDeltaTime = iDelta,
            });
        }

        void JiangHuAcceptAllPointLordReward(Session kSession)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null)
            {
                Refuse(kSession);
                return;
            }
            MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD kRlt = new MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD();
            foreach (ST_ROLE_JIANGHU_LORD_ITEM_CACHE kCache in kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList)
            {
                ST_GAME_SERVER_JIANGHU_POINT_LORD kLord = JiangHuHelper.SafeGetJiangHuPointLord(m_kJiangHuPointDict, kCache.PointID, kCache.LordLayer, kCache.LordIndex);
                if (kLord?.OccupyRoleItem == null || kLord.OccupyRoleItem.LogicID != kUserAsset.m_iRoleID)
                {
                    continue;
                }
                kRlt.RewardDeltaTimeList.Add(new MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM
                {
                    PointID = kCache.PointID,
                    LordLayer = kCache.LordLayer,
                    LordIndex = kCache.LordIndex,
                    TickTime = JiangHuLordReward(kUserAsset, kLord, kCache.PointID, kCache.LordLayer, kCache.LordIndex),
                });
            }
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltAcceptAllPointLordReward, kRlt);
        }

        /// <summary> Every role by its lord or occupy score, highest first. </summary>
        void JiangHuScoreRank(Session kSession, bool bLord)
        {
            List<ST_RANK_ROLE_INFO> kList = new List<ST_RANK_ROLE_INFO>();
            foreach (Role kRole in m_kStore.m_kRoleDict.Values)
            {
                ST_ROLE_DETAILED_DATA kData = kRole.DetailedData;
                if (kData?.JiangHuInfo == null)
                {
                    continue;
                }
                kList.Add(new ST_RANK_ROLE_INFO
                {
                    BaseInfo = new ST_ROLE_BASE_INFO
                    {
                        RoleID = kRole.RoleID,
                        Name = kRole.RoleName,
                        CharacterID = kData.CharacterID,
                        CharSkinID = kData.CharacterItemMap.TryGetValue(kData.CharacterID, out ST_CHARACTER_ITEM kChar) ? kChar.UseSkinID : 0,
                        CharacterHeadIconID = kData.CharacterHeadIconID,
                        CharacterFrameID = kData.CharacterFrameID,
                        Level = kData.Level,
                    },
                    JianghuLordScore = JiangHuHelper.CalUserLordScore(m_kJiangHuPointDict, kData, kRole.RoleID),
                    JianghuOccupyScore = JiangHuHelper.GetCurrentJiangHuPointsScore(kData),
                });
            }
            kList.Sort((a, b) => bLord ? b.JianghuLordScore.CompareTo(a.JianghuLordScore) : b.JianghuOccupyScore.CompareTo(a.JianghuOccupyScore));
            if (bLord)
            {
                MG_CG_RLT_JIANGHULORD_SCORE_RANK kRlt = new MG_CG_RLT_JIANGHULORD_SCORE_RANK();
                kRlt.RoleInfoList.Add(kList);
                kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltJiangHuLordScoreRank, kRlt);
            }
            else
            {
                MG_CG_RLT_JIANGHUOCCUPY_SCORE_RANK kRlt = new MG_CG_RLT_JIANGHUOCCUPY_SCORE_RANK();
                kRlt.RoleInfoList.Add(kList);
                kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltJiangHuOccupyScoreRank, kRlt);
            }
        }

        #endregion

        #region 战报

        void JiangHuReadReport(Session kSession, MG_CG_REQ_READ_JIANGHU_REPORT kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || kReq.JiangHuReportIndex < 0 || kReq.JiangHuReportIndex >= kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList.Count)
            {
                Refuse(kSession);
                return;
            }
            JiangHuReportHelper.TryReadJiangHuReport(kUserAsset, kReq.JiangHuReportIndex);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltReadJiangHuReport, new MG_CG_RLT_READ_JIANGHU_REPORT { JiangHuReportIndex = kReq.JiangHuReportIndex });
        }

        void JiangHuAcceptReport(Session kSession, MG_CG_REQ_RECEIVE_JIANGHU_REPORT kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            var kList = kUserAsset?.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList;
            if (kList == null || kReq.JiangHuReportIndex < 0 || kReq.JiangHuReportIndex >= kList.Count || kList[kReq.JiangHuReportIndex].IsAccept)
            {
                Refuse(kSession, GameError.GeJianghuRewardNotMatch);
                return;
            }
            JiangHuReportHelper.TryAcceptJiangHuReport(kUserAsset, kReq.JiangHuReportIndex);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltAcceptJiangHuReport, new MG_CG_RLT_RECEIVE_JIANGHU_REPORT { JiangHuReportIndex = kReq.JiangHuReportIndex });
        }

        void JiangHuAutoReadReport(Session kSession)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null)
            {
                Refuse(kSession);
                return;
            }
            JiangHuReportHelper.TryAutoReadJiangHuReport(kUserAsset);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltAutoReadJiangHuReport);
        }

        void JiangHuAutoAcceptReport(Session kSession)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null)
            {
                Refuse(kSession);
                return;
            }
            JiangHuReportHelper.TryAutoAcceptJiangHuReport(kUserAsset);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltAutoAcceptJiangHuReport);
        }

        #endregion

        #region 奇遇

        void JiangHuTriggerAdventure(Session kSession)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || !JiangHuHelper.CheckAddAdventure(kUserAsset, false))
            {
                Refuse(kSession);
                return;
            }
            JiangHuHelper.RandomOccuptAdventurePoint(kUserAsset);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltTriggerJiangHuAdventure);
        }

        /// <summary>
        /// The adventure's strength is spent; with NPCs it is a fight, else it succeeds. Success
        /// gives the reward tier of the role's score (the adventure's list of the tier).
        /// </summary>
        void JiangHuExecuteAdventure(Session kSession, MG_CG_REQ_EXECUTE_JIANGHU_ADVENTURE kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || !JiangHuHelper.CheckExecuteJiangHuAdventure(kUserAsset, kReq.PointID))
            {
                Refuse(kSession);
                return;
            }
            int iAdventureID = kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[kReq.PointID].Adventure;
            Config_JiangHuAdventure_Object kObject = Config_JiangHuAdventure.Instance.Get(iAdventureID);
            AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iStrength, kObject.iCostStrength, true);

            int iScore = JiangHuHelper.GetCurrentJiangHuPointsScore(kUserAsset.m_kRoleDetailedData);
            Config_JiangHuAdventureReward_Object kRewardObject = null;
            foreach (var kPair in Config_JiangHuAdventureReward.Instance.m_kAllObject)
            {
                if (iScore >= kPair.Value.iLowScore) kRewardObject = kPair.Value;
            }
            List<int>[] kRewardLists = { kRewardObject?.kReward1, kRewardObject?.kReward2, kRewardObject?.kReward3, kRewardObject?.kReward4, kRewardObject?.kReward5 };
            List<int> kReward = iAdventureID >= 1 && iAdventureID <= kRewardLists.Length ? kRewardLists[iAdventureID - 1] : null;

            ST_JIANGHU_REPORT_ITEM kReport;
            if (kObject.kNPCList != null)
            {
                kReport = JiangHuFightReport(kSession, kUserAsset, kReq.PointID, JIANGHU_FIGHT_REPORT.JfrAdventure,
                    JiangHuAttackRoleItem(kUserAsset, kReq.FightCharItemList), JiangHuHelper.GetAdventureNpcRoleItem(iAdventureID), kReward);
                // Only a robbery (another role) has a defender in the report.
                kReport.DefenseRoleItem = null;
            }
            else
            {
                kReport = new ST_JIANGHU_REPORT_ITEM { PointID = kReq.PointID, IsVictory = true, TimeTick = Tick, ReportType = JIANGHU_FIGHT_REPORT.JfrAdventure };
                for (int i = 0; kReward != null && i + 1 < kReward.Count; i += 2)
                {
                    kReport.RewardItemMap[kReward[i]] = kReward[i + 1];
                }
            }
            if (kReport.IsVictory)
            {
                JiangHuHelper.CompleteJiangHuAdventure(kUserAsset, kReq.PointID);
            }
            if (kReport.RewardItemMap.Count > 0)
            {
                JiangHuReportHelper.TryForceAcceptJiangHuReport(kUserAsset, kReport);
            }
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltExecuteJiangHuAdventure, new MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE
            {
                PointID = kReq.PointID,
                IsSuccess = kReport.IsVictory,
                JiangHuReportItem = kReport,
                AdventureId = iAdventureID,
            });
        }

        #endregion

        #region 气场 侠客 签到 体力 借用

        /// <summary>
        /// The line-up is kept when the heroes are the role's, each line-up within the aura level,
        /// a skill at most nine times and the 勾玉 of the score tier not overspent; else the stored
        /// one goes back.
        /// </summary>
        void JiangHuChangeFightAura(Session kSession, MG_CG_REQ_CHANGE_FIGHT_AURA kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null)
            {
                Refuse(kSession);
                return;
            }
            var kJiangHuInfo = kUserAsset.m_kRoleDetailedData.JiangHuInfo;
            bool bOk = kReq.CharItemList.Count <= JiangHuHelper.m_iConfigTeamCount + 1;
            int iMaxLine = JiangHuHelper.GetJiangHuAuraMaxLineCount(kUserAsset);
            int iCoin = 0;
            Dictionary<int, int> kUsed = new Dictionary<int, int>();
            for (int i = 0; bOk && i < kReq.CharItemList.Count; i++)
            {
                ST_JIANGHU_CHAR_ITEM kItem = kReq.CharItemList[i];
                bool bBench = i == JiangHuHelper.m_iConfigTeamCount;
                if (!bBench && kItem.ConfigID != 0 && !(kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(kItem.ConfigID, out ST_CHARACTER_ITEM kChar) && kChar.IsUnLock))
                {
                    bOk = false;
                }
                int iLine = 0;
                foreach (var kPair in kItem.SkillItemMap)
                {
                    if (bBench != (kPair.Key >= 9) || kPair.Key >= 21 || kPair.Value.GridPos != kPair.Key)
                    {
                        bOk = false;
                    }
                    if (kPair.Key < 9) iLine++;
                    Config_Skill_Object kSkill = Config_Skill.Instance.Get(kPair.Value.ConfigID);
                    if (kSkill == null || kPair.Value.StarLevel < 1 || kPair.Value.StarLevel > FightConfig.SKILL_MAX_STAR)
                    {
                        bOk = false;
                        continue;
                    }
                    int iMul = (int)Math.Pow(FightConfig.COMPOSE_COUNT, kPair.Value.StarLevel - 1);
                    iCoin += kSkill.iCost * iMul;
                    kUsed.TryGetValue(kSkill.iID, out int iCount);
                    kUsed[kSkill.iID] = iCount + iMul;
                    if (kUsed[kSkill.iID] > 9) bOk = false;
                }
                if (!bBench && iLine > iMaxLine) bOk = false;
            }
            if (iCoin > (JiangHuHelper.GetCurrentJiangHuPointScoreObject(kUserAsset)?.iGouYu ?? 0)) bOk = false;

            if (bOk)
            {
                kJiangHuInfo.JiangHuCharItemList.Clear();
                kJiangHuInfo.JiangHuCharItemList.Add(kReq.CharItemList);
                m_kStore.Save();
            }
            MG_CG_RLT_CHANGE_FIGHT_AURA kRlt = new MG_CG_RLT_CHANGE_FIGHT_AURA { IsSuccess = bOk };
            kRlt.CharItemList.Add(kJiangHuInfo.JiangHuCharItemList);
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeFightAura, kRlt);
        }

        void JiangHuChangeFightAuraSoft(Session kSession, MG_CG_REQ_CHANGE_FIGHT_AURA_SOFT kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null)
            {
                Refuse(kSession);
                return;
            }
            var kSoft = kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.JiangHuHeroSoft;
            kSoft.Clear();
            kSoft.Add(kReq.JiangHuHeroSoft);
            m_kStore.Save();
            MG_CG_RLT_CHANGE_FIGHT_AURA_SOFT kRlt = new MG_CG_RLT_CHANGE_FIGHT_AURA_SOFT();
            kRlt.JiangHuHeroSoft.Add(kSoft);
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeFightAuraSoft, kRlt);
        }

        void JiangHuRecoverHeroHp(Session kSession, MG_CG_REQ_RECOVER_HERO_HP kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || !JiangHuHelper.CheckRecoverHeroHp(kUserAsset, kReq.CharacterID, kReq.UserCount))
            {
                Refuse(kSession);
                return;
            }
            JiangHuHelper.ExecuteRecoverHeroHp(kUserAsset, kReq.CharacterID, kReq.UserCount);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltRecoverHeroHp, new MG_CG_RLT_RECOVER_HERO_HP { CharacterID = kReq.CharacterID, UserCount = kReq.UserCount });
        }

        void JiangHuBugStrength(Session kSession)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || !JiangHuHelper.CheckBugStreagth(kUserAsset))
            {
                Refuse(kSession);
                return;
            }
            JiangHuHelper.ExecuteBugStreagth(kUserAsset);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltBugStrength);
        }

        void JiangHuSignInDay(Session kSession)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || !JiangHuHelper.CheckCanAutoSignDay(kUserAsset))
            {
                // The day's reward is taken already.
                Refuse(kSession, kUserAsset == null ? GameError.GeUnknown : GameError.GeJianghuRewardNotMatch);
                return;
            }
            JiangHuHelper.ExecuteAutoSignDay(kUserAsset);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltSignInDay);
        }

        /// <summary> Every other role's shown skill (one's own may not be borrowed). </summary>
        void JiangHuGetShowSkillInfos(Session kSession)
        {
            MG_CG_RLT_GET_SHOWSKILL_INFOS kRlt = new MG_CG_RLT_GET_SHOWSKILL_INFOS();
            foreach (Role kRole in m_kStore.m_kRoleDict.Values)
            {
                ST_ROLE_JIANGHU_SHOWSKILL_INFO kShow = kRole.DetailedData?.JiangHuInfo?.RoleJiangHuInfo?.ShowskillInfo;
                if (kShow != null && kShow.ConfigID > 0 && kRole.RoleID != kSession.UID)
                {
                    kRlt.ShowSkillInfosMap[kRole.RoleID] = kShow;
                }
            }
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltGetShowSkillInfos, kRlt);
        }

        /// <summary> A skill of the role's own is shown to the others. </summary>
        void JiangHuChangeShowSkill(Session kSession, MG_CG_REQ_CHANGE_SHOWSKILL kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || kReq.ShowSkill == null || Config_Skill.Instance.Get(kReq.ShowSkill.ConfigID) == null)
            {
                Refuse(kSession);
                return;
            }
            kReq.ShowSkill.RoleID = kUserAsset.m_iRoleID;
            kReq.ShowSkill.Name = kUserAsset.m_kRoleName;
            kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.ShowskillInfo = kReq.ShowSkill;
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeShowSkill, new MG_CG_RLT_CHANGE_SHOWSKILL { ShowSkill = kReq.ShowSkill });
        }

        /// <summary> Another role's shown skill is borrowed, one of today's count. </summary>
        void JiangHuChangeBorrowSkill(Session kSession, MG_CG_REQ_CHANGE_BORROWSKILL kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            var kInfo = kUserAsset?.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo;
            Role kOwner = kReq.BorrowSkill == null ? null : m_kStore.GetRole(kReq.BorrowSkill.RoleID);
            ST_ROLE_JIANGHU_SHOWSKILL_INFO kShow = kOwner?.DetailedData?.JiangHuInfo?.RoleJiangHuInfo?.ShowskillInfo;
            if (kInfo == null || kInfo.BorrowskillCount <= 0 || kShow == null || kShow.ConfigID != kReq.BorrowSkill.ConfigID || kOwner.RoleID == kUserAsset.m_iRoleID)
            {
                Refuse(kSession);
                return;
            }
            kInfo.BorrowskillCount -= 1;
            kInfo.BorrowskillInfo = kShow;
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeBorrowSkill, new MG_CG_RLT_CHANGE_BORROWSKILL { BorrowSkill = kShow });
        }

        #endregion
    }
}
