/*
 * Shows a skill's key description as a title and a star-dependent detailed description built by
 * UILib.SkillDetailDescibe, attached under the parent passed in p[0]. It closes on any touch-down,
 * and End removes the only listener Start added.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsSkillDis : UIBase
{
    private GameObject m_kPar;

    private int m_iConfigId;
    private int m_iStarLevel;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = AudioDefine.Yinxiao_ui04;
        m_kCloseAudioName = AudioDefine.Yinxiao_ui04_1;
        base.Start(p);
        m_kPar = (GameObject)p[0];
        m_iConfigId = (int)p[1];
        m_iStarLevel = (int)p[2];

        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        var skillConfig = Config_Skill.Instance.Get(m_iConfigId);
        m_kRcScript.Get("Text_Title").GetComponent<Text>().text = skillConfig.kKeyDescribe.ToString();
        m_kRcScript.Get("Text_Describe").GetComponent<Text>().text = UILib.SkillDetailDescibe(skillConfig,m_iStarLevel);
    }

    public override void Update(float dt)
    {
    }

    /// <summary>
    /// The hit list is not inspected; every press closes the tip.
    /// </summary>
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
