/*
 * Shows a guide panel with an exit button and a toggle that starts checked. When the panel ends
 * with the toggle still checked, it tells the game server the guide is complete, then unhooks the
 * button and closes.
 */
using AutoGen;
using UnityEngine;
using UnityEngine.UI;

public class UIGuide_CombineSkill : UIBase
{
    private GameObject m_kButtonExit;
    private Toggle m_kToggle;

    #region 基类
    public override void Start(params object[] p)
    {
        base.Start(p);


        m_kButtonExit = m_kRcScript.Get("Button_Exit");
        m_kButtonExit.GetComponent<Button>().onClick.AddListener(onClickButtonExit);

        m_kToggle = m_kRcScript.Get("Toggle").GetComponent<Toggle>();
        m_kToggle.isOn = true;
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // If the toggle was unchecked, the panel closes without sending the completion request.
        if(m_kToggle.isOn)
        {
            Client2GameServer_ReqCompleteGuide_Sender kSender = new Client2GameServer_ReqCompleteGuide_Sender();
            kSender.Send(NetHelper.GetGameServerSession());
        }
        m_kButtonExit.GetComponent<Button>().onClick.RemoveListener(onClickButtonExit);
        base.End();
    }
    #endregion

    #region 消息回调

    //关闭UI按钮
    private void onClickButtonExit()
    {
        End();
    }
    #endregion
}
