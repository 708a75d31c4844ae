/*
 * Shows a panel with an exit button and a toggle that starts off. Exit calls End. If the toggle is
 * on at that moment, End sends a guide-completion request with its message left as constructed,
 * then removes the listener.
 */
using AutoGen;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIGuide_SectReal : UIBase
{
    GameObject m_kButtonExit;

    Toggle m_kToggle;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kButtonExit = m_kRcScript.Get("Button_Exit");
        m_kButtonExit.GetComponent<Button>().onClick.AddListener(onClickButtonExit);

        m_kToggle = m_kRcScript.Get("Toggle").GetComponent<Toggle>();
        m_kToggle.isOn = false;
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // 服务器保存
        if (m_kToggle.isOn == true)
        {
            new Client2GameServer_ReqCompleteGuide_Sender().Send(NetHelper.GetGameServerSession());
        }

        m_kButtonExit.GetComponent<Button>().onClick.RemoveListener(onClickButtonExit);
        base.End();
    }

    void onClickButtonExit()
    {
        this.End();
    }
}
