using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using AutoGen;
using Common;
using Google.Protobuf;
using Protocol;
using Servers;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu's social jobs against the stand-in servers run in the same process and frames as
/// the client. The login screens are not yet stable from the start, so the client joins the game
/// server as NetManager does after the login server (ConnectGameGateway) and creates its role;
/// then the chat screen is driven, and the other jobs send the screens' requests through the
/// game's senders on NetManager's session and read what the client's handlers keep.
/// </summary>
[Collection("Engine")]
public class SocialTests : IDisposable
{
    readonly ServerSettings m_kSettings;
    readonly ServerHost m_kServers;
    readonly GameObject m_kApp;
    Account m_kAccount;

    public SocialTests()
    {
        string kFolder = Path.Combine(Path.GetTempPath(), "SocialTests_" + Guid.NewGuid().ToString("N"));
        EngineHost.DataFolder = kFolder;
        m_kSettings = ServerSettings.Load();
        m_kSettings.DataFile = Path.Combine(kFolder, "accounts.json");
        m_kServers = new ServerHost(m_kSettings);
        m_kServers.Start();

        m_kApp = new GameObject("App");
        EventLib.Reset();
        UIManager.Instance.Start();
        UserManager.Instance.Start();
        AssetItemManager.Instance.Start();
        LogTipsManager.Instance.Start();
        AchievementManager.Instance.Start();
        AssetDirtyManager.Instance.Start();
        MaskedWordHelper.Init();
        foreach (string kBundle in new[] { "uiprefab", "audio", "DynUI_Common", "DynUI_Utility" })
            BundleManager.Instance.LoadOneBundle(kBundle);
    }

    public void Dispose()
    {
        m_kServers.Stop();
        s_kServers = null;
        NetManager.Instance.NetworkACGameGateway?.Dispose();
        NetManager.Instance.NetworkACGameGateway = null;
        UIManager.Instance.TryClear();
        UnityEngine.Object.DestroyImmediate(m_kApp);
    }

    static bool RunUntil(Func<bool> kCheck, Action kEachFrame = null)
    {
        DateTime kEnd = DateTime.Now.AddSeconds(15);
        while (DateTime.Now < kEnd)
        {
            Frame();
            kEachFrame?.Invoke();
            if (kCheck()) return true;
            Thread.Sleep(2);
        }
        return false;
    }

    static ServerHost s_kServers;

    static void Frame()
    {
        EngineHost.Frame(1f / 30f);
        s_kServers?.Update();
        NetManager.Instance.NetworkACGameGateway?.Update();
        UIManager.Instance.Update(1f / 30f);
        LogTipsManager.Instance.Update(1f / 30f);
    }

    static Transform Find(Transform kParent, string kName)
    {
        for (int i = 0; i < kParent.childCount; i++)
        {
            Transform kChild = kParent.GetChild(i);
            if (!kChild.gameObject.activeInHierarchy) continue;
            if (kChild.name == kName) return kChild;
            Transform kFound = Find(kChild, kName);
            if (kFound != null) return kFound;
        }
        return null;
    }

    static string PathOf(string kUI, string kChild)
    {
        Transform kScreen = Find(GameObject.Find("App/Canvas").transform, kUI);
        Transform kTarget = kScreen == null ? null : Find(kScreen, kChild);
        if (kTarget == null) return null;
        string kPath = kTarget.name;
        for (Transform t = kTarget.parent; t != null; t = t.parent)
            kPath = t.name + "/" + kPath;
        return kPath;
    }

    static bool IsOpen(string kUI)
    {
        return Find(GameObject.Find("App/Canvas").transform, kUI) != null;
    }

    Account AddAccount(string kName)
    {
        Account kAccount = m_kServers.m_kStore.AddAccount(kName, "secret12", ACCOUNT_TYPE.AtUsername);
        kAccount.RealName = "张三";
        kAccount.IdentityCard = "11010519491231002X";
        return kAccount;
    }

    /// <summary> Joins the game server with the login server's session and creates the role. </summary>
    void EnterMain(string kName)
    {
        s_kServers = m_kServers;
        m_kAccount = AddAccount(kName);
        m_kAccount.LoginSessionID = m_kServers.m_kStore.NewSessionID();
        NetManager.Instance.ConnectGameGateway(m_kSettings.GameGatewayIP, m_kSettings.GameGatewayPort, m_kAccount.LoginSessionID, m_kAccount.RoleID);
        Assert.True(RunUntil(() => m_kAccount.LoginSessionID == 0));
        int iCharacterID = 0;
        foreach (int iKey in Config_PlayerCharacter.Instance.m_kAllObject.Keys) { iCharacterID = iKey; break; }
        new Client2GameServer_ReqCreatorRole_Sender { m_kMessage = { RoleName = kName, CharacterID = iCharacterID } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => UserManager.Instance.m_bIsInit && Asset.m_kRoleName == kName), EngineHost.Dump());
    }

    /// <summary> Another role, made on the server with the player's own data as its start. </summary>
    Role AddOtherRole(string kName, string kRoleName)
    {
        Account kAccount = AddAccount(kName);
        byte[] kBytes = m_kServers.m_kStore.GetRole(m_kAccount.RoleID).DetailedData.ToByteArray();
        ST_ROLE_DETAILED_DATA kData = ST_ROLE_DETAILED_DATA.Parser.ParseFrom(kBytes, 0, kBytes.Length);
        kData.RelationShipItemMap.Clear();
        Role kRole = new Role { RoleID = kAccount.RoleID, RoleName = kRoleName, DetailedData = kData };
        m_kServers.m_kStore.AddRole(kRole);
        return kRole;
    }

    /// <summary> Logs the role in from a second device; returns its update. </summary>
    Action LoginElsewhere(long iRoleID, out Func<ASession> kSession)
    {
        Account kAccount = m_kServers.m_kStore.GetAccountByRole(iRoleID);
        kAccount.LoginSessionID = m_kServers.m_kStore.NewSessionID();
        Session kOther = null;
        Common.Network kNetwork = new Common.Network();
        kNetwork.Connect(AppType.AT_Client, AppType.AT_GameGateway, NetworkProtocol.TCP,
            NetworkHelper.ToIPEndPoint(m_kSettings.GameGatewayIP, m_kSettings.GameGatewayPort),
            async (s, a, b, op, bytes, offset, count) => await System.Threading.Tasks.Task.CompletedTask,
            s => kOther = s, s => { });
        Assert.True(RunUntil(() => kOther != null, kNetwork.Update));
        new Client2GameServer_ReqLogin_Sender { m_kMessage = { RoleID = iRoleID, SessionID = kAccount.LoginSessionID } }.Send(kOther);
        Assert.True(RunUntil(() => kAccount.LoginSessionID == 0, kNetwork.Update));
        kSession = () => kOther;
        return kNetwork.Update;
    }

    static UserAsset Asset { get { return UserManager.Instance.m_kUserAsset; } }

    [Fact]
    public void MaskedWordsAndWordsOffTheAllowListAreStarred()
    {
        MaskedWordHelper.Init();
        // Banned words are starred; so is text not on the allow list, letters included.
        Assert.Equal("大家好**", MaskedWordHelper.ConversionMaskedWord("大家好笨蛋"));
        Assert.Equal("你好***!", MaskedWordHelper.ConversionMaskedWord("你好abc!"));
        Assert.True(MaskedWordHelper.IsMaskedWord("我是傻瓜"));
        Assert.False(MaskedWordHelper.IsMaskedWord("大家好"));

        // The longest keyword wins where two begin at one place.
        StringMatchEx kMatch = new StringMatchEx();
        kMatch.SetKeywords(new List<string> { "好", "好友" });
        Assert.Equal("*好友*", kMatch.Replace_Reverse("加好友吗", '*'));
        Assert.Equal("加**吗", kMatch.Replace("加好友吗", '*'));
    }

    void OpenWorldChat()
    {
        UIMainChat._SelectChannel = CHAT_CHANNEL.CcWorld;
        UIManager.Instance.CreateSingleUI<UIMainChat>(UI_LAYOUT.Normal, 0L);
        Assert.True(RunUntil(() => IsOpen("UIMainChat")), EngineHost.Dump());
    }

    [Fact]
    public void AWorldChatMessageGoesOutMaskedAndComesBackInTheList()
    {
        EnterMain("social01");
        OpenWorldChat();
        Assert.True(EngineHost.Type(PathOf("UIMainChat", "InputField_ChatContent"), "大家好笨蛋"));
        Assert.True(EngineHost.Click(PathOf("UIMainChat", "Button_SendMessage")));

        List<ST_CHAT_MESSAGE_ITEM> kWorld = UserManager.Instance.m_kChatAsset.GetChatMessage(CHAT_CHANNEL.CcWorld);
        Assert.True(RunUntil(() => kWorld.Count == 1), EngineHost.Dump());
        Assert.Equal("大家好**", kWorld[0].Content);
        Assert.Equal(m_kAccount.RoleID, kWorld[0].SenderInfo.RoleID);
        Assert.Equal("", GameObject.Find(PathOf("UIMainChat", "InputField_ChatContent")).GetComponent<UnityEngine.UI.InputField>().text);
    }

    [Fact]
    public void AnEmptyChatMessageIsNotSent()
    {
        EnterMain("social02");
        OpenWorldChat();
        Assert.True(EngineHost.Click(PathOf("UIMainChat", "Button_SendMessage")));
        // A message sent now still arrives; the empty one before it never did.
        new Client2GameServer_ReqSendChatMessage_Sender { m_kMessage = { Channel = CHAT_CHANNEL.CcWorld, Content = "你好" } }.Send(NetHelper.GetGameServerSession);

        List<ST_CHAT_MESSAGE_ITEM> kWorld = UserManager.Instance.m_kChatAsset.GetChatMessage(CHAT_CHANNEL.CcWorld);
        Assert.True(RunUntil(() => kWorld.Count > 0));
        Assert.Single(kWorld);
        Assert.Equal("你好", kWorld[0].Content);
    }

    [Fact]
    public void AFriendRequestIsConfirmedAndAPrivateMessageReachesBothLists()
    {
        EnterMain("social03");
        Role kOther = AddOtherRole("social03b", "好友乙");
        Action kOtherUpdate = LoginElsewhere(kOther.RoleID, out Func<ASession> kOtherSession);

        // The other role asks; the player confirms on the request item's behalf.
        new Client2GameServer_ReqSendPrivateChatMessage_Sender { m_kMessage = { ReceviedID = m_kAccount.RoleID, OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend } }.Send(kOtherSession);
        Assert.True(RunUntil(() => Asset.m_kRoleDetailedData.RelationShipItemMap.ContainsKey(kOther.RoleID), kOtherUpdate));
        new Client2GameServer_ReqSendPrivateChatMessage_Sender { m_kMessage = { ReceviedID = kOther.RoleID, OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => Asset.m_kRoleDetailedData.RelationShipItemMap[kOther.RoleID].CurrentType == RELATIONSHIP_TYPE.RtFriend, kOtherUpdate));
        Assert.Equal(RELATIONSHIP_TYPE.RtFriend, kOther.DetailedData.RelationShipItemMap[m_kAccount.RoleID].CurrentType);

        new Client2GameServer_ReqSendPrivateChatMessage_Sender { m_kMessage = { ReceviedID = kOther.RoleID, OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotChat, Content = "你好笨蛋" } }.Send(NetHelper.GetGameServerSession);
        var kList = Asset.m_kRoleDetailedData.RelationShipItemMap[kOther.RoleID].ContentList;
        Assert.True(RunUntil(() => kList[kList.Count - 1].OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotChat, kOtherUpdate));
        Assert.Equal("你好**", kList[kList.Count - 1].Content);
        var kOtherList = kOther.DetailedData.RelationShipItemMap[m_kAccount.RoleID];
        Assert.Equal("你好**", kOtherList.ContentList[kOtherList.ContentList.Count - 1].Content);
        Assert.Equal(1, kOtherList.MessageUnreadCount);
    }

    [Fact]
    public void AConfirmationWithoutARequestIsRefused()
    {
        EnterMain("social04");
        Role kOther = AddOtherRole("social04b", "路人丙");
        new Client2GameServer_ReqSendPrivateChatMessage_Sender { m_kMessage = { ReceviedID = kOther.RoleID, OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend } }.Send(NetHelper.GetGameServerSession);
        new Client2GameServer_ReqSearchRole_Sender { m_kMessage = { Name = "路人丙" } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => UserManager.Instance.m_kChatAsset.GetCacheLookRole(kOther.RoleID) != null));
        Assert.False(Asset.m_kRoleDetailedData.RelationShipItemMap.ContainsKey(kOther.RoleID));
        Assert.False(kOther.DetailedData.RelationShipItemMap.ContainsKey(m_kAccount.RoleID));
    }

    [Fact]
    public void AMailIsPushedReadItsItemsAddedAndDeleted()
    {
        EnterMain("social05");
        Role kRole = m_kServers.m_kStore.GetRole(m_kAccount.RoleID);
        ST_EMAIL_ITEM kMail = new ST_EMAIL_ITEM { Title = "补偿", Content = "金币一百", EmailType = EMAIL_TYPE.EtSystem };
        kMail.RewardItemMap.Add(AssetItemsHelper.m_iGold, 100);
        m_kServers.m_kGameGateway.SendEmail(m_kAccount.RoleID, kMail);
        Assert.True(RunUntil(() => Asset.m_kRoleDetailedData.EmailItemList.Count == 1));

        new Client2GameServer_ReqReadEmail_Sender { m_kMessage = { EmailIndex = 0 } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => Asset.m_kRoleDetailedData.EmailItemList[0].IsRead));
        long iGold = Asset.GetAssetItemCount(AssetItemsHelper.m_iGold);
        new Client2GameServer_ReqAcceptEmail_Sender { m_kMessage = { EmailIndex = 0 } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => Asset.m_kRoleDetailedData.EmailItemList[0].IsAccept));
        Assert.Equal(iGold + 100, Asset.GetAssetItemCount(AssetItemsHelper.m_iGold));
        new Client2GameServer_ReqDeleteEmail_Sender { m_kMessage = { EmailIndex = 0 } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => Asset.m_kRoleDetailedData.EmailItemList.Count == 0));

        Assert.Empty(kRole.DetailedData.EmailItemList);
    }

    [Fact]
    public void ARoleIsFoundByNameAndLookedAt()
    {
        EnterMain("social06");
        Role kOther = AddOtherRole("social06b", "侠客丁");
        new Client2GameServer_ReqSearchRole_Sender { m_kMessage = { Name = "侠客丁" } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => UserManager.Instance.m_kChatAsset.GetCacheLookRole(kOther.RoleID) != null));
        ST_LOOK_ROLE_INFO kInfo = UserManager.Instance.m_kChatAsset.GetCacheLookRole(kOther.RoleID);
        Assert.Equal("侠客丁", kInfo.RoleName);
        Assert.False(kInfo.IsOnline);

        kOther.DetailedData.Level = 7;
        new Client2GameServer_ReqLookRole_Sender { m_kMessage = { RoleID = kOther.RoleID } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => UserManager.Instance.m_kChatAsset.GetCacheLookRole(kOther.RoleID).DetailInfo.Level == 7));

        new Client2GameServer_ReqSearchRole_Sender { m_kMessage = { Name = "无此人" } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("没有找到该玩家")), EngineHost.Dump());
    }

    [Fact]
    public void TheHeadIconChangesToAnOwnedOne()
    {
        EnterMain("social07");
        Role kRole = m_kServers.m_kStore.GetRole(m_kAccount.RoleID);
        int iOld = Asset.m_kRoleDetailedData.CharacterHeadIconID;
        int iOwned = iOld == 1 ? 2 : 1;
        int iNotOwned = iOld == 3 ? 4 : 3;
        // As if the icon had been unlocked in the store before.
        kRole.DetailedData.CharacterHeadIconList.Add(iOwned);
        Asset.m_kRoleDetailedData.CharacterHeadIconList.Add(iOwned);

        new Client2GameServer_ReqChangeCharacterHeadIconID_Sender { m_kMessage = { CharacterHeadIconID = iNotOwned } }.Send(NetHelper.GetGameServerSession);
        new Client2GameServer_ReqChangeCharacterHeadIconID_Sender { m_kMessage = { CharacterHeadIconID = iOwned } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => Asset.m_kRoleDetailedData.CharacterHeadIconID != iOld));
        Assert.Equal(iOwned, Asset.m_kRoleDetailedData.CharacterHeadIconID);
        Assert.Equal(iOwned, kRole.DetailedData.CharacterHeadIconID);
    }
}
