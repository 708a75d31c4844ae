/*
 * A closable panel with an exit button and a toggle that starts on. On End, if the toggle is still
 * on, it sends a complete-guide request, then unhooks the exit button. The exit button just calls
 * End.
 */
using AutoGen;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UIGuide_LevelUp : UIBase
{
    GameObject m_kButtonExit;

    Toggle m_kToggle;
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButtonExit = m_kRcScript.Get("Button_Exit");
        m_kButtonExit.GetComponent<Button>().onClick.AddListener(onClickButtonExit);

        m_kToggle = m_kRcScript.Get("Toggle").GetComponent<Toggle>();
        // Starts on, so closing without touching the toggle still sends the request.
        m_kToggle.isOn = true;
    }
    public override void Update(float dt)
    {
        base.Update(dt);

    }
    public override void End()
    {
        if(m_kToggle.isOn)
        {
            // This request is sent with its message left at defaults, unlike the first-fight
            // guide, which sets GuideType.
            new Client2GameServer_ReqCompleteGuide_Sender().Send(NetHelper.GetGameServerSession());
        }
        
        m_kButtonExit.GetComponent<Button>().onClick.RemoveListener(onClickButtonExit);
        base.End();
    }

    void onClickButtonExit()
    {
        End();
        
    }

}
