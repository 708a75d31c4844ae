// Stand-in for the game server's collection part: store, exchange, skill lottery, skills and
// heroes. Each request is checked with the same helpers the client runs on the reply, against the
// server's copy of the role; a refused request is answered with an error, an accepted one is
// applied to that copy and answered with the reply the client applies in turn. Draws and resolves
// use the role's seeded random, in step with the client's copy.
using System;
using System.Collections.Generic;
using AutoGen;
using Common;
using Protocol;

namespace Servers
{
    public partial class GameGateway
    {
        /// <summary> The role as the game's helpers work on it, made anew with each role asset sent. </summary>
        readonly Dictionary<long, UserAsset> m_kUserAssetDict = new Dictionary<long, UserAsset>();

        UserAsset GetUserAsset(Session kSession)
        {
            if (m_kUserAssetDict.TryGetValue(kSession.UID, out UserAsset kUserAsset))
                return kUserAsset;
            Role kRole = m_kStore.GetRole(kSession.UID);
            if (kRole == null)
                return null;
            kUserAsset = new UserAsset
            {
                m_iRoleID = kRole.RoleID,
                m_kRoleName = kRole.RoleName,
                m_kRoleDetailedData = kRole.DetailedData,
                m_kRandomSeed = new Random(kRole.Seed),
                m_iLastLoginTime = kRole.LastLoginTime,
            };
            m_kUserAssetDict[kSession.UID] = kUserAsset;
            return kUserAsset;
        }

        /// <summary> The client makes its random anew from the seed with each role asset. </summary>
        void ResetUserAsset(long iRoleID)
        {
            m_kUserAssetDict.Remove(iRoleID);
        }

        void Refuse(Session kSession, GameError kError = GameError.GeUnknown)
        {
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyGameServerError, new MG_CG_NOTIFY_GAME_SERVER_ERROR { ErrorCode = kError });
        }

        /// <summary> Runs kAction on the role and sends kReply if kCheck passes, else refuses. </summary>
        void Answer(Session kSession, Func<UserAsset, bool> kCheck, Action<UserAsset> kAction, MessageID kReplyID, Google.Protobuf.IMessage kReply)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || !kCheck(kUserAsset))
            {
                Refuse(kSession);
                return;
            }
            kAction(kUserAsset);
            m_kStore.Save();
            kSession.SendMessage((ushort)kReplyID, kReply);
        }

        /// <summary> The collection's requests; false for a message that is not one of them. </summary>
        bool OnReceiveCollection(Session kSession, MessageID kID, byte[] kBytes, int iOffset, int iCount)
        {
            switch (kID)
            {
                case MessageID.Client_2_GameServer_ReqUnLockCharacterFrameID:
                {
                    var kReq = MG_CG_REQ_UNLOCK_CHARACTER_FRAME_ID.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckUnLockCharacterFrame(u, kReq.CharacterFrameID, kReq.AssetID),
                        u => UserHelper.ExecuteUnLockCharacterFrame(u, kReq.CharacterFrameID, kReq.AssetID),
                        MessageID.GameServer_2_Client_RltUnLockCharacterFrameID,
                        new MG_CG_RLT_UNLOCK_CHARACTER_FRAME_ID { CharacterFrameID = kReq.CharacterFrameID, AssetID = kReq.AssetID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqUnLockCharacterHeadIconID:
                {
                    var kReq = MG_CG_REQ_UNLOCK_CHARACTER_HEADICON_ID.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckUnLockCharacterHeadIcon(u, kReq.CharacterHeadIconID, kReq.AssetID),
                        u => UserHelper.ExecuteUnLockCharacterHeadIcon(u, kReq.CharacterHeadIconID, kReq.AssetID),
                        MessageID.GameServer_2_Client_RltUnLockCharacterHeadIconID,
                        new MG_CG_RLT_UNLOCK_CHARACTER_HEADICON_ID { CharacterHeadIconID = kReq.CharacterHeadIconID, AssetID = kReq.AssetID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqUnLockCharacter:
                {
                    var kReq = MG_CG_REQ_UNLOCK_CHARACTER.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckUnLockCharacter(u, kReq.ConfigID, kReq.AssetID),
                        u => UserHelper.ExecuteUnLockCharacter(u, kReq.ConfigID, kReq.AssetID),
                        MessageID.GameServer_2_Client_RltUnLockCharacter,
                        new MG_CG_RLT_UNLOCK_CHARACTER { ConfigID = kReq.ConfigID, AssetID = kReq.AssetID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqUnLockCharacterSkin:
                {
                    var kReq = MG_CG_REQ_UNLOCK_CHARACTER_SKIN.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckUnLockCharacterSkin(u, kReq.CharID, kReq.SkinID, kReq.AssetID),
                        u => UserHelper.ExecuteUnLockCharacterSkin(u, kReq.CharID, kReq.SkinID, kReq.AssetID),
                        MessageID.GameServer_2_Client_RltUnLockCharacterSkin,
                        new MG_CG_RLT_UNLOCK_CHARACTER_SKIN { CharID = kReq.CharID, SkinID = kReq.SkinID, AssetID = kReq.AssetID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqUnLockBattleFieldSkin:
                {
                    var kReq = MG_CG_REQ_UNLOCK_BATTLEFIELD_SKIN.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckUnLockBattleFieldSkin(u, kReq.SkinID, kReq.AssetID),
                        u => UserHelper.ExecuteUnLockBattleFieldSkin(u, kReq.SkinID, kReq.AssetID),
                        MessageID.GameServer_2_Client_RltUnLockBattleFieldSkin,
                        new MG_CG_RLT_UNLOCK_BATTLEFIELD_SKIN { SkinID = kReq.SkinID, AssetID = kReq.AssetID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqUnLockMainSceneSkin:
                {
                    var kReq = MG_CG_REQ_UNLOCK_MAINSCENE_SKIN.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckUnLockMainSceneSkin(u, kReq.SkinID, kReq.AssetID),
                        u => UserHelper.ExecuteUnLockMainSceneSkin(u, kReq.SkinID, kReq.AssetID),
                        MessageID.GameServer_2_Client_RltUnLockMainSceneSkin,
                        new MG_CG_RLT_UNLOCK_MAINSCENE_SKIN { SkinID = kReq.SkinID, AssetID = kReq.AssetID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqChangeBattleFieldSkin:
                {
                    var kReq = MG_CG_REQ_CHANGE_BATTLEFIELD_SKIN.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckChangeBattleFieldSkin(u, kReq.SkinID),
                        u => UserHelper.ExecuteChangeBattleFieldSkin(u, kReq.SkinID),
                        MessageID.GameServer_2_Client_RltChangeBattleFieldSkin,
                        new MG_CG_RLT_CHANGE_BATTLEFIELD_SKIN { SkinID = kReq.SkinID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqChangeMainSceneSkin:
                {
                    var kReq = MG_CG_REQ_CHANGE_MAINSCENE_SKIN.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckChangeMainSceneSkin(u, kReq.SkinID),
                        u => UserHelper.ExecuteChangeMainSceneSkin(u, kReq.SkinID),
                        MessageID.GameServer_2_Client_RltChangeMainSceneSkin,
                        new MG_CG_RLT_CHANGE_MAINSCENE_SKIN { SkinID = kReq.SkinID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqChangeCharacterID:
                {
                    var kReq = MG_CG_REQ_CHANGE_CHARACTER_ID.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckChangeCharacterID(u, kReq.CharacterID),
                        u => UserHelper.ExcuteChangeCharacterID(u, kReq.CharacterID),
                        MessageID.GameServer_2_Client_RltChangeCharacterID,
                        new MG_CG_RLT_CHANGE_CHARACTER_ID { CharacterID = kReq.CharacterID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqChangeCharacterSkin:
                {
                    var kReq = MG_CG_REQ_CHANGE_CHARACTER_SKIN.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckChangeCharacterSkin(u, kReq.CharID, kReq.SkinID),
                        u => UserHelper.ExecuteChangeCharacterSkin(u, kReq.CharID, kReq.SkinID),
                        MessageID.GameServer_2_Client_RltChangeCharacterSkin,
                        new MG_CG_RLT_CHANGE_CHARACTER_SKIN { CharID = kReq.CharID, SkinID = kReq.SkinID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqExChangeAsset:
                {
                    var kReq = MG_CG_REQ_EXCHANGE_ASSET.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => AssetItemsHelper.CheckExChange(u, kReq.ConfigID, kReq.Count),
                        u => AssetItemsHelper.ExecuteExChange(u, kReq.ConfigID, kReq.Count),
                        MessageID.GameServer_2_Client_RltExChangeAsset,
                        new MG_CG_RLT_EXCHANGE_ASSET { ConfigID = kReq.ConfigID, Count = kReq.Count });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqBuyDiamond:
                    // A recharge with real money: there is no billing here, so it is never paid.
                    Refuse(kSession);
                    return true;
                case MessageID.Client_2_GameServer_ReqChangeAutoResolveLotterySkill:
                {
                    var kReq = MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => true,
                        u => UserHelper.ExcuteAutoResolveLotterySkill(u, kReq.IsAutoResolve, kReq.AutoResolveLotterySkill, kReq.AutoResolveType),
                        MessageID.GameServer_2_Client_RltChangeAutoResolveLotterySkill,
                        new MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL { IsAutoResolve = kReq.IsAutoResolve, AutoResolveLotterySkill = kReq.AutoResolveLotterySkill, AutoResolveType = kReq.AutoResolveType });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqLotteryDrawSkill:
                {
                    var kReq = MG_CG_REQ_LOTTERY_DRAW_SKILL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    // The JiangHu pools open with the world trend, as the client reckons them.
                    LotterySkillPool.InitJiangHuUnLockSkillPool(JiangHuWorldTrend().Values);
                    Answer(kSession, u => LotterySkillPool.CheckLotteyDraw(u, kReq.ConfigID, kReq.Count, kReq.DiscountCount),
                        u => LotteryDraw(u, kReq.ConfigID, kReq.Count),
                        MessageID.GameServer_2_Client_RltLotteryDrawSkill,
                        new MG_CG_RLT_LOTTERY_DRAW_SKILL { ConfigID = kReq.ConfigID, Count = kReq.Count });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqUpdateSkillLevel:
                {
                    var kReq = MG_CG_REQ_UPDATE_SKILL_LEVEL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => SkillItemsHelper.CheckUpdateSkillItemLevel(u, kReq.SkillLogicID),
                        u => SkillItemsHelper.ExcuteUpdateSkillItemLevel(u, kReq.SkillLogicID),
                        MessageID.GameServer_2_Client_RltUpdateSkillLevel,
                        new MG_CG_RLT_UPDATE_SKILL_LEVEL { SkillLogicID = kReq.SkillLogicID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqUpdateSKillStage:
                {
                    var kReq = MG_CG_REQ_UPDATE_SKILL_STAGE.Parser.ParseFrom(kBytes, iOffset, iCount);
                    var kReply = new MG_CG_RLT_UPDATE_SKILL_STAGE { SkillLogicID = kReq.SkillLogicID };
                    kReply.MatSkillLogicID.Add(kReq.MatSkillLogicID);
                    Answer(kSession, u => NoneLocked(u, kReq.MatSkillLogicID) && SkillItemsHelper.CheckUpdateSkillItemStage(u, kReq.SkillLogicID, kReq.MatSkillLogicID),
                        u => SkillItemsHelper.ExcuteUpdateSkillItemStage(u, kReq.SkillLogicID, kReq.MatSkillLogicID),
                        MessageID.GameServer_2_Client_RltUpdateSKillStage, kReply);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqLockSkill:
                {
                    var kReq = MG_CG_REQ_LOCK_SKILL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => SkillItemsHelper.CheckLockSkillItem(u, kReq.SkillLogicID, kReq.IsLock),
                        u => SkillItemsHelper.ExcuteLockSkillItem(u, kReq.SkillLogicID, kReq.IsLock),
                        MessageID.GameServer_2_Client_RltLockSkill,
                        new MG_CG_RLT_LOCK_SKILL { SkillLogicID = kReq.SkillLogicID, IsLock = kReq.IsLock });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqResolveSkill:
                {
                    var kReq = MG_CG_REQ_RESOLVE_SKILL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    var kReply = new MG_CG_RLT_RESOLVE_SKILL { AutoResolveType = kReq.AutoResolveType };
                    kReply.SkillLogicID.Add(kReq.SkillLogicID);
                    Answer(kSession, u => NoneLocked(u, kReq.SkillLogicID) && SkillItemsHelper.CheckResolveSkillItem(u, kReq.SkillLogicID, kReq.AutoResolveType),
                        u => kReply.SkillPieces = SkillItemsHelper.ExcuteResolveSkillItem(u, kReq.SkillLogicID, kReq.AutoResolveType),
                        MessageID.GameServer_2_Client_RltResolveSkill, kReply);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqDecomposeSkill:
                {
                    var kReq = MG_CG_REQ_DECOMPOSE_SKILL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => SkillItemsHelper.CheckDecomposeSkillItem(u, kReq.SkillLogicID),
                        u => SkillItemsHelper.ExcuteDecomposeSkillItem(u, kReq.SkillLogicID),
                        MessageID.GameServer_2_Client_RltDecomposeSkill,
                        new MG_CG_RLT_DECOMPOSE_SKILL { SkillLogicID = kReq.SkillLogicID });
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A protected card is neither resolved nor used up as a material: the screens ask for it
        /// to be unprotected first.
        /// </summary>
        static bool NoneLocked(UserAsset kUserAsset, IEnumerable<long> kLogicIDs)
        {
            foreach (long iLogicID in kLogicIDs)
            {
                if (kUserAsset.m_kRoleDetailedData.SkillItemMap.TryGetValue(iLogicID, out ST_ROLE_SKILL_ITEM kSkillItem) && kSkillItem.IsLock)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The draw as the client's reply handler makes it: Count draws, then the drawn skills the
        /// role's setting resolves at once.
        /// </summary>
        static void LotteryDraw(UserAsset kUserAsset, int iPoolID, int iCount)
        {
            List<ST_ROLE_SKILL_ITEM> kSkillItemList = new List<ST_ROLE_SKILL_ITEM>();
            for (int i = 0; i < iCount; i++)
            {
                ST_ROLE_SKILL_ITEM kSkillItem = LotterySkillPool.ExcuteLotteyDraw(kUserAsset, iPoolID, iCount);
                if (kSkillItem != null)
                    kSkillItemList.Add(kSkillItem);
            }
            ST_USER_SETTING kSetting = kUserAsset.m_kRoleDetailedData.UserSetting;
            if (!kSetting.IsAutoResolve)
                return;
            foreach (ST_ROLE_SKILL_ITEM kSkillItem in kSkillItemList)
            {
                Config_Skill_Object kSkillObject = Config_Skill.Instance.Get(kSkillItem.ConfigID);
                if (kSkillItem.IsLock || kSkillObject == null || kSkillObject.iQuality > kSetting.AutoResolveLotterySkill)
                    continue;
                if (SkillItemsHelper.CheckResolveSkillItem(kUserAsset, kSkillItem.LogicID, -1, 1))
                    SkillItemsHelper.ExcuteResolveSkillItem(kUserAsset, kSkillItem, -1);
            }
        }
    }
}
