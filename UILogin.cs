/*
 * Drives the login and character-selection screen. Start poses the screen at the first frame of
 * its animation, wires the buttons, opens UILoginUserName and subscribes to server replies. The
 * game-server login reply chooses the next step: reconnect to a fight if the user has a fight or
 * watch id, create a role if the server says one is needed, or enter the game. Arrow and portrait
 * buttons move m_iCurrentCharIndex across three parallel lists that drive the background tween and
 * the shown text, and Enter requests a role for the selected character. A role-creation reply
 * leads to EnterGame, which either shows a message window or flags the login state for
 * destruction.
 */
using Protocol;

using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using Common;
using AutoGen;
using Spine.Unity;
using UnityEngine.Events;

public class UILogin : UIBase
{
    /// <summary>
    /// These four lists are parallel and indexed by m_iCurrentCharIndex; each holds three entries,
    /// so the index must stay between 0 and 2.
    /// </summary>
    List<int> m_kCharIDList = new List<int>()
    {
        1001,
        1002,
        1003
    };

    /// <summary>
    /// Target local position of Image_Back for each character, tweened in updateCurrentCharInfo.
    /// </summary>
    List<Vector3> m_kCharImagePosList = new List<Vector3>()
    {
        new Vector3(233,-190,0),
        new Vector3(-517,25,0),
        new Vector3(-1219,500,0)
    };

    List<Vector3> m_kCharImageScaleList = new List<Vector3>()
    {
        new Vector3(1.5f,1.5f,1),
        new Vector3(1.6f,1.6f,1),
        new Vector3(3f,3f,1)
    };

    /// <summary>
    /// Despite the name, these are anchored positions for Image_MiddleBK, one per character.
    /// </summary>
    List<Vector2> m_kCharEnterImageScaleList = new List<Vector2>()
    {
        new Vector2(48,31),
        new Vector2(-307,31),
        new Vector2(-170,31)
    };

    /// <summary>
    /// Static, so a later Start overwrites it for every instance.
    /// </summary>
    public static Animation _Animation;
    private Button m_kButtonEnter;
    private Button m_kButtonPreview;
    private Button m_kButtonLast;
    private GameObject m_kImageBack;
    private Button m_kButtonMan;
    private Button m_kButtonWoMan;
    private Button m_kButtonZhangLao;

    private GameObject m_kImageMiddleBk;

    private GameObject m_kImagedengluyindao;
    private Text m_kTextCharName;
    private Text m_kTextCharDesc;

    private int m_iCurrentCharIndex = 0;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
        _Animation = m_kRcScript.GetComponent<Animation>();

        // Play, rewind to time 0, Sample and then disable, which poses the objects at the first
        // frame of the clip without letting it advance.
        AnimationState kAnimation_CGLoop = _Animation["UIAnim_UILogin"];
        _Animation.Play("UIAnim_UILogin");
        kAnimation_CGLoop.time = 0;
        _Animation.Sample();
        kAnimation_CGLoop.enabled = false;
        m_kButtonEnter = m_kRcScript.Get("Button_Enter").GetComponent<Button>();
        m_kButtonEnter.onClick.AddListener(onClickButtonEnter);
        m_kButtonPreview = m_kRcScript.Get("Button_Preview").GetComponent<Button>();
        m_kButtonPreview.onClick.AddListener(onClickPreChar);
        m_kButtonLast = m_kRcScript.Get("Button_Last").GetComponent<Button>();
        m_kButtonLast.onClick.AddListener(onClickLastChar);

        m_kButtonMan = m_kRcScript.Get("SkeletonGraphic_man").GetComponent<Button>();
        m_kButtonMan.onClick.AddListener(onClickMan);
        m_kButtonWoMan = m_kRcScript.Get("SkeletonGraphic_women").GetComponent<Button>();
        m_kButtonWoMan.onClick.AddListener(onClickWoMan);
        m_kButtonZhangLao = m_kRcScript.Get("SkeletonGraphic_zhanglao").GetComponent<Button>();
        m_kButtonZhangLao.onClick.AddListener(onClickZhangLao);

        m_kImageBack = m_kRcScript.Get("Image_Back");
        m_kImageBack.GetComponent<Button>().onClick.AddListener(onClickBackImage);

        m_kTextCharName = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        m_kTextCharDesc = m_kRcScript.Get("Text_Disc").GetComponent<Text>();

        m_kImageMiddleBk = m_kRcScript.Get("Image_MiddleBK");
        // The detail and enter panels stay hidden until a character is chosen, and the guide image
        // stays hidden until the background is clicked.
        m_kImageMiddleBk.SetActive(false);

        m_kRcScript.Get("Image_Enter").SetActive(false);

        m_kImagedengluyindao = m_kRcScript.Get("Image_dengluyindao");
        m_kImagedengluyindao.SetActive(false);

        UIManager.Instance.CreateUI<UILoginUserName>(UI_LAYOUT.Normal);


        EventLib.AddListener<MG_CL_RLT_LOGIN>(GameManager_Event.LoginServer2Client_RltLogin, onEventCallBack_LoginServer2Client_RltLogin);
        EventLib.AddListener<MG_CG_RLT_LOGIN>(GameManager_Event.GameServer2Client_RltLogin, onEventCallBack_GameServer2Client_RltLogin);
        EventLib.AddListener(GameManager_Event.GameServer2Client_RltCreatorRole, onEventCallBack_GameServer2Client_RltCreatorRole);
        EventLib.AddListener<MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterFight);
        EventLib.AddListener<MG_CG_RLT_RECONNECT_FIGHT>(GameManager_Event.GameServer2Client_RltReconnectFight, onEventCallBack_GameServer2Client_RltReconnectFight);
    }

    void EnterGame()
    {
        // A non-empty result from the login-time check is shown in a top-layer window, and the
        // screen stays open.
        string kWindowMessage = UserManager.Instance.CheckUserLoginTime();
        if (kWindowMessage != "")
        {
            UIManager.Instance.CreateUI<UIInfoWindow>(UI_LAYOUT.Top, kWindowMessage);
        }
        else
        {
            GameManager.Instance.m_kGameState.m_bDestroy = true;
        }
        return;
    }

    void onEventCallBack_GameServer2Client_RltCreatorRole()
    {
        EnterGame();
    }

    void onEventCallback_EnterFight(MG_CG_NOTIFY_FIGHT_START kMessage)
    {
        // If the state change returns null, the fight start is ignored; otherwise the
        // fight-loading state starts with the message.
        var gs = GameManager.Instance.ChangeGameState(GAME_STATE.FightLoading, true);
        if (gs == null)
        {
            return;
        }
        (gs as GameStateFightLoading).Start(kMessage);
    }

    void onEventCallBack_GameServer2Client_RltReconnectFight(MG_CG_RLT_RECONNECT_FIGHT kMessage)
    {
        // Only a failed reconnect is handled here: it flags the state for destruction.
        if (!kMessage.Succeed)
        {
            GameManager.Instance.m_kGameState.m_bDestroy = true;
        }
    }

    void onEventCallBack_LoginServer2Client_RltLogin(MG_CL_RLT_LOGIN kMessage)
    {

    }

    void onEventCallBack_GameServer2Client_RltLogin(MG_CG_RLT_LOGIN kMessage)
    {
        UserManager.Instance.m_kUserAsset.m_iRoleID = kMessage.RoleID;
        // A non-zero fight or watch id takes precedence over role creation and normal entry.
        if (UserManager.Instance.m_kUserAsset.m_iFightLogicID != 0 || UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID != 0)
        {
            Client2GameServer_ReqReconnectFight_Sender kSender = new Client2GameServer_ReqReconnectFight_Sender();
            kSender.Send(NetHelper.GetGameServerSession);
        }
        else if (kMessage.IsCreatorRole)
        {
            Client2GameServer_ReqCreatorRole_Sender kSender = new Client2GameServer_ReqCreatorRole_Sender();
            // Automatic creation always uses character 1001 and the fixed default name, not the
            // on-screen selection.
            kSender.m_kMessage.CharacterID = 1001;
            kSender.m_kMessage.RoleName = "无名少侠";
            kSender.Send(NetHelper.GetGameServerSession());
        }
        else
        {
            EnterGame();
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Each removal pairs with a registration made in Start.
        m_kButtonEnter.onClick.RemoveListener(onClickButtonEnter);
        m_kButtonPreview.onClick.RemoveListener(onClickPreChar);
        m_kButtonLast.onClick.RemoveListener(onClickLastChar);
        m_kButtonMan.onClick.RemoveListener(onClickMan);
        m_kButtonWoMan.onClick.RemoveListener(onClickWoMan);
        m_kButtonZhangLao.onClick.RemoveListener(onClickZhangLao);
        m_kImageBack.GetComponent<Button>().onClick.RemoveListener(onClickBackImage);

        EventLib.RemoveListener<MG_CL_RLT_LOGIN>(GameManager_Event.LoginServer2Client_RltLogin, onEventCallBack_LoginServer2Client_RltLogin);
        EventLib.RemoveListener<MG_CG_RLT_LOGIN>(GameManager_Event.GameServer2Client_RltLogin, onEventCallBack_GameServer2Client_RltLogin);
        EventLib.RemoveListener(GameManager_Event.GameServer2Client_RltCreatorRole, onEventCallBack_GameServer2Client_RltCreatorRole);
        EventLib.RemoveListener<MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterFight);
        EventLib.RemoveListener<MG_CG_RLT_RECONNECT_FIGHT>(GameManager_Event.GameServer2Client_RltReconnectFight, onEventCallBack_GameServer2Client_RltReconnectFight);
        base.End();
    }

    void onClickBackImage()
    {
        // Undoes updateCurrentCharInfo: it hides the enter and middle panels, shows the guide
        // image, and tweens the background back to scale 1 at the origin.
        m_kRcScript.Get("Image_Enter").SetActive(false);
        m_kImagedengluyindao.SetActive(true);
        m_kImageMiddleBk.SetActive(false);
        m_kImageBack.transform.DOScale(new Vector3(1, 1, 1), 1.3f);
        m_kImageBack.transform.DOLocalMove(new Vector3(0, 0, 0), 1.1f);
    }

    void onClickButtonEnter()
    {
        Debug.Log("进入游戏");

        // Requests a role for the selected character under the same default name; the creation
        // reply then calls EnterGame.
        int charid = m_kCharIDList[m_iCurrentCharIndex];
        Client2GameServer_ReqCreatorRole_Sender kSender = new Client2GameServer_ReqCreatorRole_Sender();
        kSender.m_kMessage.CharacterID = charid;
        kSender.m_kMessage.RoleName = "无名少侠";
        kSender.Send(NetHelper.GetGameServerSession());
    }

    void updateCurrentCharInfo()
    {
        m_kRcScript.Get("Image_Enter").SetActive(true);
        m_kImageMiddleBk.SetActive(true);
        // The scale tween lasts 1.3 s and the move 1.1 s, both towards the selected character's
        // entries.
        m_kImageBack.transform.DOScale(m_kCharImageScaleList[m_iCurrentCharIndex], 1.3f);
        m_kImageBack.transform.DOLocalMove(m_kCharImagePosList[m_iCurrentCharIndex], 1.1f);
        m_kImageMiddleBk.GetComponent<RectTransform>().anchoredPosition = m_kCharEnterImageScaleList[m_iCurrentCharIndex];

        int charid = m_kCharIDList[m_iCurrentCharIndex];
        Config_PlayerCharacter_Object kCharacterObject = Config_PlayerCharacter.Instance.Get(charid);
        // A missing config entry logs an error and returns after the tweens have started, leaving
        // the previous name and description on screen.
        if (kCharacterObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacter：{0}", charid));
            return;
        }

        m_kTextCharName.text = kCharacterObject.kName;
        // ASCII and full-width parentheses are replaced with the vertical presentation forms ︵ and
        // ︶.
        string content = kCharacterObject.kHeroSkillDesc.Replace("(", "︵");
        content = content.Replace(")", "︶");
        content = content.Replace("（", "︵");
        content = content.Replace("）", "︶");
        m_kTextCharDesc.text = content;
    }

    void onClickPreChar()
    {
        m_iCurrentCharIndex--;
        // Wraps backwards, so index 0 goes to 2.
        if(m_iCurrentCharIndex < 0)
        {
            m_iCurrentCharIndex = m_kCharIDList.Count - 1;
        }

        updateCurrentCharInfo();
    }

    void onClickLastChar()
    {
        m_iCurrentCharIndex++;
        // Wraps forwards, so index 2 goes to 0.
        if (m_iCurrentCharIndex > m_kCharIDList.Count - 1)
        {
            m_iCurrentCharIndex = 0;
        }

        updateCurrentCharInfo();
    }

    void onClickMan()
    {
        // Each portrait button selects a fixed index: 0 here, 1 and 2 for the next two.
        m_iCurrentCharIndex = 0;
        updateCurrentCharInfo();
       
    }

    void onClickWoMan()
    {
        m_iCurrentCharIndex = 1;
        updateCurrentCharInfo();

    }

    void onClickZhangLao()
    {
        m_iCurrentCharIndex = 2;
        updateCurrentCharInfo();

    }

}
