// Stand-in for the game server's social part: world chat relayed to every online role and its
// latest messages kept for each login's sync, private chat and friend requests between roles,
// mail (a role's box, mail between roles, and the operators' mail from the servers' console),
// looking roles up, head icon, frame and name, and the server-wide notice of a role that gained a
// top card. Each request is checked and applied with the game's own helpers on the server's copy of
// each role, and answered with the reply the client's handler reads.
using System.Collections.Generic;
using AutoGen;
using Common;
using Google.Protobuf;
using Protocol;

namespace Servers
{
    public partial class GameGateway
    {
        /// <summary> How many roles one recommendation lists. </summary>
        const int RecommendCount = 5;
        /// <summary> How many of the latest chat messages are kept for a login's sync (as many as the client lists). </summary>
        const int ChatMessageCount = 50;

        /// <summary> The latest chat messages, oldest first. </summary>
        readonly List<ST_CHAT_MESSAGE_ITEM> m_kChatMessageList = new List<ST_CHAT_MESSAGE_ITEM>();

        bool m_bMaskInit;

        /// <summary> The session whose request is being handled: a card it gains is announced in its role's name. </summary>
        Session m_kRequestSession;
        bool m_bListenCards;

        /// <summary> Called as each request comes in, before it is handled. </summary>
        void BeginRequest(Session kSession)
        {
            if (!m_bListenCards)
            {
                EventLib.AddListener<int>(UserHelper_Event.GetSkillAssetItem, OnGetSkillAssetItem);
                m_bListenCards = true;
            }
            m_kRequestSession = kSession;
        }

        /// <summary> A role that gains an orange card (a draw, a backstage mail) is announced to every online role. </summary>
        void OnGetSkillAssetItem(int iConfigID)
        {
            Config_Skill_Object kSkill = Config_Skill.Instance.Get(iConfigID);
            if (kSkill == null || kSkill.iQuality < (int)FIGHT_SKILL_QUALITY.Orange || kSkill.IsWoodSkillCard() || m_kRequestSession == null)
                return;
            UserAsset kUserAsset = GetUserAsset(m_kRequestSession);
            if (kUserAsset != null)
                NotifyAllClientMessage(iConfigID, kUserAsset.m_kRoleName);
        }

        /// <summary> Chat content as the client masks it, unless the sender asks it kept. </summary>
        string MaskContent(string kContent, bool bIgnoreMask)
        {
            if (bIgnoreMask)
                return kContent;
            if (!m_bMaskInit)
            {
                MaskedWordHelper.Init();
                m_bMaskInit = true;
            }
            return MaskedWordHelper.ConversionMaskedWord(kContent);
        }

        /// <summary> The server's copy of any role, online or not. </summary>
        UserAsset GetRoleAsset(long iRoleID)
        {
            if (m_kOnlineDict.TryGetValue(iRoleID, out Session kSession) && kSession.UID == iRoleID)
                return GetUserAsset(kSession);
            if (m_kUserAssetDict.TryGetValue(iRoleID, out UserAsset kUserAsset))
                return kUserAsset;
            Role kRole = m_kStore.GetRole(iRoleID);
            if (kRole == null)
                return null;
            kUserAsset = new UserAsset
            {
                m_iRoleID = kRole.RoleID,
                m_kRoleName = kRole.RoleName,
                m_kRoleDetailedData = kRole.DetailedData,
                m_kRandomSeed = new System.Random(kRole.Seed),
                m_iLastLoginTime = kRole.LastLoginTime,
            };
            m_kUserAssetDict[iRoleID] = kUserAsset;
            return kUserAsset;
        }

        static T Copy<T>(MessageParser<T> kParser, T kMessage) where T : IMessage
        {
            byte[] kBytes = kMessage.ToByteArray();
            return kParser.ParseFrom(kBytes, 0, kBytes.Length);
        }

        Session OnlineSession(long iRoleID)
        {
            if (m_kOnlineDict.TryGetValue(iRoleID, out Session kSession) && kSession.UID == iRoleID && kSession.IsValid())
                return kSession;
            return null;
        }

        /// <summary> The social requests; false for a message that is not one of them. </summary>
        bool OnReceiveSocial(Session kSession, MessageID kID, byte[] kBytes, int iOffset, int iCount)
        {
            switch (kID)
            {
                case MessageID.Client_2_GameServer_ReqSendChatMessage:
                    SendChatMessage(kSession, MG_CG_REQ_SEND_CHAT_MESSAGE.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqSyncChatMessage:
                {
                    // The kept messages of the channel asked for; CcNone asks for every channel.
                    var kReq = MG_CG_REQ_SYNC_CHAT_MESSAGE.Parser.ParseFrom(kBytes, iOffset, iCount);
                    MG_CG_RLT_SYNC_CHAT_MESSAGE kRlt = new MG_CG_RLT_SYNC_CHAT_MESSAGE();
                    kRlt.ChatMessageCacheList.Add(m_kChatMessageList.FindAll(k => kReq.Channel == CHAT_CHANNEL.CcNone || k.Channel == kReq.Channel));
                    kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltSyncChatMessage, kRlt);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqSendPrivateChatMessage:
                    SendPrivateChatMessage(kSession, MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqReadPrivateChatMessage:
                {
                    var kReq = MG_CG_REQ_READ_PRIVATE_CHAT_MESSAGE.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => u.m_kRoleDetailedData.RelationShipItemMap.ContainsKey(kReq.TargetID),
                        u => RelationShipHelper.TryReadPrivateChat(u, kReq.TargetID),
                        MessageID.GameServer_2_Client_RltReadPrivateChatMessage, new MG_CG_RLT_READ_PRIVATE_CHAT_MESSAGE { TargetID = kReq.TargetID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqSendEmail:
                    SendRoleEmail(kSession, MG_CG_REQ_SEND_EMAIL.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqReadEmail:
                {
                    var kReq = MG_CG_REQ_READ_EMAIL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => HasEmail(u, kReq.EmailIndex),
                        u => EmailHelper.TryReadEmail(u, kReq.EmailIndex),
                        MessageID.GameServer_2_Client_RltReadEmail, new MG_CG_RLT_READ_EMAIL { EmailIndex = kReq.EmailIndex });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqAcceptEmail:
                {
                    var kReq = MG_CG_REQ_ACCEPT_EMAIL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => HasEmail(u, kReq.EmailIndex) && !u.m_kRoleDetailedData.EmailItemList[kReq.EmailIndex].IsAccept,
                        u => EmailHelper.TryAcceptEmail(u, kReq.EmailIndex),
                        MessageID.GameServer_2_Client_RltAcceptEmail, new MG_CG_RLT_RECEIVE_EMAIL { EmailIndex = kReq.EmailIndex });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqDeleteEmail:
                {
                    var kReq = MG_CG_REQ_DELETE_EMAIL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => HasEmail(u, kReq.EmailIndex),
                        u => EmailHelper.TryDeleteEmail(u, kReq.EmailIndex),
                        MessageID.GameServer_2_Client_RltDeleteEmail, new MG_CG_RLT_DELETE_EMAIL { EmailIndex = kReq.EmailIndex });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqAutoAcceptEmail:
                {
                    var kReq = MG_CG_REQ_AUTO_ACCEPT_EMAIL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => true, u => EmailHelper.TryAutoAcceptEmail(u, kReq.EmailType),
                        MessageID.GameServer_2_Client_RltAutoAcceptEmail, new MG_CG_RLT_AUTO_ACCEPT_EMAIL { EmailType = kReq.EmailType });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqAutoDeleteEmail:
                {
                    var kReq = MG_CG_REQ_AUTO_DELETE_EMAIL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => true, u => EmailHelper.TryAutoDeleteEmail(u, kReq.EmailType),
                        MessageID.GameServer_2_Client_RltAutoDeleteEmail, new MG_CG_RLT_AUTO_DELETE_EMAIL { EmailType = kReq.EmailType });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqLookRole:
                {
                    var kReq = MG_CG_REQ_LOOK_ROLE.Parser.ParseFrom(kBytes, iOffset, iCount);
                    ST_LOOK_ROLE_INFO kInfo = LookRoleInfo(kReq.RoleID);
                    if (kInfo == null)
                        Refuse(kSession);
                    else
                        kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltLookRole, new MG_CG_RLT_LOOK_ROLE { RoleInfo = kInfo });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqSearchRole:
                    SearchRole(kSession, MG_CG_REQ_SEARCH_ROLE.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqRecommendRoles:
                    RecommendRoles(kSession);
                    return true;
                case MessageID.Client_2_GameServer_ReqChangeCharacterHeadIconID:
                {
                    var kReq = MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckCharacterHeadIconID(u, kReq.CharacterHeadIconID),
                        u => UserHelper.ExcuteCharacterHeadIconID(u, kReq.CharacterHeadIconID),
                        MessageID.GameServer_2_Client_RltChangeCharacterHeadIconID, new MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID { CharacterHeadIconID = kReq.CharacterHeadIconID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqChangeCharacterFrameID:
                {
                    var kReq = MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => UserHelper.CheckCharacterFrameID(u, kReq.CharacterFrameID),
                        u => UserHelper.ExcuteCharacterFrameID(u, kReq.CharacterFrameID),
                        MessageID.GameServer_2_Client_RltChangeCharacterFrameID, new MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID { CharacterFrameID = kReq.CharacterFrameID });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqChangeRoleName:
                    ChangeRoleName(kSession, MG_CG_REQ_CHANGE_ROLE_NAME.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
            }
            return false;
        }

        static bool HasEmail(UserAsset kUserAsset, int iEmailIndex)
        {
            return iEmailIndex >= 0 && iEmailIndex < kUserAsset.m_kRoleDetailedData.EmailItemList.Count;
        }

        /// <summary> Checked as the client checks it, masked as the client masks it, kept and sent to every online role. </summary>
        void SendChatMessage(Session kSession, MG_CG_REQ_SEND_CHAT_MESSAGE kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null || !ChatHelper.CheckSendChatContent(kUserAsset, kReq.Channel, kReq.Content))
            {
                Refuse(kSession);
                return;
            }
            ST_ROLE_DETAILED_DATA kData = kUserAsset.m_kRoleDetailedData;
            ST_CHAT_MESSAGE_ITEM kItem = new ST_CHAT_MESSAGE_ITEM
            {
                Channel = kReq.Channel,
                Content = MaskContent(kReq.Content, kReq.IsIgnoreMask),
                TimeTick = Tick,
                SenderInfo = new ST_CHAT_ROLE_BASEINFO
                {
                    RoleID = kUserAsset.m_iRoleID,
                    RoleName = kUserAsset.m_kRoleName,
                    Level = kData.Level,
                    CharacterHeadIconID = kData.CharacterHeadIconID,
                    CharacterFrameID = kData.CharacterFrameID,
                    ScoreRaceRankScore = kData.ScoreRaceRankScore,
                },
            };
            m_kChatMessageList.Add(kItem);
            if (m_kChatMessageList.Count > ChatMessageCount)
                m_kChatMessageList.RemoveAt(0);
            foreach (long iRoleID in new List<long>(m_kOnlineDict.Keys))
                OnlineSession(iRoleID)?.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyChatMessage, new MG_CG_NOTIFY_CHAT_MESSAGE { ChatMessage = kItem });
        }

        /// <summary>
        /// A chat, a friend request or its confirmation between two roles. Kept on both roles as
        /// each client keeps it; a confirmation needs the other's request.
        /// </summary>
        void SendPrivateChatMessage(Session kSession, MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE kReq)
        {
            UserAsset kSender = GetUserAsset(kSession);
            UserAsset kReceiver = kReq.ReceviedID == kSession.UID ? null : GetRoleAsset(kReq.ReceviedID);
            if (kSender == null || kReceiver == null || !IsPrivateChatAllowed(kSender, kReq))
            {
                Refuse(kSession);
                return;
            }

            ST_PRIVATE_CHAT_MESSAGE_ITEM kItem = new ST_PRIVATE_CHAT_MESSAGE_ITEM
            {
                SenderID = kSender.m_iRoleID,
                ReceviedID = kReceiver.m_iRoleID,
                Content = kReq.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotChat ? MaskContent(kReq.Content, kReq.IsIgnoreMask) : kReq.Content,
                TimeTick = Tick,
                OpearType = kReq.OpearType,
            };
            RelationShipHelper.SendPrivateChatContent(kSender, Copy(ST_PRIVATE_CHAT_MESSAGE_ITEM.Parser, kItem));
            RelationShipHelper.ReceviedPrivateChat(kReceiver, Copy(ST_PRIVATE_CHAT_MESSAGE_ITEM.Parser, kItem));
            m_kStore.Save();

            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltSendPrivateChatMessage, new MG_CG_RLT_SEND_PRIVATE_CHAT_MESSAGE { ChatMessage = kItem });
            OnlineSession(kReceiver.m_iRoleID)?.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyPrivateChatMessage, new MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE { ChatMessage = kItem });
        }

        static bool IsPrivateChatAllowed(UserAsset kSender, MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE kReq)
        {
            kSender.m_kRoleDetailedData.RelationShipItemMap.TryGetValue(kReq.ReceviedID, out ST_ROLE_RELATIONSHIP_ITEM kItem);
            bool bFriend = kItem != null && kItem.CurrentType == RELATIONSHIP_TYPE.RtFriend;
            switch (kReq.OpearType)
            {
                case PRIVATE_CHAT_OPEAR_TYPE.PcotChat:
                    return RelationShipHelper.CheckSendPrivateChatContent(kSender, kReq.Content);
                case PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend:
                    return !bFriend;
                case PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend:
                    // Only a request the other role sent may be confirmed.
                    if (kItem == null || bFriend)
                        return false;
                    foreach (ST_PRIVATE_CHAT_MESSAGE_ITEM kMessage in kItem.ContentList)
                    {
                        if (kMessage.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend && kMessage.SenderID == kReq.ReceviedID)
                            return true;
                    }
                    return false;
                case PRIVATE_CHAT_OPEAR_TYPE.PcotDelFriend:
                    return kItem != null;
            }
            return true;
        }

        /// <summary> A role as others see it, or null if there is none. </summary>
        ST_LOOK_ROLE_INFO LookRoleInfo(long iRoleID)
        {
            UserAsset kUserAsset = GetRoleAsset(iRoleID);
            if (kUserAsset == null)
                return null;
            return new ST_LOOK_ROLE_INFO
            {
                RoleID = iRoleID,
                RoleName = kUserAsset.m_kRoleName,
                IsOnline = OnlineSession(iRoleID) != null,
                LastLoginTime = m_kStore.GetRole(iRoleID).LastLoginTime,
                DetailInfo = kUserAsset.m_kRoleDetailedData,
            };
        }

        /// <summary> By id if one is given, else by the exact name; no role answers with no info. </summary>
        void SearchRole(Session kSession, MG_CG_REQ_SEARCH_ROLE kReq)
        {
            long iFound = 0;
            foreach (UserAsset kUserAsset in AllRoles())
            {
                if (kReq.RoleID != 0 ? kUserAsset.m_iRoleID == kReq.RoleID : kUserAsset.m_kRoleName == kReq.Name)
                {
                    iFound = kUserAsset.m_iRoleID;
                    break;
                }
            }
            MG_CG_RLT_SEARCH_ROLE kRlt = new MG_CG_RLT_SEARCH_ROLE();
            if (iFound != 0)
                kRlt.RoleInfo = LookRoleInfo(iFound);
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltSearchRole, kRlt);
        }

        /// <summary> Other roles that are not yet friends, online ones first. </summary>
        void RecommendRoles(Session kSession)
        {
            UserAsset kSelf = GetUserAsset(kSession);
            if (kSelf == null)
            {
                Refuse(kSession);
                return;
            }
            List<long> kIDList = new List<long>();
            foreach (UserAsset kUserAsset in AllRoles())
            {
                long iRoleID = kUserAsset.m_iRoleID;
                if (iRoleID == kSelf.m_iRoleID)
                    continue;
                if (kSelf.m_kRoleDetailedData.RelationShipItemMap.TryGetValue(iRoleID, out ST_ROLE_RELATIONSHIP_ITEM kItem) && kItem.CurrentType == RELATIONSHIP_TYPE.RtFriend)
                    continue;
                kIDList.Add(iRoleID);
            }
            kIDList.Sort((a, b) => (OnlineSession(b) != null).CompareTo(OnlineSession(a) != null));

            MG_CG_RLT_RECOMMEND_ROLES kRlt = new MG_CG_RLT_RECOMMEND_ROLES();
            for (int i = 0; i < kIDList.Count && i < RecommendCount; i++)
                kRlt.RoleInfoList.Add(LookRoleInfo(kIDList[i]));
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltRecommendRoles, kRlt);
        }

        IEnumerable<UserAsset> AllRoles()
        {
            foreach (long iRoleID in new List<long>(m_kStore.m_kRoleDict.Keys))
                yield return GetRoleAsset(iRoleID);
        }

        /// <summary>
        /// A name by the client's rules that no other role has; the first-run change is free, a later
        /// one costs as the client reckons.
        /// </summary>
        void ChangeRoleName(Session kSession, MG_CG_REQ_CHANGE_ROLE_NAME kReq)
        {
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kUserAsset == null)
            {
                Refuse(kSession);
                return;
            }
            // Free only as the first-run rename, while its guide is not done.
            bool bSuccess = UserHelper.CheckChangeRoleName(kUserAsset, kReq.RoleName)
                && (kReq.IsFree ? !GuideHelper.CheckIsCompleteGuide(kUserAsset, USER_GUIDE_TYPE.UgtFirstChangename)
                    : AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iYuFu, 100));
            foreach (UserAsset kOther in AllRoles())
            {
                if (kOther.m_kRoleName == kReq.RoleName)
                    bSuccess = false;
            }
            if (bSuccess)
            {
                UserHelper.ExcuteChangeRoleName(kUserAsset, kReq.RoleName, kReq.IsFree);
                m_kStore.GetRole(kSession.UID).RoleName = kReq.RoleName;
                m_kStore.Save();
            }
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeRoleName, new MG_CG_RLT_CHANGE_ROLE_NAME
            {
                Success = bSuccess,
                RoleName = kReq.RoleName,
                IsFree = kReq.IsFree,
            });
        }

        /// <summary>
        /// A role's mail to another role: the items it carries leave the sender, who must have them,
        /// and the mail goes into the receiver's box as a friend mail.
        /// </summary>
        void SendRoleEmail(Session kSession, MG_CG_REQ_SEND_EMAIL kReq)
        {
            UserAsset kSender = GetUserAsset(kSession);
            UserAsset kReceiver = kReq.ReceviedID == kSession.UID ? null : GetRoleAsset(kReq.ReceviedID);
            bool bEnough = kSender != null;
            foreach (KeyValuePair<int, int> kPair in kReq.RewardItemMap)
                bEnough = bEnough && kPair.Value > 0 && AssetItemsHelper.CheckAssetItemIsEnough(kSender, kPair.Key, kPair.Value);
            if (kReceiver == null || !bEnough)
            {
                Refuse(kSession);
                return;
            }
            foreach (KeyValuePair<int, int> kPair in kReq.RewardItemMap)
                AssetItemsHelper.ExcuteReduceAssetItem(kSender, kPair.Key, kPair.Value);

            ST_EMAIL_ITEM kEmail = new ST_EMAIL_ITEM
            {
                SenderID = kSender.m_iRoleID,
                SenderName = kSender.m_kRoleName,
                Title = kReq.Title,
                Content = kReq.Content,
                EmailType = EMAIL_TYPE.EtFriend,
            };
            kEmail.RewardItemMap.Add(kReq.RewardItemMap);
            SendEmail(kReceiver.m_iRoleID, kEmail);

            MG_CG_RLT_SEND_EMAIL kRlt = new MG_CG_RLT_SEND_EMAIL();
            kRlt.RewardItemMap.Add(kReq.RewardItemMap);
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltSendEmail, kRlt);
        }

        /// <summary>
        /// The operators' mail from the back office: a system mail with items (each "ID:COUNT") to
        /// the role of that name.
        /// </summary>
        void SendBackstageEmail(string kRoleName, string kTitle, string kContent, IEnumerable<string> kItems)
        {
            ST_EMAIL_ITEM kEmail = new ST_EMAIL_ITEM { Title = kTitle, Content = kContent, EmailType = EMAIL_TYPE.EtSystem };
            foreach (string kItem in kItems)
            {
                string[] kPair = kItem.Split(':');
                if (kPair.Length != 2 || !int.TryParse(kPair[0], out int iConfigID) || !int.TryParse(kPair[1], out int iCount))
                {
                    LoggerLib.Warn("mail: an item is ID:COUNT, not " + kItem);
                    return;
                }
                kEmail.RewardItemMap[iConfigID] = iCount;
            }
            foreach (UserAsset kUserAsset in AllRoles())
            {
                if (kUserAsset.m_kRoleName == kRoleName)
                {
                    SendEmail(kUserAsset.m_iRoleID, kEmail);
                    LoggerLib.Info("mail: sent to " + kRoleName);
                    return;
                }
            }
            LoggerLib.Warn("mail: no role named " + kRoleName);
        }

        /// <summary> Puts a mail into a role's box, and pushes it if the role is online. </summary>
        public void SendEmail(long iRoleID, ST_EMAIL_ITEM kEmail)
        {
            UserAsset kUserAsset = GetRoleAsset(iRoleID);
            if (kUserAsset == null)
                return;
            kEmail.ReceviedID = iRoleID;
            kEmail.TimeTick = Tick;
            EmailHelper.ReceviedEmail(kUserAsset, Copy(ST_EMAIL_ITEM.Parser, kEmail));
            m_kStore.Save();
            OnlineSession(iRoleID)?.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyReceivedEmail, new MG_CG_NOTIFY_RECEIVED_EMAIL { EmailItem = kEmail });
        }

        /// <summary> A server-wide notice (a role won a card) to every online role. </summary>
        public void NotifyAllClientMessage(int iConfigID, string kPlayerName)
        {
            MG_CG_NOTIFY_ALLCLIENTMESSAGE kMessage = new MG_CG_NOTIFY_ALLCLIENTMESSAGE { ConfigID = iConfigID, PlayerName = kPlayerName, TickTime = Tick };
            foreach (long iRoleID in new List<long>(m_kOnlineDict.Keys))
                OnlineSession(iRoleID)?.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyAllClientMessage, kMessage);
        }
    }
}
