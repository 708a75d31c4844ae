/*
 * Account registration form opened from the login screen. Start binds the three input fields and
 * two buttons and listens for the login server's register result. onClickRegister checks the
 * fields in a fixed order, shows a tip for the first check that fails and sends nothing; only when
 * all checks pass does it send a username-type register request. Any register result copies the
 * entered name and password into the login form, if one exists, and closes this form.
 */
using AutoGen;
using Common;
using Protocol;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UILoginRegisterUserName : UIBase
{
    private InputField m_kInputUserName;
    private InputField m_kInputPassword;
    private InputField m_kInputPassword2;
    private Button m_kButtonRegister;
    private Button m_kButtonReturn;

    public override void Start(params object[] p)
    {
        base.Start(p);

        this.m_kInputUserName = this.m_kRcScript.Get("InputField_UserName").GetComponent<InputField>();
        this.m_kInputPassword = this.m_kRcScript.Get("InputField_Password").GetComponent<InputField>();
        this.m_kInputPassword2 = this.m_kRcScript.Get("InputField_Password2").GetComponent<InputField>();
        this.m_kButtonRegister = this.m_kRcScript.Get("Button_Register").GetComponent<Button>();
        // Starts clickable; onClickRegister disables it for three seconds on every click.
        this.m_kButtonRegister.interactable = true;
        this.m_kButtonRegister.onClick.AddListener(this.onClickRegister);
        this.m_kButtonReturn = this.m_kRcScript.Get("Button_Return").GetComponent<Button>();
        this.m_kButtonReturn.onClick.AddListener(this.onClickReturn);

        Common.EventLib.AddListener<Protocol.MG_CL_RLT_RESISTER>(GameManager_Event.LoginServer2Client_RltRegister, new System.Action<Protocol.MG_CL_RLT_RESISTER>(this.onEventCallBack_LoginServer2Client_RltRegister));
    }

    public override void End()
    {
        Common.EventLib.RemoveListener<Protocol.MG_CL_RLT_RESISTER>(GameManager_Event.LoginServer2Client_RltRegister, new System.Action<Protocol.MG_CL_RLT_RESISTER>(this.onEventCallBack_LoginServer2Client_RltRegister));

        this.m_kButtonRegister.onClick.RemoveListener(this.onClickRegister);
        this.m_kButtonReturn.onClick.RemoveListener(this.onClickReturn);

        base.End();
    }

    /// <summary>
    /// Writes into UILoginUserName's public input fields; does nothing when no such UI instance is
    /// returned.
    /// </summary>
    public void SaveAccountInfoToUI()
    {
        UILoginUserName login = UIManager.Instance.GetSingleUI<UILoginUserName>();
        if (login != null)
        {
            login.m_kInputUserName.text = m_kInputUserName.text;
            login.m_kInputPassword.text = m_kInputPassword.text;
        }
    }

    /// <summary>
    /// The result's content is not inspected: every register result triggers the copy and the
    /// close.
    /// </summary>
    private void onEventCallBack_LoginServer2Client_RltRegister(MG_CL_RLT_RESISTER obj)
    {
        //保存信息
        SaveAccountInfoToUI();
        this.End();
    }

    /// <summary>
    /// Runs on App's coroutine runner rather than on this UI, so after the three-second wait it
    /// checks m_bDestory and leaves the button alone if the form is already gone.
    /// </summary>
    IEnumerator EnableClickButton()
    {
        yield return new WaitForSeconds(3f);
        if (m_bDestory)
        {
            yield break;
        }
        m_kButtonRegister.interactable = true;
    }

    private void onClickRegister()
    {
        // Disabled before validation, so a click that fails a check still locks the button for
        // three seconds.
        m_kButtonRegister.interactable = false;
        App.Instance.StartCoroutine(EnableClickButton());

        // Order of checks: name empty, size, format; password empty, size, format; confirmation
        // empty, then match. For example, an empty confirmation shows ConfirmPasswordEmpty, not
        // ConfirmPasswordError.
        if (this.m_kInputUserName.text == "")
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.UserNameEmpty);
            return;
        }

        if (!StringHelper.CheckUserNameSize(this.m_kInputUserName.text))
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.UserNameLengthError);
            return;
        }

        if (!StringHelper.CheckUserNameFormat(this.m_kInputUserName.text))
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.UserNameFormatError);
            return;
        }

        if (this.m_kInputPassword.text == "")
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.PasswordEmpty);
            return;
        }

        if (!StringHelper.CheckPasswordSize(m_kInputPassword.text))
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.PasswordLengthError);
            return;
        }

        if (!StringHelper.CheckPasswordFormat(m_kInputPassword.text))
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.PasswordFormatError);
            return;
        }

        if (this.m_kInputPassword2.text == "")
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.ConfirmPasswordEmpty);
            return;
        }

        if (this.m_kInputPassword.text != this.m_kInputPassword2.text)
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.ConfirmPasswordError);
            return;
        }

        // AccountType AtUsername marks an ordinary account, unlike the AtGuest request from the
        // login screen.
        new Client2LoginServer_ReqRegister_Sender()
        {
            m_kMessage =
            {
                UserName = this.m_kInputUserName.text,
                Password = this.m_kInputPassword.text,
                AccountType = ACCOUNT_TYPE.AtUsername
            }
        }.Send(NetHelper.GetLoginServerSession);
    }

    private void onClickReturn()
    {
        // Closes without sending anything.
        this.End();
    }
}
