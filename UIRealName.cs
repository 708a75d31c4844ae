/*
 * Runs a real-name form that checks a name and an identity-card number and sends them to the login
 * server. It uses the open login session during the Login state and reconnects otherwise. An
 * optional EndAction is passed back and forth with UIRealName_Hint: the Exit button hands it to a
 * new hint panel, and the hint's Enter button hands it back. It runs only when a panel closes
 * without handing it on. The result event disposes any reconnected session and closes the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Vector3 = UnityEngine.Vector3;
using Common;
using AutoGen;
using Protocol;

public class UIRealName : UIBase
{
    private InputField m_kInputRealName;
    private InputField m_kInputIdentify;

    private Button m_kButtonRegister;
    private Button m_kButtonReturn;

    /// <summary>
    /// Set by whoever opens the form. It runs at most once because End invokes it and then nulls
    /// it.
    /// </summary>
    public Action EndAction;

    /// <summary>
    /// Holds the connection from ReConnectLoginServer when the form is used outside the Login
    /// state. The result handler disposes it.
    /// </summary>
    private Network _LoginServer;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kInputRealName = m_kRcScript.Get("InputField_RealName").GetComponent<InputField>();
        m_kInputIdentify = m_kRcScript.Get("InputField_Identify").GetComponent<InputField>();

        m_kButtonRegister = m_kRcScript.Get("Button_Enter").GetComponent<Button>();
        m_kButtonRegister.interactable = true;
        m_kButtonRegister.onClick.AddListener(onClickRegister);

        m_kButtonReturn = m_kRcScript.Get("Button_Exit").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickReturn);

        EventLib.AddListener(GameManager_Event.RltRealNameAuthentication, onEventCallBack_RltRealNameAuthentication);
    }

    public override void End()
    {
        // A pending EndAction means a follow-up takes over, so the close sound is cleared.
        if (EndAction != null)
        {
            m_kCloseAudioName = "";
        }

        EndAction?.Invoke();
        EndAction = null;

        EventLib.RemoveListener(GameManager_Event.RltRealNameAuthentication, onEventCallBack_RltRealNameAuthentication);

        m_kButtonRegister.onClick.RemoveListener(onClickRegister);
        m_kButtonReturn.onClick.RemoveListener(onClickReturn);

        base.End();
    }

    private void onEventCallBack_RltRealNameAuthentication()
    {
        _LoginServer?.Dispose();
        End();
    }

    /// <summary>
    /// Runs on App.Instance rather than on this panel. After 3 seconds it checks m_bDestory so it
    /// never touches a button whose panel has already ended.
    /// </summary>
    private IEnumerator EnableClickButton()
    {
        yield return new WaitForSeconds(3);
        if (m_bDestory) 
        {
            yield break;
        }
        m_kButtonRegister.interactable = true;
    }

    private void onClickRegister()
    {
        // The button is disabled before validation, so even rejected input blocks new clicks for 3
        // seconds.
        m_kButtonRegister.interactable = false;
        App.Instance.StartCoroutine(EnableClickButton());

        if (!RealNameHelper.CheckRealNameVaild(m_kInputRealName.text))
        {
            LogTipsManager.Instance.AddTipsContent($"姓名不合法");
            return;
        }

        if (!RealNameHelper.CheckIdentityCardVaild(m_kInputIdentify.text))
        {
            LogTipsManager.Instance.AddTipsContent($"身份证不合法");
            return;
        }

        // In the Login state the existing login session is used and IsLoginState is true.
        // Otherwise a fresh connection is opened and the request, which also carries UserName, is
        // sent from its callback.
        if (GameManager.Instance.m_kGameState.m_kCurrentState == GAME_STATE.Login)
        {
            new Client2LoginServer_ReqRealNameAuthentication_Sender() { m_kMessage = { RealName = m_kInputRealName.text, IdentityCard = m_kInputIdentify.text,IsLoginState = true } }.Send(NetHelper.GetLoginServerSession);
        }
        else
        {
            _LoginServer = NetManager.Instance.ReConnectLoginServer((kSession) =>
            {
                new Client2LoginServer_ReqRealNameAuthentication_Sender() { m_kMessage = { RealName = m_kInputRealName.text, IdentityCard = m_kInputIdentify.text, IsLoginState = false, UserName = UserManager.Instance.UserName } }.Send(kSession);
            });
        }
    }

    private void onClickReturn()
    {
        // EndAction moves to the hint panel and is nulled here, so End below does not run it. It
        // runs when the hint closes instead.
        var pRealNameHint = UIManager.Instance.CreateUI<UIRealName_Hint>(UI_LAYOUT.Normal);
        if (EndAction != null)
        {
            pRealNameHint.EndAction = EndAction;
            EndAction = null;
        }
        m_kCloseAudioName = "";
        End();
    }
}
