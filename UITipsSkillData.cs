/*
 * Shows the raw attribute numbers for one skill at a given star, stage and level, with no element
 * multiplier. Start reads its arguments, looks up the attribute row for the star, fills six texts
 * through GetValue and listens for touch-down. Any touch-down closes the tip through End, which
 * removes that listener.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsSkillData : UIBase
{
    private GameObject m_kPar;

    private int m_iConfigId;
    private int m_iStarLevel;
    private int m_iSkillStage;
    private int m_iSkillLevel;

    /// <summary>
    /// Takes the same arguments UITipsSkill passes: the parent, then config id, star level, stage
    /// and level as boxed ints. Star level must be at least 1 because it indexes iStarAttribute as
    /// star minus one.
    /// </summary>
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = AudioDefine.Yinxiao_ui04;
        m_kCloseAudioName = AudioDefine.Yinxiao_ui04_1;
        base.Start(p);
        m_kPar = (GameObject)p[0];
        m_iConfigId = (int)p[1];
        m_iStarLevel = (int)p[2];
        m_iSkillStage = (int)p[3];
        m_iSkillLevel = (int)p[4];

        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        var skillId = Config_Skill.Instance.Get(m_iConfigId).iStarAttribute[m_iStarLevel-1];
        Config_SkillAttribute_Object config = Config_SkillAttribute.Instance.Get(skillId);
        float value = GetValue(config.iInternalAttack, config.iStageInternalAttack, config.iLevelInternalAttack);
        // Plain ToString keeps any fraction, so 12.5 prints as 12.5 instead of being rounded as on
        // the main card.
        m_kRcScript.Get("Text_NeiPu").GetComponent<Text>().text = value.ToString();
        // Only the two attack rows hide at zero; the defense, speed and HP rows always show.
        m_kRcScript.Get("Text_NeiPu").transform.parent.gameObject.SetActive(value > 0);

        value = GetValue(config.iExternalAttack, config.iStageExternalAttack, config.iLevelExternalAttack);
        m_kRcScript.Get("Text_ZhaoPu").GetComponent<Text>().text = value.ToString();
        m_kRcScript.Get("Text_ZhaoPu").transform.parent.gameObject.SetActive(value > 0);

        value = GetValue(config.iExternalDefense, config.iStageExternalDefense, config.iLevelExternalDefense);
        m_kRcScript.Get("Text_ZhaoFang").GetComponent<Text>().text = value.ToString();

        value = GetValue(config.iInternalDefense, config.iStageInternalDefense, config.iLevelInternalDefense);
        m_kRcScript.Get("Text_NeiFang").GetComponent<Text>().text = value.ToString();

        value = GetValue(config.iReleaseSpeed, config.iStageReleaseSpeed, config.iLevelReleaseSpeed);
        m_kRcScript.Get("Text_SuDu").GetComponent<Text>().text = value.ToString();

        value = GetValue(config.iMaxHP, config.iStageMaxHP, config.iLevelMaxHP);
        m_kRcScript.Get("Text_QiLiang").GetComponent<Text>().text = value.ToString();
    }

    /// <summary>
    /// Same growth rule as on the main card: base 50, stage 1 with increment 4 and level 10 with
    /// increment 0.5 give 59, and a base at or below zero gives 0.
    /// </summary>
    float GetValue(float ibase, float istageIncre, float levelIncre)
    {
        if (ibase <= 0)
        {
            return 0;
        }

        var stage = m_iSkillStage;
        var level = m_iSkillLevel;
        return ibase + stage * istageIncre + level * levelIncre;
    }

    public override void Update(float dt)
    {
    }

    /// <summary>
    /// The hit list is ignored, so a press anywhere, including on this tip, closes it.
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
