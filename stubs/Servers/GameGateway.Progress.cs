// Stand-in for the game server's progress part: daily and season tasks, the season pass,
// achievements, the rank lists and biographies. Each request is checked with the same helpers the
// client runs on the reply, against the server's copy of the role; a refused request is answered
// with an error (or, where the reply carries a success flag, with that flag unset), an accepted
// one is applied to that copy and answered with the reply the client applies in turn.
using System;
using System.Collections.Generic;
using AutoGen;
using Common;
using Protocol;

namespace Servers
{
    public partial class GameGateway
    {
        // The condition and task lists by type, which every progress step reads.
        static GameGateway()
        {
            AchievementHelper.InitTypeDict();
            TaskHelper.InitTypeTaskDict();
        }

        /// <summary>
        /// The login's day step, as the client runs it on the role asset just sent: from the day
        /// after the previous login, a new day resets the daily tasks and counts the login.
        /// </summary>
        void PassLoginDay(Session kSession, Role kRole)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null)
                return;
            kUserAsset.m_iNextLogicDayTick = TimerManager.Instance.GetLastLoginNextLogicTick(kRole.LastLoginTime);
            kUserAsset.CheckUpdateLogicDayTick(Tick);
        }

        /// <summary> The progress requests; false for a message that is not one of them. </summary>
        bool OnReceiveProgress(Session kSession, MessageID kID, byte[] kBytes, int iOffset, int iCount)
        {
            switch (kID)
            {
                case MessageID.Client_2_GameServer_ReqAcceptDailyTaskReward:
                {
                    var kReq = MG_CG_REQ_ACCEPT_DAILY_TASK_REWARD.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => DailyTaskHelper.CheckAcceptDailyTaskReward(u, kReq.TaskID),
                        u => DailyTaskHelper.ExecuteAcceptDailyTaskReward(u, kReq.TaskID),
                        MessageID.GameServer_2_Client_RltAcceptDailyTaskReward,
                        new MG_CG_RLT_ACCEPT_DAILY_TASK_REWARD { TaskID = kReq.TaskID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqAcceptDailyTaskScoreReward:
                {
                    var kReq = MG_CG_REQ_ACCEPT_DAILY_TASK_SCORE_REWARD.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => DailyTaskHelper.CheckAcceptDailyTaskScoreReward(u, kReq.ConfigID),
                        u => DailyTaskHelper.ExecuteAcceptDailyTaskScoreReward(u, kReq.ConfigID),
                        MessageID.GameServer_2_Client_RltAcceptDailyTaskScoreReward,
                        new MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD { ConfigID = kReq.ConfigID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqAcceptSeasonTaskReward:
                {
                    var kReq = MG_CG_REQ_ACCEPT_SEASON_TASK_REWARD.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => SeasonTaskHelper.CheckAcceptSeasonTaskReward(u, kReq.TaskID),
                        u => SeasonTaskHelper.ExecuteAcceptSeasonTaskReward(u, kReq.TaskID),
                        MessageID.GameServer_2_Client_RltAcceptSeasonTaskReward,
                        new MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD { TaskID = kReq.TaskID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqAcceptSeasonTaskScoreReward:
                {
                    var kReq = MG_CG_REQ_ACCEPT_SEASON_TASK_SCORE_REWARD.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => SeasonTaskHelper.CheckAcceptSeasonTaskScoreReward(u, kReq.ConfigID),
                        u => SeasonTaskHelper.ExecuteAcceptSeasonTaskScoreReward(u, kReq.ConfigID),
                        MessageID.GameServer_2_Client_RltAcceptSeasonTaskScoreReward,
                        new MG_CG_RLT_ACCEPT_SEASON_TASK_SCORE_REWARD { ConfigID = kReq.ConfigID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqAcceptSeasonPassPermitReward:
                {
                    var kReq = MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_REWARD.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => SeasonPassPermitHelper.CheckAcceptSeasonPassPermitReward(u, kReq.TaskID),
                        u => SeasonPassPermitHelper.ExecuteAcceptSeasonPassPermitReward(u, kReq.TaskID),
                        MessageID.GameServer_2_Client_RltAcceptSeasonPassPermitReward,
                        new MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_REWARD { TaskID = kReq.TaskID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqAcceptSeasonPassPermitScoreReward:
                {
                    // ConfigID 0 takes every score reward reached.
                    var kReq = MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => kReq.ConfigID == 0 ? SeasonPassPermitHelper.CheckAcceptAllSeasonPassPermitScoreReward(u) : SeasonPassPermitHelper.CheckAcceptSeasonPassPermitScoreReward(u, kReq.ConfigID),
                        u =>
                        {
                            if (kReq.ConfigID == 0) SeasonPassPermitHelper.ExecuteAcceptAllSeasonPassPermitScoreReward(u);
                            else SeasonPassPermitHelper.ExecuteAcceptSeasonPassPermitScoreReward(u, kReq.ConfigID);
                        },
                        MessageID.GameServer_2_Client_RltAcceptSeasonPassPermitScoreReward,
                        new MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD { ConfigID = kReq.ConfigID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqBuySeasonPassPermitVIP:
                {
                    var kReq = MG_CG_REQ_BUY_SEASONPASSPERMIT_VIP.Parser.ParseFrom(kBytes, iOffset, iCount);
                    UserAsset kUserAsset = GetUserAsset(kSession);
                    bool bSuccess = kUserAsset != null && SeasonPassPermitHelper.CheckBuySeasonPassPermitVIP(kUserAsset, kReq.Type);
                    if (bSuccess)
                    {
                        SeasonPassPermitHelper.ExecuteBuySeasonPassPermitVIP(kUserAsset, kReq.Type);
                        m_kStore.Save();
                    }
                    kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltBuySeasonPassPermitVIP, new MG_CG_RLT_BUY_SEASONPASSPERMIT_VIP { IsSuccess = bSuccess, Type = kReq.Type });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqBuySeasonPassPermitEXP:
                {
                    var kReq = MG_CG_REQ_BUY_SEASONPASSPERMIT_EXP.Parser.ParseFrom(kBytes, iOffset, iCount);
                    UserAsset kUserAsset = GetUserAsset(kSession);
                    bool bSuccess = kUserAsset != null && SeasonPassPermitHelper.CheckBuySeasonPassPermitEXP(kUserAsset, kReq.EXP);
                    if (bSuccess)
                    {
                        SeasonPassPermitHelper.ExecuteBuySeasonPassPermitEXP(kUserAsset, kReq.EXP);
                        m_kStore.Save();
                    }
                    kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltBuySeasonPassPermitEXP, new MG_CG_RLT_BUY_SEASONPASSPERMIT_EXP { IsSuccess = bSuccess, EXP = kReq.EXP });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqAcceptAchieveReward:
                {
                    var kReq = MG_CG_REQ_ACCEPT_ACHIEVEREWARD.Parser.ParseFrom(kBytes, iOffset, iCount);
                    MG_CG_RLT_ACCEPT_ACHIEVEREWARD kRlt = new MG_CG_RLT_ACCEPT_ACHIEVEREWARD();
                    kRlt.AchieveList.Add(kReq.AchieveList);
                    Answer(kSession, u => AchievementHelper.CheckAcceptAchievement(u, kReq.AchieveList),
                        u => AchievementHelper.ExcuteAcceptAchievement(u, kReq.AchieveList),
                        MessageID.GameServer_2_Client_RltAcceptAchieveReward, kRlt);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqChangeShowAchieveID:
                {
                    var kReq = MG_CG_REQ_CHANGE_SHOWACHIEVE_ID.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckChangeShowAchieveID(u, kReq.Index, kReq.ConfigID),
                        u => UserHelper.ExcuteChangeShowAchieveID(u, kReq.Index, kReq.ConfigID),
                        MessageID.GameServer_2_Client_RltChangeShowAchieveID,
                        new MG_CG_RLT_CHANGE_SHOWACHIEVE_ID { Index = kReq.Index, ConfigID = kReq.ConfigID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqUnLockBiographies:
                {
                    var kReq = MG_CG_REQ_UNLOCK_BIOGRAPHIES.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckUnLockBiographies(u, kReq.ConfigID, kReq.AssetID),
                        u => UserHelper.ExecuteUnLockBiographies(u, kReq.ConfigID, kReq.AssetID),
                        MessageID.GameServer_2_Client_RltUnLockBiographies,
                        new MG_CG_RLT_UNLOCK_BIOGRAPHIES { ConfigID = kReq.ConfigID, AssetID = kReq.AssetID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqScoreRaceRank:
                {
                    MG_CG_RLT_SCORE_RACE_RANK kRlt = new MG_CG_RLT_SCORE_RACE_RANK();
                    kRlt.RoleInfoList.Add(RankRoles(r => r.BaseInfo.RankScore));
                    kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltScoreRaceRank, kRlt);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqWinFirstRank:
                {
                    MG_CG_RLT_WINFIRST_RANK kRlt = new MG_CG_RLT_WINFIRST_RANK();
                    kRlt.RoleInfoList.Add(RankRoles(r => r.ScoreRaceWinFirstCount));
                    kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltWinFirstRank, kRlt);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqWinningStreakRank:
                {
                    MG_CG_RLT_WINNINGSTREAK_RANK kRlt = new MG_CG_RLT_WINNINGSTREAK_RANK();
                    kRlt.RoleInfoList.Add(RankRoles(r => r.ScoreRaceWinStreakMaxCount));
                    kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltWinningStreakRank, kRlt);
                    return true;
                }
            }
            return false;
        }

        /// <summary> Every role, highest kScore first. </summary>
        List<ST_RANK_ROLE_INFO> RankRoles(Func<ST_RANK_ROLE_INFO, int> kScore)
        {
            List<ST_RANK_ROLE_INFO> kList = new List<ST_RANK_ROLE_INFO>();
            foreach (Role kRole in m_kStore.m_kRoleDict.Values)
            {
                ST_ROLE_DETAILED_DATA kData = kRole.DetailedData;
                kData.CharacterItemMap.TryGetValue(kData.CharacterID, out ST_CHARACTER_ITEM kCharacter);
                kList.Add(new ST_RANK_ROLE_INFO
                {
                    BaseInfo = new ST_ROLE_BASE_INFO
                    {
                        RoleID = kRole.RoleID,
                        Name = kRole.RoleName,
                        CharacterID = kData.CharacterID,
                        CharacterHeadIconID = kData.CharacterHeadIconID,
                        CharacterFrameID = kData.CharacterFrameID,
                        Level = kData.Level,
                        RankScore = kData.ScoreRaceRankScore,
                        EloScroe = kData.ScoreRaceEloScroe,
                        CharSkinID = kCharacter == null ? 0 : kCharacter.UseSkinID,
                    },
                    ScoreRaceWinFirstCount = kData.CareerInfo == null ? 0 : kData.CareerInfo.ScoreRaceWinFirstCount,
                    ScoreRaceWinStreakMaxCount = kData.CareerInfo == null ? 0 : kData.CareerInfo.ScoreRaceWinStreakMaxCount,
                });
            }
            kList.Sort((a, b) => kScore(b).CompareTo(kScore(a)));
            return kList;
        }
    }
}
