using System;
using System.Collections.Generic;
using System.Threading.Tasks;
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
    const string Password = "secret12";
    /// <summary> The login server's session the other player's game comes with. </summary>
    const long OtherLoginSession = 20260101;

    readonly GameSession m_kGame = new GameSession();
    OtherPlayer m_kOther;
    long m_iSelfID;
    long m_iOtherID;

    public void Dispose()
    {
        m_kOther?.Dispose();
        m_kGame.Dispose();
    }

    /// <summary>
    /// Makes the roles on their accounts' first login ("player", and "other" if kOtherRoleName is
    /// given), names them, marks their first-run guides done and lets kSeed change them in the data
    /// file; then the player logs in to the main menu, and the other player, if any, on its link.
    /// </summary>
    void EnterMain(string kRoleName, string kOtherRoleName = null, Action<Role, Role> kSeed = null)
    {
        if (kOtherRoleName != null)
        {
            m_kGame.EnterMain("other", Password);
            m_kGame.EndApp();
        }
        m_kGame.EnterMain("player", Password);
        m_kGame.EndApp();
        m_kGame.StopServers();

        AccountStore kStore = m_kGame.Store;
        Role kSelf = Returning(kStore, "player", kRoleName);
        Role kOther = kOtherRoleName == null ? null : Returning(kStore, "other", kOtherRoleName);
        if (kOther != null)
            kStore.GetAccount("other").LoginSessionID = OtherLoginSession;
        kSeed?.Invoke(kSelf, kOther);
        kStore.Save();
        m_iSelfID = kSelf.RoleID;
        m_iOtherID = kOther?.RoleID ?? 0;
        // This device showed the character's greeting before.
        LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Add(kSelf.DetailedData.CharacterID);

        m_kGame.EnterMain("player", Password);
        if (kOther != null)
            m_kOther = new OtherPlayer(m_iOtherID, OtherLoginSession);
    }

    static Role Returning(AccountStore kStore, string kName, string kRoleName)
    {
        Role kRole = kStore.GetRole(kStore.GetAccount(kName).RoleID);
        kRole.RoleName = kRoleName;
        foreach (USER_GUIDE_TYPE kType in new[] { USER_GUIDE_TYPE.UgtFirstEnterMainmenu, USER_GUIDE_TYPE.UgtFirstFight, USER_GUIDE_TYPE.UgtFirstChangename })
            kRole.DetailedData.GuideList.Add(new ST_GUIDE_ITEM { GuideType = kType, IsComplete = true });
        return kRole;
    }

    /// <summary> Both roles friends, as a confirmed request leaves them. </summary>
    static void Befriend(Role kSelf, Role kOther)
    {
        kSelf.DetailedData.RelationShipItemMap.Add(kOther.RoleID, new ST_ROLE_RELATIONSHIP_ITEM { CurrentType = RELATIONSHIP_TYPE.RtFriend });
        kOther.DetailedData.RelationShipItemMap.Add(kSelf.RoleID, new ST_ROLE_RELATIONSHIP_ITEM { CurrentType = RELATIONSHIP_TYPE.RtFriend });
    }

    /// <summary> The texts shown in the open screen kUI, or "" if it is not open. </summary>
    static string TextsOf(string kUI)
    {
        Transform kScreen = Find(GameObject.Find("App/Canvas").transform, kUI);
        if (kScreen == null)
            return "";
        List<string> kTexts = new List<string>();
        foreach (Text kText in kScreen.GetComponentsInChildren<Text>())
            kTexts.Add(kText.text);
        return string.Join("\n", kTexts);
    }

    /// <summary> Another player's game on its own link: its role logs in with a session the login server gave it. </summary>
    class OtherPlayer : IDisposable
    {
        readonly Common.Network m_kNetwork = new Common.Network();
        readonly List<(MessageID, byte[])> m_kReceived = new List<(MessageID, byte[])>();
        Session m_kSession;

        public OtherPlayer(long iRoleID, long iLoginSession)
        {
            ServerSettings kSettings = ServerSettings.Load();
            m_kNetwork.Connect(AppType.AT_Client, AppType.AT_GameGateway, NetworkProtocol.TCP,
                NetworkHelper.ToIPEndPoint(kSettings.GameGatewayIP, kSettings.GameGatewayPort),
                (s, a, b, op, bytes, offset, count) =>
                {
                    lock (m_kReceived)
                        m_kReceived.Add(((MessageID)(ushort)op, bytes.AsSpan(offset, count).ToArray()));
                    return Task.CompletedTask;
                },
                s => m_kSession = s, s => { });
            Assert.True(RunUntil(() => { m_kNetwork.Update(); return m_kSession != null; }));
            Send(MessageID.Client_2_GameServer_ReqLogin, new MG_CG_REQ_LOGIN { RoleID = iRoleID, SessionID = iLoginSession });
            Assert.True(WaitFor(MessageID.GameServer_2_Client_RltLogin, MG_CG_RLT_LOGIN.Parser).IsSuceess);
        }

        public void Send(MessageID kID, IMessage kMessage)
        {
            m_kSession.SendMessage((ushort)kID, kMessage);
        }

        /// <summary> The next message of that kind from the server, running the player's frames meanwhile. </summary>
        public T WaitFor<T>(MessageID kID, MessageParser<T> kParser) where T : IMessage
        {
            byte[] kBytes = null;
            Assert.True(RunUntil(() =>
            {
                m_kNetwork.Update();
                lock (m_kReceived)
                {
                    int i = m_kReceived.FindIndex(m => m.Item1 == kID);
                    if (i < 0) return false;
                    kBytes = m_kReceived[i].Item2;
                    m_kReceived.RemoveAt(i);
                    return true;
                }
            }), "no " + kID);
            return kParser.ParseFrom(kBytes, 0, kBytes.Length);
        }

        /// <summary> Runs the player's frames until kCheck, the other's link kept going. </summary>
        public bool RunUntil(Func<bool> kCheck)
        {
            return GameSession.RunUntil(() => { m_kNetwork.Update(); return kCheck(); });
        }

        public void Dispose()
        {
            m_kNetwork.Dispose();
        }
    }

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

    [Fact]
    public void AWorldChatMessageGoesOutMaskedAndComesBackInTheList()
    {
        EnterMain("甲一");
        Click("UIMainMenu", "Button_Chat");
        Assert.True(RunUntil(() => IsOpen("UIMainChat")), EngineHost.Dump());
        Type("UIMainChat", "InputField_ChatContent", "大家好笨蛋");
        Click("UIMainChat", "Button_SendMessage");

        Assert.True(RunUntil(() => TextsOf("UIMainChat").Contains("大家好**")), EngineHost.Dump());
        Assert.DoesNotContain("笨蛋", TextsOf("UIMainChat"));
        Assert.Equal("", GameObject.Find(PathOf("UIMainChat", "InputField_ChatContent")).GetComponent<InputField>().text);
        // The main menu's mini chat shows it too.
        Click("UIMainChat", "Button_ColseDetails");
        Assert.True(RunUntil(() => !IsOpen("UIMainChat")));
        Assert.Contains("甲一:大家好**", TextsOf("UIMainMenu"));
    }

    [Fact]
    public void AnEmptyChatMessageIsNotSent()
    {
        EnterMain("乙二");
        Click("UIMainMenu", "Button_Chat");
        Assert.True(RunUntil(() => IsOpen("UIMainChat")), EngineHost.Dump());
        Click("UIMainChat", "Button_SendMessage");
        // A message sent after it still arrives; the empty one before it never did.
        Type("UIMainChat", "InputField_ChatContent", "你好");
        Click("UIMainChat", "Button_SendMessage");

        List<ST_CHAT_MESSAGE_ITEM> kWorld = UserManager.Instance.m_kChatAsset.GetChatMessage(CHAT_CHANNEL.CcWorld);
        Assert.True(RunUntil(() => kWorld.Count > 0));
        RunFrames(10);
        Assert.Single(kWorld);
        Assert.Equal("你好", kWorld[0].Content);
    }
}
