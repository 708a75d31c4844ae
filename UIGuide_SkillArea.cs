/*
 * Tutorial panel with an exit button and a toggle that starts cleared. Clicking exit calls End. In
 * End, the panel sends a complete-guide request to the game server only when the toggle is on,
 * then removes the exit listener and finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;
using AutoGen;

//技能栏W位置引导
public class UIGuide_SkillArea : UIBase
{
    private GameObject m_kButtonExit;
    private Toggle m_kToggle;
    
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
        if (m_kToggle.isOn)
        {
            // A new sender object is created for each request and sent over the current
            // game-server session.
            new Client2GameServer_ReqCompleteGuide_Sender().Send(NetHelper.GetGameServerSession());
        }

        m_kButtonExit.GetComponent<Button>().onClick.RemoveListener(onClickButtonExit);

        base.End();
    }

    private void onClickButtonExit()
    {
        End();
    }
}
