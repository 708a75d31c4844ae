/*
 * Shows a small tip with the selected fight role's maximum line-up count. Start reads the parent
 * and a boxed long player id from its arguments, looks up that role through FightManager and fills
 * the text. Any touch-down closes the tip, and End removes that listener.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;
using UnityEngine.UI;

public class UITipsWU : UIBase
{
    private GameObject m_kPar;

    private FightRoleItem m_kRoleItem;
    private long m_kSelectedPlayerId;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = AudioDefine.Yinxiao_ui04;
        m_kCloseAudioName = AudioDefine.Yinxiao_ui04_1;
        base.Start(p);
        m_kPar = (GameObject)p[0];
        m_kSelectedPlayerId = (long) p[1];

        m_kRoleItem = FightManager.Instance.GetFightRoleItem(m_kSelectedPlayerId);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        m_kRcScript.Get("Text_SkillNum").GetComponent<Text>().text = m_kRoleItem.m_iMaxLineUpCount.ToString();
    }


    public override void Update(float dt)
    {
    }

    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        End();
    }

    public override void End()
    {
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        base.End();
    }
}
