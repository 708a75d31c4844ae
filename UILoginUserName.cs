/*
 * Login screen for username and password, and the starting point for guest login and registration.
 * Start clears the open and close audio names, plays login music, fills the fields from the local
 * save, wires three buttons and listens for the login result. Username login runs the same six
 * field checks as registration; guest login sends a register request built from the device
 * identifier. When a login result arrives the screen closes, shows a real-name form first when
 * required, then saves the credentials and opens UILoginAreaSelect with the result.
 */
using System.Collections;
using AutoGen;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UILoginUserName : UIBase
{
    /// <summary>
    /// Public so UILoginRegisterUserName can copy newly registered credentials into them.
    /// </summary>
    public InputField m_kInputUserName;
    public InputField m_kInputPassword;
    private Button m_kButtonLogin;
    private Button m_kButtonRegister;
    private Button m_kButton_GuestLogin;

    public override void Start(params object[] p)
    {
        // Cleared before base.Start so the base sees empty open and close audio names.
        m_kOpenAudioName = "";
        m_kCloseAudioName = "";
        base.Start(p);
        AudioManager.Instance.PlayBKMusic("Yinyue_denglu");

        m_kInputUserName = m_kRcScript.Get("InputField_UserName").GetComponent<InputField>();
        m_kInputPassword = m_kRcScript.Get("InputField_Password").GetComponent<InputField>();

        //读取本地存档
        m_kInputUserName.text = LocalSave.Instance.m_kSaveData.m_kUser.m_UserName;
        m_kInputPassword.text = LocalSave.Instance.m_kSaveData.m_kUser.m_Password;

        m_kButton_GuestLogin = m_kRcScript.Get("Button_GuestLogin").GetComponent<Button>();
        m_kButton_GuestLogin.interactable = true;
        m_kButton_GuestLogin.onClick.AddListener(onClicButton_GuestLogin);

        m_kButtonLogin = m_kRcScript.Get("Button_Login").GetComponent<Button>();
        m_kButtonLogin.interactable = true;
        m_kButtonLogin.onClick.AddListener(onClickLogin);
        m_kButtonRegister = m_kRcScript.Get("Button_Register").GetComponent<Button>();
        m_kButtonRegister.interactable = true;
        m_kButtonRegister.onClick.AddListener(onClickRegister);

        EventLib.AddListener<MG_CL_RLT_LOGIN>(GameManager_Event.LoginServer2Client_RltLogin, onEventCallBack_LoginServer2Client_RltLogin);
    }
    /// <summary>
    /// Guest account: the device identifier serves as both username and password, cut to its first
    /// 40 characters (a 50-character ID keeps 40). It skips the field checks and the button lock
    /// and goes out as a register request of type AtGuest.
    /// </summary>
    private void onClicButton_GuestLogin()
    {
        Client2LoginServer_ReqRegister_Sender sender = new Client2LoginServer_ReqRegister_Sender();
        string deviceID = SystemInfo.deviceUniqueIdentifier;
        if (deviceID.Length > 40)
        {
            deviceID = deviceID.Substring(0, 40);
        }
        sender.m_kMessage.UserName = deviceID;
        sender.m_kMessage.Password = deviceID;
        sender.m_kMessage.AccountType = ACCOUNT_TYPE.AtGuest;
        sender.Send(NetHelper.GetLoginServerSession);
    }
    private void onEventCallBack_LoginServer2Client_RltLogin(Protocol.MG_CL_RLT_LOGIN kMessage)
    {
        // End runs first and removes this listener, so a later login result no longer reaches this
        // screen.
        End();
        // The real-name form appears only for non-guest accounts with an empty IdentityCard; the
        // save, the success tip and zone selection then wait until that form's EndAction runs.
        if (kMessage.IdentityCard == "" && kMessage.AccountType != ACCOUNT_TYPE.AtGuest)
        {
            UIManager.Instance.CreateUI<UIRealName>(UI_LAYOUT.Normal).EndAction = () =>
            {
                SaveAccountInfoToLocal();
                LogTipsManager.Instance.AddTipsContent(CLIENT_TIP.LoginSuccess);
                // kMessage becomes p[0] of UILoginAreaSelect, which casts it back to
                // MG_CL_RLT_LOGIN.
                UIManager.Instance.CreateUI<UILoginAreaSelect>(UI_LAYOUT.Normal, kMessage);
            };
        }
        else
        {
            SaveAccountInfoToLocal();
            LogTipsManager.Instance.AddTipsContent(CLIENT_TIP.LoginSuccess);
            UIManager.Instance.CreateUI<UILoginAreaSelect>(UI_LAYOUT.Normal, kMessage);
        }
    }
    public override void End()
    {
        m_kButtonLogin.onClick.RemoveListener(onClickLogin);
        m_kButtonRegister.onClick.RemoveListener(onClickRegister);
        m_kButton_GuestLogin.onClick.RemoveListener(onClicButton_GuestLogin);
        EventLib.RemoveListener<MG_CL_RLT_LOGIN>(GameManager_Event.LoginServer2Client_RltLogin, onEventCallBack_LoginServer2Client_RltLogin);

        base.End();
    }

    /// <summary>
    /// Same delayed re-enable as the registration form, with the button passed in so login and
    /// register can share it.
    /// </summary>
    IEnumerator EnableClickButton(Button kButton)
    {
        yield return new WaitForSeconds(3f);
        if (m_bDestory)
        {
            yield break;
        }
        kButton.interactable = true;
    }

    private void onClickLogin()
    {
        // Disabled before validation, so even a rejected attempt locks the button for three
        // seconds.
        m_kButtonLogin.interactable = false;
        App.Instance.StartCoroutine(EnableClickButton(m_kButtonLogin));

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

        if (!StringHelper.CheckPasswordSize(this.m_kInputPassword.text))
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.PasswordLengthError);
            return;
        }

        if (!StringHelper.CheckPasswordFormat(this.m_kInputPassword.text))
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.PasswordFormatError);
            return;
        }

        // Reached only after all six checks pass.
        new Client2LoginServer_ReqLogin_Sender()
        {
            m_kMessage =
            {
                UserName = this.m_kInputUserName.text,
                Password = this.m_kInputPassword.text,
                AccountType = ACCOUNT_TYPE.AtUsername
            }
        }.Send(NetHelper.GetLoginServerSession);
    }

    private void onClickRegister()
    {
        // Locks the register button for three seconds, then opens the registration form.
        m_kButtonRegister.interactable = false;
        App.Instance.StartCoroutine(EnableClickButton(m_kButtonRegister));
        UIManager.Instance.CreateUI<UILoginRegisterUserName>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// Saves whatever the input fields hold at this moment, including text copied in by the
    /// registration form, then starts the save.
    /// </summary>
    private void SaveAccountInfoToLocal()
    {
        //记住密码
        LocalSave.Instance.m_kSaveData.m_kUser.m_UserName = m_kInputUserName.text;
        LocalSave.Instance.m_kSaveData.m_kUser.m_Password = m_kInputPassword.text;
        LocalSave.Instance.DoThreadSave();
    }
}
