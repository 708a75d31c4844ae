/*
 * Lets the player choose a game gateway (server zone) after login and then ask the login server to
 * enter it. Start takes the login result from its first argument, indexes its gateway list by ID,
 * picks the saved default gateway or else the list's first entry, and builds one pooled list item
 * per gateway. Clicking an item only marks a tentative pick in m_iTempGatewayID; the Enter button
 * commits it to m_iCurrentGatewayID, and the back button moves the highlight back to the committed
 * gateway. Server-state notifications update the stored info and repaint the matching item, and
 * End returns the items to the pool and removes every listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoGen;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UILoginAreaSelect : UIBase
{
    /// <summary>
    /// Login result passed in as Start's first argument; its gateway list seeds both dictionaries
    /// below.
    /// </summary>
    private Protocol.MG_CL_RLT_LOGIN m_kLoginMessage;
    /// <summary>
    /// List-item objects keyed by gateway ID, filled by InitSeverList; End recycles them and clears
    /// this map.
    /// </summary>
    private Dictionary<int, GameObject> m_kGameGatewayDict = new Dictionary<int, GameObject>();
    /// <summary>
    /// Gateway details keyed by gateway ID; state-change notifications update these entries in
    /// place.
    /// </summary>
    private Dictionary<int, ST_GAME_GATEWAY_DETAIL_INFO> m_kGameGatewayInfoDic = new Dictionary<int, ST_GAME_GATEWAY_DETAIL_INFO>();
    private GameObject m_kPanelSelectList;
    private Button m_kButton_BK;
    private Button m_kButtonLogin;
    /// <summary>
    /// Committed gateway: the one shown on the main panel, sent by onClickLogin and saved as the
    /// default.
    /// </summary>
    private int m_iCurrentGatewayID;
    /// <summary>
    /// Highlight child (child 0) of the list item that is currently marked; it stays null until
    /// InitSeverList reaches the committed gateway.
    /// </summary>
    private GameObject m_kCurrentSelectServer;

    private Button m_kButton_Enter;
    //当前服务器列表点击产生的还未被选取的服务器ID
    private int m_iTempGatewayID;

    public override void Start(params object[] p)
    {
        base.Start(p);

        // p[0] must be an MG_CL_RLT_LOGIN, or this cast throws.
        this.m_kLoginMessage = (Protocol.MG_CL_RLT_LOGIN)p[0];
        this.m_kPanelSelectList = this.m_kRcScript.Get("Panel_SeverSelectList");

        this.m_kButton_BK = this.m_kRcScript.Get("Button_BK").GetComponent<Button>();
        this.m_kButton_BK.onClick.AddListener(this.onClickButton_BK);

        this.m_kButton_Enter = this.m_kRcScript.Get("Button_Enter").GetComponent<Button>();
        this.m_kButton_Enter.onClick.AddListener(this.onClickButton_Enter);

        this.m_kButtonLogin = this.m_kRcScript.Get("Button_Login").GetComponent<Button>();
        this.m_kButtonLogin.onClick.AddListener(this.onClickLogin);

        Common.EventLib.AddListener<Protocol.MG_CG_RLT_LOGIN>(GameManager_Event.GameServer2Client_RltLogin, new System.Action<Protocol.MG_CG_RLT_LOGIN>(this.onEventCallBack_GameServer2Client_RltLogin));
        Common.EventLib.AddListener<Protocol.MG_CL_NOTIFY_GAMEGATEWAY_CHANGE>(GameManager_Event.LoginServer2Client_NotifyGameGatewayChange, new System.Action<Protocol.MG_CL_NOTIFY_GAMEGATEWAY_CHANGE>(this.onEventCallBack_NotifyGameGatewayChange));

        // ToDictionary throws if two entries share a GatewayID.
        this.m_kGameGatewayInfoDic = this.m_kLoginMessage.GameGatewayInfoList.ToDictionary((key => key.GatewayID), value => value);

        // If the saved ID is not offered, for example saved 7 while the server lists 1 to 3, the
        // first listed gateway is used instead; an empty list makes index 0 throw.
        m_iCurrentGatewayID = LocalSave.Instance.m_kSaveData.m_kUser.m_iDefaultGatewayID;
        if (!m_kGameGatewayInfoDic.ContainsKey(m_iCurrentGatewayID))
        {
            m_iCurrentGatewayID = this.m_kLoginMessage.GameGatewayInfoList[0].GatewayID;
        }

        this.m_kPanelSelectList.SetActive(false);
        InitSeverList();
        // The main panel's ReferenceCollector exposes the same field names as a list item, so the
        // same painter fills it.
        RefreshServerInfo(m_kUIObject, m_kGameGatewayInfoDic[m_iCurrentGatewayID]);

        UILogin._Animation.Play();
    }

    /// <summary>
    /// Commits the tentative pick and repaints the main panel; the panel is toggled, so each call
    /// flips its visibility.
    /// </summary>
    private void onClickButton_Enter()
    {
        this.m_iCurrentGatewayID = this.m_iTempGatewayID;
        RefreshServerInfo(m_kUIObject, m_kGameGatewayInfoDic[m_iCurrentGatewayID]);
        this.m_kPanelSelectList.SetActive(!this.m_kPanelSelectList.activeSelf);
    }

    /// <summary>
    /// Drops an uncommitted pick: the highlight returns to the committed gateway's item and the
    /// temp ID is reset before the panel is toggled.
    /// </summary>
    private void onClickButton_BK()
    {
        //但未点击进入按钮则重置为之前会的占位
        if (m_iTempGatewayID != m_iCurrentGatewayID)
        {
            m_kGameGatewayDict.TryGetValue(m_iCurrentGatewayID, out var go);
            
            m_kCurrentSelectServer?.SetActive(false);
            m_kCurrentSelectServer = go.transform.GetChild(0).gameObject;
            m_kCurrentSelectServer?.SetActive(true);

            m_iTempGatewayID = m_iCurrentGatewayID;
        }
        
        this.m_kPanelSelectList.SetActive(!this.m_kPanelSelectList.activeSelf);
    }

    private void InitSeverList()
    {
        GameObject contentGo = this.m_kRcScript.Get("Content");

        // Starts the temp ID equal to the committed one, so pressing back without clicking an item
        // changes nothing.
        m_iTempGatewayID = m_iCurrentGatewayID;

        foreach (var it in m_kGameGatewayInfoDic)
        {
            GameObject go = ObjectPool.Instance.Fetch("UISubLoginAreaSelect_Item", "uiprefab");
            go.transform.SetParent(contentGo.transform, false);
            RefreshServerInfo(go, it.Value);
            // Only the committed gateway's item shows its highlight child.
            go.transform.GetChild(0).gameObject.SetActive(m_iCurrentGatewayID == it.Key);
            
            if (m_iCurrentGatewayID == it.Key)
            {
                m_kCurrentSelectServer = go.transform.GetChild(0).gameObject;
            }

            // Each lambda captures that iteration's go and it, so a click moves the highlight to
            // its own item and records its own ID without committing it.
            go.GetComponent<Button>().onClick.AddListener(() =>
            {
                this.m_kCurrentSelectServer?.SetActive(false);
                this.m_kCurrentSelectServer = go.transform.GetChild(0).gameObject;
                this.m_kCurrentSelectServer?.SetActive(true);
                this.m_iTempGatewayID = it.Key;
            });

            this.m_kGameGatewayDict.Add(it.Key, go);
        }
    }

    /// <summary>
    /// Fills any object whose ReferenceCollector has these fields: the name, a zone label "第{n}区"
    /// built from the gateway ID, and the state text and color. Any state other than the three
    /// listed cases gets the closed label and its color.
    /// </summary>
    private void RefreshServerInfo(GameObject go, ST_GAME_GATEWAY_DETAIL_INFO info)
    {
        ReferenceCollector rcScript = go.GetComponent<ReferenceCollector>();
        rcScript.Get("Text_SeverName").GetComponent<Text>().text = info.ServerName;
        rcScript.Get("Text_ServerNumber").GetComponent<Text>().text = string.Format("第{0}区", info.GatewayID);

        string serverState = "";
        Color color = new Color();

        switch (info.ServerState)
        {
            case GAME_SERVER_STATE.GssFluent:
                serverState = "流畅";
                color = UILib.HexToColor("8DFF6F");
                break;
            case GAME_SERVER_STATE.GssCrowding:
                serverState = "拥挤";
                color = UILib.HexToColor("F0FF88");
                break;
            case GAME_SERVER_STATE.GssQueue:
                serverState = "排队";
                color = UILib.HexToColor("FF5555");
                break;
            default:
                serverState = "关闭";
                color = UILib.HexToColor("DADADA");
                break;
        }

        rcScript.Get("Text_SeverState").GetComponent<Text>().text = serverState;
        rcScript.Get("Text_SeverState").GetComponent<Text>().color = color;
        rcScript.Get("Image_SeverState").GetComponent<Image>().color = color;
    }

    /// <summary>
    /// Closes only when IsCreatorRole is true; any other result leaves the screen open.
    /// </summary>
    private void onEventCallBack_GameServer2Client_RltLogin(Protocol.MG_CG_RLT_LOGIN kMessage)
    {
        if (kMessage.IsCreatorRole)
        {
            this.End();
        }
    }

    public override void End()
    {
        foreach ( var it in m_kGameGatewayDict)
        {
            // Listeners are removed before recycling, so a reused pooled item does not keep this
            // screen's click handler.
            it.Value.GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(it.Value);
        }
        m_kGameGatewayDict.Clear();

        this.m_kButtonLogin.onClick.RemoveListener(this.onClickLogin);
        this.m_kButton_Enter.onClick.RemoveListener(this.onClickButton_Enter);
        this.m_kButton_BK.onClick.RemoveListener(this.onClickButton_BK);

        Common.EventLib.RemoveListener<Protocol.MG_CG_RLT_LOGIN>(GameManager_Event.GameServer2Client_RltLogin, new System.Action<Protocol.MG_CG_RLT_LOGIN>(this.onEventCallBack_GameServer2Client_RltLogin));
        Common.EventLib.RemoveListener<Protocol.MG_CL_NOTIFY_GAMEGATEWAY_CHANGE>(GameManager_Event.LoginServer2Client_NotifyGameGatewayChange, new System.Action<Protocol.MG_CL_NOTIFY_GAMEGATEWAY_CHANGE>(this.onEventCallBack_NotifyGameGatewayChange));
        base.End();
    }

    /// <summary>
    /// Only ServerState is copied from the notification; a gateway ID missing from either
    /// dictionary throws KeyNotFoundException.
    /// </summary>
    private void onEventCallBack_NotifyGameGatewayChange(Protocol.MG_CL_NOTIFY_GAMEGATEWAY_CHANGE message)
    {
        for (int i = 0; i < message.GameGatewayInfoList.Count; i++)
        {
            ST_GAME_GATEWAY_INFO st = message.GameGatewayInfoList[i];
            m_kGameGatewayInfoDic[st.GatewayID].ServerState = st.ServerState;
            RefreshServerInfo(m_kGameGatewayDict[st.GatewayID], m_kGameGatewayInfoDic[st.GatewayID]);
        }
    }

    /// <summary>
    /// Sends the committed ID, not the tentative pick, and stores it as the default that Start
    /// reads next time.
    /// </summary>
    private void onClickLogin()
    {

        new Client2LoginServer_ReqEnterGameServer_Sender()
        {
            m_kMessage =
            {
                GatewayID = m_iCurrentGatewayID
            }
        }.Send(NetHelper.GetLoginServerSession());

        //默认值应该只在登录界面设定。
        LocalSave.Instance.m_kSaveData.m_kUser.m_iDefaultGatewayID = m_iCurrentGatewayID;
        LocalSave.Instance.DoThreadSave();
    }
}
