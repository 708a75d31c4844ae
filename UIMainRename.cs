/*
 * Runs a rename panel. The Enter button checks the typed name locally and then sends a rename
 * request to the game server. The panel closes only when the ChangeRoleName event fires, so a
 * failed check or a request with no reply leaves it open. End unhooks both the button listener and
 * the event listener that Start added.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;
using Vector3 = UnityEngine.Vector3;
using AutoGen;

public class UiMainRename : UIBase
{
    private GameObject m_kButtonEnter;
    private InputField m_kInputField;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kButtonEnter = m_kRcScript.Get("Button_Enter");
        m_kButtonEnter.GetComponent<Button>().onClick.AddListener(onClickEnter);

        m_kInputField = m_kRcScript.Get("InputField").transform.GetComponent<InputField>();

        EventLib.AddListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);

        // Starts with an empty field so every opening of the panel begins blank.
        m_kInputField.text = "";
    }

    private void onClickEnter()
    {
        // Each check below shows a tip and returns early, so nothing is sent unless the name
        // passes both.
        var strName = m_kInputField.text;
        // The bounds 4 and 12 are passed to UserHelper.CheckIsNameType, which decides how
        // characters are counted against them.
        if (!UserHelper.CheckIsNameType(strName, 4, 12))
        {
            LogTipsManager.Instance.AddTipsContent($"只能由4-12个字母、数字或中文字符(一个中文长度为2)组成");
            return;
        }

        if (MaskedWordHelper.IsMaskedWord(strName))
        {
            LogTipsManager.Instance.AddTipsContent("玩家名称非法");
            return;
        }

        // No close happens here; the panel stays open until the server answer raises
        // ChangeRoleName.
        new Client2GameServer_ReqChangeRoleName_Sender() { m_kMessage = { RoleName = strName, IsFree = true } }.Send(NetHelper.GetGameServerSession);
    }

    private void onEventCallBack_ChangeRoleName(string obj)
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kButtonEnter.GetComponent<Button>().onClick.RemoveListener(onClickEnter);
        EventLib.RemoveListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        base.End();
    }
}
