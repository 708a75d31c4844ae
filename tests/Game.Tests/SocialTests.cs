/*
 * Tests the main menu's chat, friends, mail, head icon, rename, player information and settings by
 * pressing the game's own buttons and reading the screens back. EnterMain logs each account in
 * once so its role exists, stops the servers, edits those roles in the account store (names,
 * finished guides, sign-in days, then an optional seed), saves, and logs the player in again. The
 * other player's link is opened only after that. The helpers Press, Enter and TextsOf poll the
 * engine until a control takes input or a screen's text appears. Tests that check stored data
 * first close the other link and stop the servers, then read the store.
 */
using System;
using System.Collections.Generic;
using AutoGen;
using Common;
using Google.Protobuf;
using Protocol;
using Servers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameSession;

/// <summary>
/// The main menu's social jobs, from the main menu's buttons, against the stand-in servers in their
/// own process. The player has played before: its role was made on a first login, then named and
/// its first-run guides done in the servers' data file. Another player, where a job needs one,
/// plays on its own link to the game server with its role made the same way.
/// </summary>
[Collection("Engine")]
public class SocialTests : IDisposable
{
    /// <summary>
    /// Shared by both accounts and used on every login.
    /// </summary>
    const string Password = "secret12";
    /// <summary> The login server's session the other player's game comes with. </summary>
    const long OtherLoginSession = 20260101;

    /// <summary>
    /// xUnit builds a new instance of the class for each test, so every test starts with its own
    /// game session.
    /// </summary>
    readonly GameSession m_kGame = new GameSession();
    /// <summary>
    /// Stays null unless EnterMain was given another role name. Tests that read the store close it
    /// themselves and set it to null so that Dispose skips it.
    /// </summary>
    OtherPlayer m_kOther;
    /// <summary>
    /// Taken from the saved roles in EnterMain. m_iOtherID stays 0 when there is no other role.
    /// </summary>
    long m_iSelfID;
    long m_iOtherID;

    /// <summary>
    /// The null-conditional call covers tests with no other player and tests that have already
    /// closed it. The other link is closed before the player's game session.
    /// </summary>
    public void Dispose()
    {
        m_kOther?.Dispose();
        m_kGame.Dispose();
    }

    /// <summary>
    /// Makes the roles on their accounts' first login ("player", and "other" if kOtherRoleName is
    /// given), names them, marks their first-run guides and today's sign-in done and lets kSeed
    /// change them in the data file; then the player logs in to the main menu and reads its opening
    /// dialogue through, and the other player, if any, logs in on its link.
    /// </summary>
    void EnterMain(string kRoleName, string kOtherRoleName = null, Action<Role, Role> kSeed = null)
    {
        // Each account's first login is what makes its role. The other account logs in first, and
        // the app is ended and the servers stopped after each login, so the store is edited with
        // no server running.
        if (kOtherRoleName != null)
        {
            m_kGame.EnterMain("other", Password);
            m_kGame.EndApp();
            m_kGame.StopServers();
        }
        m_kGame.EnterMain("player", Password);
        m_kGame.EndApp();
        m_kGame.StopServers();

        // Read only after StopServers, so the edits below work on the roles the first logins made.
        AccountStore kStore = m_kGame.Store;
        Role kSelf = Returning(kStore, "player", kRoleName);
        Role kOther = kOtherRoleName == null ? null : Returning(kStore, "other", kOtherRoleName);
        // The same session number is handed to OtherPlayer below, so the other link can log in
        // with the session the store now holds.
        if (kOther != null)
            kStore.GetAccount("other").LoginSessionID = OtherLoginSession;
        // The seed runs after Returning has changed both roles, so it can undo those changes. For
        // example, RemoveAt(2) takes out the third guide in the list.
        kSeed?.Invoke(kSelf, kOther);
        // One save covers the renames, guides, sign-in days, login session and seed before the
        // second login reads them.
        kStore.Save();
        m_iSelfID = kSelf.RoleID;
        m_iOtherID = kOther?.RoleID ?? 0;

        // The second login loads the edited roles. Each pass of the loop below taps the dialogue's
        // background once, so a greeting with several pages is tapped through over several passes.
        m_kGame.EnterMain("player", Password);
        // The dialogue the menu may open with (a greeting) is read through.
        Assert.True(RunUntil(() =>
        {
            if (IsOpen("UIDialogue"))
                Tap("UIDialogue", "Image_BK");
            return !IsOpen("UIDialogue");
        }), EngineHost.Dump());
        // Built only after the player is on the main menu, with the role ID saved above.
        if (kOther != null)
            m_kOther = new OtherPlayer(m_iOtherID, OtherLoginSession);
    }

    /// <summary>
    /// Finds the account's role through its RoleID, renames it, and appends the three first-run
    /// guides as complete. The guides are appended, so any entries the role already had stay in the
    /// list.
    /// </summary>
    static Role Returning(AccountStore kStore, string kName, string kRoleName)
    {
        Role kRole = kStore.GetRole(kStore.GetAccount(kName).RoleID);
        kRole.RoleName = kRoleName;
        foreach (USER_GUIDE_TYPE kType in new[] { USER_GUIDE_TYPE.UgtFirstEnterMainmenu, USER_GUIDE_TYPE.UgtFirstFight, USER_GUIDE_TYPE.UgtFirstChangename })
            kRole.DetailedData.GuideList.Add(new ST_GUIDE_ITEM { GuideType = kType, IsComplete = true });
        // Signed in today already.
        var kSignInDays = kRole.DetailedData.JiangHuInfo.RoleJiangHuInfo.SignInDayList;
        // Every entry in the list is set, not just one, so the result does not depend on which
        // index counts as today.
        for (int i = 0; i < kSignInDays.Count; i++)
            kSignInDays[i] = true;
        return kRole;
    }

    /// <summary> Both roles friends, as a confirmed request leaves them. </summary>
    static void Befriend(Role kSelf, Role kOther)
    {
        // The relation is stored on each role separately, so both sides are written.
        kSelf.DetailedData.RelationShipItemMap.Add(kOther.RoleID, new ST_ROLE_RELATIONSHIP_ITEM { CurrentType = RELATIONSHIP_TYPE.RtFriend });
        kOther.DetailedData.RelationShipItemMap.Add(kSelf.RoleID, new ST_ROLE_RELATIONSHIP_ITEM { CurrentType = RELATIONSHIP_TYPE.RtFriend });
    }

    /// <summary> Clicks kChild of the open screen kUI once the screen takes input (one just opened may wait a moment). </summary>
    static void Press(string kUI, string kChild)
    {
        Assert.True(RunUntil(() => EngineHost.Click(PathOf(kUI, kChild))), kUI + "/" + kChild + "\n" + EngineHost.Dump());
    }

    /// <summary> Types into kChild of the open screen kUI once it takes input. </summary>
    static void Enter(string kUI, string kChild, string kText)
    {
        Assert.True(RunUntil(() => EngineHost.Type(PathOf(kUI, kChild), kText)), kUI + "/" + kChild + "\n" + EngineHost.Dump());
    }

    /// <summary> The open screen kUI's part of the dump (its objects with their texts), or "" if it is not open. </summary>
    static string TextsOf(string kUI)
    {
        string[] kLines = EngineHost.Dump().Split('\n');
        for (int i = 0; i < kLines.Length; i++)
        {
            string kName = kLines[i].TrimStart();
            // The check for a trailing space stops "UIMainChat" from matching a longer name such
            // as "UIMainChatX", while still matching a line that has text after the name.
            if (kName != kUI && !kName.StartsWith(kUI + " "))
                continue;
            // The depth is the count of leading whitespace. With "  UIMainChat", iDepth is 2.
            int iDepth = kLines[i].Length - kName.Length;
            List<string> kPart = new List<string> { kLines[i] };
            // Takes following lines while they are indented deeper than the screen's line. "
            // Text 你好" (depth 4) is kept, and the next line at depth 2 ends the part.
            for (int j = i + 1; j < kLines.Length && kLines[j].Length - kLines[j].TrimStart().Length > iDepth; j++)
                kPart.Add(kLines[j]);
            return string.Join("\n", kPart);
        }
        return "";
    }

    [Fact]
    public void MaskedWordsAndWordsOffTheAllowListAreStarred()
    {
        // The masking tables must be loaded before any of the calls below.
        MaskedWordHelper.Init();
        // Banned words are starred; so is text not on the allow list, letters included.
        Assert.Equal("大家好**", MaskedWordHelper.ConversionMaskedWord("大家好笨蛋"));
        Assert.Equal("你好***!", MaskedWordHelper.ConversionMaskedWord("你好abc!"));
        Assert.True(MaskedWordHelper.IsMaskedWord("我是傻瓜"));
        Assert.False(MaskedWordHelper.IsMaskedWord("大家好"));

        // The longest keyword wins where two begin at one place.
        StringMatchEx kMatch = new StringMatchEx();
        // "好" and "好友" both begin at the second character of "加好友吗", which is the case the
        // longest-match rule decides.
        kMatch.SetKeywords(new List<string> { "好", "好友" });
        // Replace_Reverse stars what is not a keyword. 好友 is matched whole and kept, and 加 and 吗
        // become stars.
        Assert.Equal("*好友*", kMatch.Replace_Reverse("加好友吗", '*'));
        // Replace stars the keywords themselves, so the two-character 好友 becomes two stars.
        Assert.Equal("加**吗", kMatch.Replace("加好友吗", '*'));
    }

    [Fact]
    public void AWorldChatMessageGoesOutMaskedAndComesBackInTheList()
    {
        // Needs no other player: the player's own message comes back through the server.
        EnterMain("甲一");
        Press("UIMainMenu", "Button_Chat");
        Assert.True(RunUntil(() => IsOpen("UIMainChat")), EngineHost.Dump());
        Press("UIMainChat", "Button_World");
        Enter("UIMainChat", "InputField_ChatContent", "大家好笨蛋");
        Press("UIMainChat", "Button_SendMessage");

        // Waits for the message to come back, then checks that the raw word never reached the list
        // and that sending cleared the input field.
        Assert.True(RunUntil(() => TextsOf("UIMainChat").Contains("大家好**")), EngineHost.Dump());
        Assert.DoesNotContain("笨蛋", TextsOf("UIMainChat"));
        Assert.Equal("", GameObject.Find(PathOf("UIMainChat", "InputField_ChatContent")).GetComponent<InputField>().text);
        // The main menu's mini chat shows it too.
        Press("UIMainChat", "Button_ColseDetails");
        Assert.True(RunUntil(() => !IsOpen("UIMainChat")));
        Assert.Contains("甲一:大家好**", TextsOf("UIMainMenu"));
    }

    [Fact]
    public void WorldAndPrivateMessagesAreListedAgainAfterANewLogin()
    {
        // The Befriend seed makes the two roles friends, so the other player's private message to
        // the player is accepted.
        EnterMain("壬九", "癸十", Befriend);
        // Both messages are sent before the player's game restarts, so they can be listed only if
        // the server sends them again on the new login.
        m_kOther.Send(MessageID.Client_2_GameServer_ReqSendChatMessage, new MG_CG_REQ_SEND_CHAT_MESSAGE { Channel = CHAT_CHANNEL.CcWorld, Content = "大家好" });
        m_kOther.Send(MessageID.Client_2_GameServer_ReqSendPrivateChatMessage, new MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE { ReceviedID = m_iSelfID, OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotChat, Content = "在吗" });
        // While the other link is open, tests poll through m_kOther.RunUntil instead of the static
        // RunUntil.
        Assert.True(m_kOther.RunUntil(() => TextsOf("UIMainMenu").Contains("癸十:大家好")), EngineHost.Dump());

        // The player's game starts anew and logs in again.
        m_kGame.EndApp();
        // Only the app is ended here. The servers keep running, so the messages are still held by
        // the same server process.
        m_kGame.EnterMain("player", Password);
        Assert.True(m_kOther.RunUntil(() => TextsOf("UIMainMenu").Contains("癸十:大家好")), EngineHost.Dump() + m_kGame.ServerLog);
        // The friend's looked-up role must be cached before the friend tab can show the private
        // chat, as in APrivateMessageReachesBothLists.
        Assert.True(m_kOther.RunUntil(() => UserManager.Instance.m_kChatAsset.GetCacheLookRole(m_iOtherID) != null));
        Press("UIMainMenu", "Button_Chat");
        Press("UIMainChat", "Button_Friend");
        Press("UIMainChat", "Button_PrivateChat");
        Assert.True(m_kOther.RunUntil(() => TextsOf("UIMainChat").Contains("在吗")), EngineHost.Dump());
    }

    [Fact]
    public void AnEmptyChatMessageIsNotSent()
    {
        EnterMain("乙二");
        Press("UIMainMenu", "Button_Chat");
        Assert.True(RunUntil(() => IsOpen("UIMainChat")), EngineHost.Dump());
        Press("UIMainChat", "Button_World");
        // Pressed with the field still empty.
        Press("UIMainChat", "Button_SendMessage");
        // A message sent after it still arrives; the empty one before it never did.
        Enter("UIMainChat", "InputField_ChatContent", "你好");
        Press("UIMainChat", "Button_SendMessage");

        // The list is read once and watched afterwards, so this check relies on the chat asset
        // adding messages to this same list.
        List<ST_CHAT_MESSAGE_ITEM> kWorld = UserManager.Instance.m_kChatAsset.GetChatMessage(CHAT_CHANNEL.CcWorld);
        Assert.True(RunUntil(() => kWorld.Count > 0));
        // Ten more frames give any second message time to arrive before the count is checked.
        RunFrames(10);
        Assert.Single(kWorld);
        Assert.Equal("你好", kWorld[0].Content);
    }

    [Fact]
    public void AWorldChatMessageBelowTheWorldChatsLevelIsNotSent()
    {
        EnterMain("乙二");
        // The limit is static and outlives this test, so it is saved here and restored in the
        // finally block.
        int iLimitLevel = ChatHelper.m_iWorldLimitLevel;
        // The world chat opened from one level above the role's.
        ChatHelper.m_iWorldLimitLevel = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.Level + 1;
        try
        {
            Press("UIMainMenu", "Button_Chat");
            Assert.True(RunUntil(() => IsOpen("UIMainChat")), EngineHost.Dump());
            Press("UIMainChat", "Button_World");
            Enter("UIMainChat", "InputField_ChatContent", "你好");
            Press("UIMainChat", "Button_SendMessage");
            // Thirty frames leave time for any reply. Afterwards the world list is still empty and
            // the text is still in the field.
            RunFrames(30);

            Assert.Empty(UserManager.Instance.m_kChatAsset.GetChatMessage(CHAT_CHANNEL.CcWorld));
            Assert.Equal("你好", GameObject.Find(PathOf("UIMainChat", "InputField_ChatContent")).GetComponent<InputField>().text);
        }
        finally
        {
            ChatHelper.m_iWorldLimitLevel = iLimitLevel;
        }
    }

    [Fact]
    public void AnEmptyEmojiTagIsShownAsTyped()
    {
        EnterMain("未八");
        Press("UIMainMenu", "Button_Chat");
        Press("UIMainChat", "Button_World");
        // An emoji tag with nothing inside it should stay as typed.
        Enter("UIMainChat", "InputField_ChatContent", "大家好[#]");
        Press("UIMainChat", "Button_SendMessage");
        Assert.True(RunUntil(() => TextsOf("UIMainChat").Contains("大家好[#]")), EngineHost.Dump());
    }

    [Fact]
    public void ATeamRecruitGoesToTheWorldChatWithItsRoom()
    {
        EnterMain("寅三");
        Press("UIMainMenu", "Button_Chat");
        Press("UIMainChat", "Button_World");
        Press("UIMainChat", "Button_TeamRecruit");
        Assert.True(RunUntil(() => IsOpen("UISubMainChat_RecruitTeam")), EngineHost.Dump());
        // Picks the world channel for the recruit before sending.
        Press("UISubMainChat_RecruitTeam", "Toggle_World");
        Press("UISubMainChat_RecruitTeam", "Button_Send");

        // A room is made for the team first; the recruit names it, and the screen closes once it is out.
        Assert.True(RunUntil(() => !IsOpen("UISubMainChat_RecruitTeam")), EngineHost.Dump());
        Assert.NotNull(UserManager.Instance.m_kScoreRaceRoomCache);
        Assert.True(RunUntil(() => TextsOf("UIMainChat").Contains("[组队招募]")), EngineHost.Dump());
        // Index 0 is the only world message in this test. The room's ID appears in it inside
        // "[$...]".
        Assert.Contains("[$" + UserManager.Instance.m_kScoreRaceRoomCache.RoomID + "]", UserManager.Instance.m_kChatAsset.GetChatMessage(CHAT_CHANNEL.CcWorld)[0].Content);
        // The list shows a green join link in place of the raw room tag.
        Assert.Contains("<color=green>[点击加入]</color>", TextsOf("UIMainChat"));
    }

    [Fact]
    public void APrivateMessageReachesBothLists()
    {
        EnterMain("丙三", "丁四", Befriend);
        // The friend writes while the player is on the main menu.
        m_kOther.Send(MessageID.Client_2_GameServer_ReqSendPrivateChatMessage, new MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE { ReceviedID = m_iSelfID, OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotChat, Content = "在吗" });
        m_kOther.WaitFor(MessageID.GameServer_2_Client_RltSendPrivateChatMessage, MG_CG_RLT_SEND_PRIVATE_CHAT_MESSAGE.Parser);

        // The friend's name is at hand a moment after login.
        Assert.True(m_kOther.RunUntil(() => UserManager.Instance.m_kChatAsset.GetCacheLookRole(m_iOtherID) != null));
        Press("UIMainMenu", "Button_Chat");
        Assert.True(m_kOther.RunUntil(() => IsOpen("UIMainChat")), EngineHost.Dump());
        Press("UIMainChat", "Button_Friend");
        // The friend's name appears only after the friend tab is pressed and the cached role is
        // shown.
        Assert.True(m_kOther.RunUntil(() => TextsOf("UIMainChat").Contains("丁四")), EngineHost.Dump());
        Press("UIMainChat", "Button_PrivateChat");
        Assert.True(m_kOther.RunUntil(() => TextsOf("UIMainChat").Contains("在吗")), EngineHost.Dump());

        Enter("UIMainChat", "InputField_ChatContent", "你好笨蛋");
        Press("UIMainChat", "Button_SendMessage");
        Assert.True(m_kOther.RunUntil(() => TextsOf("UIMainChat").Contains("你好**")), EngineHost.Dump());
        // The other link gets the player's reply as a push, already masked and carrying the
        // player's role ID as its sender.
        MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE kNotify = m_kOther.WaitFor(MessageID.GameServer_2_Client_NotifyPrivateChatMessage, MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE.Parser);
        Assert.Equal("你好**", kNotify.ChatMessage.Content);
        Assert.Equal(m_iSelfID, kNotify.ChatMessage.SenderID);

        // The player read the friend's message; the friend has the player's one unread.
        m_kOther.Dispose();
        m_kOther = null;
        m_kGame.StopServers();
        AccountStore kStore = m_kGame.Store;
        Assert.Equal(0, kStore.GetRole(m_iSelfID).DetailedData.RelationShipItemMap[m_iOtherID].MessageUnreadCount);
        Assert.Equal(1, kStore.GetRole(m_iOtherID).DetailedData.RelationShipItemMap[m_iSelfID].MessageUnreadCount);
    }

    [Fact]
    public void ARoleIsFoundByNameAskedToBeAFriendAndLookedAt()
    {
        // No Befriend seed, so the other role starts as a stranger.
        EnterMain("戊五", "侠客丁");
        Press("UIMainMenu", "Button_Friend");
        Assert.True(RunUntil(() => IsOpen("UIMainFriend")), EngineHost.Dump());
        Press("UIMainFriend", "Button_AddFriend");
        // Without the refined search, the server recommends roles.
        Press("UIMainFriend", "Button_Search");
        Assert.True(m_kOther.RunUntil(() => TextsOf("UIMainFriend").Contains("侠客丁")), EngineHost.Dump());

        Press("UIMainFriend", "Toggle_RefineSearch");
        Enter("UIMainFriend", "InputField_PlayerNameOrID", "无此人");
        Press("UIMainFriend", "Button_Search");
        // The whole dump is searched, since the tip need not sit inside UIMainFriend.
        Assert.True(m_kOther.RunUntil(() => EngineHost.Dump().Contains("没有找到该玩家")), EngineHost.Dump());
        // The name's search answers with the role, which the client keeps as looked at (in place of
        // what the recommendation brought) and lists in place of the recommended row.
        ST_LOOK_ROLE_INFO kRecommended = UserManager.Instance.m_kChatAsset.GetCacheLookRole(m_iOtherID);
        Enter("UIMainFriend", "InputField_PlayerNameOrID", "侠客丁");
        Press("UIMainFriend", "Button_Search");
        // The comparison is by reference, so any new cached object, even one with equal contents,
        // counts as the search's answer.
        Assert.True(m_kOther.RunUntil(() => UserManager.Instance.m_kChatAsset.GetCacheLookRole(m_iOtherID) != kRecommended), EngineHost.Dump());
        Assert.Contains("侠客丁", TextsOf("UISubFriend_AddFriend_Item"));

        // The request reaches the other player, who confirms it.
        Press("UIMainFriend", "Button_AddFriend");
        // The friend request reaches the other link as a private-chat push whose operation type is
        // PcotAddFriend. The other player answers with PcotAgreeFriend.
        MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE kAsk = m_kOther.WaitFor(MessageID.GameServer_2_Client_NotifyPrivateChatMessage, MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE.Parser);
        Assert.Equal(PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend, kAsk.ChatMessage.OpearType);
        m_kOther.Send(MessageID.Client_2_GameServer_ReqSendPrivateChatMessage, new MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE { ReceviedID = m_iSelfID, OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend });

        Press("UIMainFriend", "Button_FriendsList");
        // The confirmed friend is listed, and the details button then opens the friend's
        // information screen.
        Assert.True(m_kOther.RunUntil(() => TextsOf("UISubFriend_FriendList_Item").Contains("侠客丁")), EngineHost.Dump());
        Press("UIMainFriend", "Button_PlayerDetailes");
        Assert.True(m_kOther.RunUntil(() => TextsOf("UIPlayerInformation").Contains("侠客丁")), EngineHost.Dump());
    }

    [Fact]
    public void AConfirmationWithoutARequestIsRefused()
    {
        EnterMain("卯四", "辰五");
        // The other player confirms a request that was never made. The server answers the other
        // link with an error.
        m_kOther.Send(MessageID.Client_2_GameServer_ReqSendPrivateChatMessage, new MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE { ReceviedID = m_iSelfID, OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend });
        m_kOther.WaitFor(MessageID.GameServer_2_Client_NotifyGameServerError, MG_CG_NOTIFY_GAME_SERVER_ERROR.Parser);

        Press("UIMainMenu", "Button_Friend");
        // PathOf returns non-null once the empty-list image exists, meaning the player has no
        // friends listed.
        Assert.True(RunUntil(() => PathOf("UIMainFriend", "Image_NoFriend") != null), EngineHost.Dump());
        m_kOther.Dispose();
        m_kOther = null;
        m_kGame.StopServers();
        // The refused confirmation left no relation on either role.
        Assert.Empty(m_kGame.Store.GetRole(m_iSelfID).DetailedData.RelationShipItemMap);
        Assert.Empty(m_kGame.Store.GetRole(m_iOtherID).DetailedData.RelationShipItemMap);
    }

    [Fact]
    public void AMailWithItemsItsSenderLacksIsRefused()
    {
        // The sender holds 10 YuFu but attaches 30, so the server answers with an error and no
        // mail is stored for the player.
        EnterMain("巳六", "午七", (kSelf, kOther) => kOther.DetailedData.AssetItemMap[AssetItemsHelper.m_iYuFu] = 10);
        m_kOther.Send(MessageID.Client_2_GameServer_ReqSendEmail, new MG_CG_REQ_SEND_EMAIL { ReceviedID = m_iSelfID, Title = "空礼", RewardItemMap = { { AssetItemsHelper.m_iYuFu, 30 } } });
        m_kOther.WaitFor(MessageID.GameServer_2_Client_NotifyGameServerError, MG_CG_NOTIFY_GAME_SERVER_ERROR.Parser);
        m_kOther.Dispose();
        m_kOther = null;
        m_kGame.StopServers();
        Assert.Empty(m_kGame.Store.GetRole(m_iSelfID).DetailedData.EmailItemList);
    }

    [Fact]
    public void AMailFromAnotherRoleIsPushedReadItsItemsAddedAndDeleted()
    {
        // The sender holds 100 YuFu and attaches 30, which is enough for the send to succeed.
        EnterMain("己六", "庚七", (kSelf, kOther) => kOther.DetailedData.AssetItemMap[AssetItemsHelper.m_iYuFu] = 100);
        m_kOther.Send(MessageID.Client_2_GameServer_ReqSendEmail, new MG_CG_REQ_SEND_EMAIL { ReceviedID = m_iSelfID, Title = "贺礼", Content = "玉符三十", RewardItemMap = { { AssetItemsHelper.m_iYuFu, 30 } } });
        m_kOther.WaitFor(MessageID.GameServer_2_Client_RltSendEmail, MG_CG_RLT_SEND_EMAIL.Parser);
        // The mail reaches the player's client while it is logged in, with no new login.
        Assert.True(m_kOther.RunUntil(() => UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.EmailItemList.Count == 1), EngineHost.Dump());

        Press("UIMainMenu", "Button_Email");
        Assert.True(RunUntil(() => IsOpen("UIMainEmail")), EngineHost.Dump());
        Press("UIMainEmail", "Button_FriendEmail");
        Assert.True(RunUntil(() => TextsOf("UIMainEmail").Contains("贺礼")), EngineHost.Dump());
        Press("UIMainEmail", "UISubEmail_Item");
        Assert.True(RunUntil(() => TextsOf("UISubEmail_ReadAndReceive").Contains("玉符三十")), EngineHost.Dump());
        // Text_Count reads 0 before the items are received and 30 after, matching the 30 in the
        // mail.
        Assert.Equal("0", GameObject.Find(PathOf("UIMainMenu", "Text_Count")).GetComponent<Text>().text);
        Press("UISubEmail_ReadAndReceive", "Button_Receive");
        Assert.True(RunUntil(() => !IsOpen("UISubEmail_ReadAndReceive")), EngineHost.Dump());
        Assert.Equal("30", GameObject.Find(PathOf("UIMainMenu", "Text_Count")).GetComponent<Text>().text);

        // The mail is still listed after its items are received, so it is opened again to delete
        // it.
        Press("UIMainEmail", "UISubEmail_Item");
        Assert.True(RunUntil(() => IsOpen("UISubEmail_ReadAndReceive")), EngineHost.Dump());
        Press("UISubEmail_ReadAndReceive", "Button_Delete");
        Assert.True(RunUntil(() => !IsOpen("UISubEmail_ReadAndReceive") && !TextsOf("UIMainEmail").Contains("贺礼")), EngineHost.Dump());
    }

    [Fact]
    public void AMailFromTheServersConsoleIsListedItsItemsAcceptedAndDeleted()
    {
        EnterMain("子一");
        // The command names the role by its name, then gives the title, the content and an item ID
        // with its count as "id:count".
        m_kGame.ServerCommand("mail 子一 补偿 玉符三十 " + AssetItemsHelper.m_iYuFu + ":30");
        Press("UIMainMenu", "Button_Email");
        Assert.True(RunUntil(() => TextsOf("UIMainEmail").Contains("补偿")), EngineHost.Dump() + m_kGame.ServerLog);
        // Accepting every mail's items counts as reading them, so the Button_DeleteReaded press
        // below removes this mail.
        Press("UIMainEmail", "Button_GetAllItem");
        Assert.True(RunUntil(() => GameObject.Find(PathOf("UIMainMenu", "Text_Count")).GetComponent<Text>().text == "30"), EngineHost.Dump());
        Press("UIMainEmail", "Button_DeleteReaded");
        Assert.True(RunUntil(() => !TextsOf("UIMainEmail").Contains("补偿")), EngineHost.Dump());
        m_kGame.StopServers();
        // After the servers stop, the store holds the 30 YuFu, so the accept was saved as well as
        // shown.
        Assert.Equal(30, m_kGame.Store.GetRole(m_iSelfID).DetailedData.AssetItemMap[AssetItemsHelper.m_iYuFu]);
    }

    [Fact]
    public void AServerWideMessageShowsWhenARoleGainsAnOrangeCard()
    {
        // Takes the first orange card that is not a wood card, in the dictionary's enumeration
        // order. If there is none, kCard stays null and reading kCard.iID in the seed throws.
        Config_Skill_Object kCard = null;
        foreach (Config_Skill_Object kSkill in Config_Skill.Instance.m_kAllObject.Values)
            if (kCard == null && kSkill.iQuality == (int)FIGHT_SKILL_QUALITY.Orange && !kSkill.IsWoodSkillCard())
                kCard = kSkill;
        // A backstage mail that gives the card waits in the box.
        EnterMain("辛八", kSeed: (kSelf, kOther) => kSelf.DetailedData.EmailItemList.Add(new ST_EMAIL_ITEM
        {
            Title = "补偿",
            Content = "武学一张",
            BackstageCmdMap = { { (int)BACKSTAGE_CMD.BcGetSkillCard, kCard.iID + "|0|1" } },
        }));
        Press("UIMainMenu", "Button_Email");
        Assert.True(RunUntil(() => TextsOf("UIMainEmail").Contains("补偿")), EngineHost.Dump());
        Press("UIMainEmail", "Button_GetAllItem");

        // The server-wide message names the role and, below, the card's name in 【】.
        Assert.True(RunUntil(() => TextsOf("UICommon_AllSeverMessage").Contains("辛八")), EngineHost.Dump());
        Assert.Contains("【" + kCard.kName + "】", TextsOf("UICommon_AllSeverMessage"));
        // Accepted, hence read: deleting the read mail empties the box.
        Press("UIMainEmail", "Button_DeleteReaded");
        Assert.True(RunUntil(() => !TextsOf("UIMainEmail").Contains("补偿")), EngineHost.Dump());
    }

    [Fact]
    public void TheHeadIconChangesToAnOwnedOne()
    {
        // Icon 0 was unlocked before; icon 1 is in use.
        EnterMain("壬九", kSeed: (kSelf, kOther) =>
        {
            // Each icon is added only if it is missing, so the list gets no duplicates. Icon 1 is
            // then set as the one in use.
            foreach (int iIcon in new[] { 0, 1 })
                if (!kSelf.DetailedData.CharacterHeadIconList.Contains(iIcon))
                    kSelf.DetailedData.CharacterHeadIconList.Add(iIcon);
            kSelf.DetailedData.CharacterHeadIconID = 1;
        });
        Press("UIMainMenu", "Button_HeadFrame");
        Assert.True(RunUntil(() => TextsOf("UIPlayerInformation").Contains("壬九")), EngineHost.Dump());
        Press("UIPlayerInformation", "Image_HeadPic");
        Assert.True(RunUntil(() => IsOpen("UIChangeInformation")), EngineHost.Dump());
        // The icons are listed in their table's order: icon 0 first.
        Press("UIChangeInformation", "UISubChangeInformation_Item_ToggleFrame");
        // Selecting icon 0, which is not in use, changes the button's label away from 使用中.
        Assert.True(RunUntil(() => UseHeadPictureText() != "使用中"), EngineHost.Dump());
        Press("UIChangeInformation", "Button_UseHeadPicture");

        // The "in use" mark moves to icon 0, and the role keeps it.
        Assert.True(RunUntil(() => Find(GameObject.Find(PathOf("UIChangeInformation", "HeadPictureLayoutGroup")).transform, "Image_Using")?.parent.GetSiblingIndex() == 0), EngineHost.Dump());
        Assert.Equal("使用中", UseHeadPictureText());
        m_kGame.StopServers();
        Assert.Equal(0, m_kGame.Store.GetRole(m_iSelfID).DetailedData.CharacterHeadIconID);
    }

    /// <summary>
    /// Reads the label inside the use button, which shows 使用中 when the selected icon is the one in
    /// use.
    /// </summary>
    static string UseHeadPictureText()
    {
        return GameObject.Find(PathOf("UIChangeInformation", "Button_UseHeadPicture")).GetComponentInChildren<Text>().text;
    }

    [Fact]
    public void TheFirstRunRenameIsFree()
    {
        // The first-run rename is what is left of the role's guides.
        EnterMain("卯一", kSeed: (kSelf, kOther) => kSelf.DetailedData.GuideList.RemoveAt(2));
        // With the rename guide undone, the rename screen is already open on the main menu, so
        // nothing is pressed before typing.
        Enter("UiMainRename", "InputField", "少侠阿四");
        Press("UiMainRename", "Button_Enter");
        Assert.True(RunUntil(() => !IsOpen("UiMainRename") && TextsOf("UIMainMenu").Contains("少侠阿四")), EngineHost.Dump());
        // The client then marks the first-run rename done.
        Assert.True(RunUntil(() => GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstChangename)));

        m_kGame.StopServers();
        Role kRole = m_kGame.Store.GetRole(m_iSelfID);
        Assert.Equal("少侠阿四", kRole.RoleName);
        Assert.Contains(kRole.DetailedData.GuideList, g => g.GuideType == USER_GUIDE_TYPE.UgtFirstChangename && g.IsComplete);
    }

    [Fact]
    public void AFreeRenameAfterTheFirstRunIsRefused()
    {
        EnterMain("辰二", "巳三");
        // The other role has all its first-run guides marked done, so a free rename is refused and
        // Success is false.
        m_kOther.Send(MessageID.Client_2_GameServer_ReqChangeRoleName, new MG_CG_REQ_CHANGE_ROLE_NAME { RoleName = "白拿名字", IsFree = true });
        Assert.False(m_kOther.WaitFor(MessageID.GameServer_2_Client_RltChangeRoleName, MG_CG_RLT_CHANGE_ROLE_NAME.Parser).Success);
    }

    [Fact]
    public void ThePlayerRenamesForYuFu()
    {
        // Seeds 100 YuFu. After the rename, Text_Count reads 0, so the rename used all of them.
        EnterMain("癸十", kSeed: (kSelf, kOther) => kSelf.DetailedData.AssetItemMap[AssetItemsHelper.m_iYuFu] = 100);
        Press("UIMainMenu", "Button_HeadFrame");
        Assert.True(RunUntil(() => TextsOf("UIPlayerInformation").Contains("癸十")), EngineHost.Dump());
        Press("UIPlayerInformation", "Button_SetName");
        Assert.True(RunUntil(() => IsOpen("UIChangeInformation")), EngineHost.Dump());
        // A name of the wrong form is refused with a tip.
        Press("UIChangeInformation", "Button_UseName");
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("只能由4-12个")), EngineHost.Dump());
        Enter("UIChangeInformation", "InputField", "新名字好");
        Press("UIChangeInformation", "Button_UseName");
        Assert.True(RunUntil(() => TextsOf("UIMainMenu").Contains("新名字好")), EngineHost.Dump());
        Assert.Equal("0", GameObject.Find(PathOf("UIMainMenu", "Text_Count")).GetComponent<Text>().text);
    }

    [Fact]
    public void OwnDataRecordsAndAchievementsAreShown()
    {
        // Four matches played: first twice, third twice.
        EnterMain("子一", kSeed: (kSelf, kOther) =>
        {
            // The map gives each rank a count: 2 firsts plus 2 thirds make the 4 matches shown,
            // and the 2 firsts out of 4 give the 50%.
            kSelf.DetailedData.CareerInfo.ScoreRaceRankMap[1] = 2;
            kSelf.DetailedData.CareerInfo.ScoreRaceRankMap[3] = 2;
        });
        Press("UIMainMenu", "Button_HeadFrame");
        Assert.True(RunUntil(() => TextsOf("UIPlayerInformation").Contains("子一")), EngineHost.Dump());
        string kTexts = TextsOf("UIPlayerInformation");
        Assert.Contains("编号:" + m_iSelfID, kTexts);
        Assert.Contains("4局", kTexts);
        Assert.Contains("50%", kTexts);

        Press("UIPlayerInformation", "Toggle_AllFightRecord");
        // The fight-record page is made when its toggle is pressed, and it is gone again once the
        // achievement page is shown.
        Assert.True(RunUntil(() => PathOf("UIPlayerInformation", "UISubPlayerInformation_AllFightRecord") != null), EngineHost.Dump());
        Press("UIPlayerInformation", "Toggle_AllAchievement");
        Assert.True(RunUntil(() => PathOf("UIPlayerInformation", "Text_AchievementPoints") != null), EngineHost.Dump());
        Assert.Null(PathOf("UIPlayerInformation", "UISubPlayerInformation_AllFightRecord"));
        // The shown points must equal the achievement manager's total.
        Assert.Equal(AchievementManager.Instance.m_iAchiPoint.ToString(), GameObject.Find(PathOf("UIPlayerInformation", "Text_AchievementPoints")).GetComponent<Text>().text);
    }

    [Fact]
    public void SoundMusicAndFightChatSwitchesAreKept()
    {
        EnterMain("丑二");
        // Kept as a reference so the finally block can put the settings back even if an assertion
        // fails.
        LocalSave.UserSetting kSetting = LocalSave.Instance.m_kSaveData.m_kUserSetting;
        try
        {
            Press("UIMainMenu", "Button_Setting");
            Assert.True(RunUntil(() => IsOpen("UISetting")), EngineHost.Dump());
            // As the player drags the sliders.
            Assert.True(EngineHost.Slide(PathOf("UISetting", "Slider_Sound"), 40));
            Assert.True(EngineHost.Slide(PathOf("UISetting", "Slider_Music"), 30));
            Press("UISetting", "Toggle_DanMu_Text");
            Press("UISetting", "Button_Return");
            Assert.True(RunUntil(() => !IsOpen("UISetting")));

            string kFile = PathHelper.LocalFilePath + "LocalSave.json";
            // Polled, since the file may be written some frames after the screen closes.
            Assert.True(RunUntil(() => System.IO.File.Exists(kFile) && System.IO.File.ReadAllText(kFile).Contains("\"m_iSound\":40")));
            Assert.Contains("\"m_iMusic\":30", System.IO.File.ReadAllText(kFile));
            Assert.Contains("\"m_bDanMu_Text\":false", System.IO.File.ReadAllText(kFile));

            // Opened again, the screen shows them.
            Press("UIMainMenu", "Button_Setting");
            Assert.True(RunUntil(() => IsOpen("UISetting")), EngineHost.Dump());
            Assert.Equal(40, GameObject.Find(PathOf("UISetting", "Slider_Sound")).GetComponent<Slider>().value);
            Assert.False(GameObject.Find(PathOf("UISetting", "Toggle_DanMu_Text")).GetComponent<Toggle>().isOn);
            // The emoji toggle was never pressed and stays on.
            Assert.True(GameObject.Find(PathOf("UISetting", "Toggle_DanMu_Emoji")).GetComponent<Toggle>().isOn);
        }
        finally
        {
            // Later tests in this process start from the defaults.
            kSetting.m_iSound = 100;
            kSetting.m_iMusic = 100;
            kSetting.m_bDanMu_Text = true;
        }
    }
}
