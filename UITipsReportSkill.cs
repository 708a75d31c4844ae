/*
 * Tooltip for a skill in a fight report. Start places it beside the anchor in p[1], under the root
 * in p[0]. It fills in the name, quality colour, description and sect and way icons from the skill
 * config for p[2]. The next touch-down anywhere closes it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsReportSkill : UIBase
{
    private GameObject m_kPar;

    private GameObject m_kRoot;

    private int m_iConfigId;

    private int m_iStarLevel;

    private bool m_bIsLeft;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = null;
        base.Start(p);
        m_kRoot = (GameObject)p[0];
        m_kPar = (GameObject)p[1];
        m_iConfigId = (int)p[2];
        m_iStarLevel = (int)p[3];
        m_bIsLeft = (bool)p[4];
        Common.EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        m_kUIObject.transform.SetParent(m_kRoot.transform, worldPositionStays: false);
        RectTransform component = m_kUIObject.GetComponent<RectTransform>();
        // The offset is 110 units to the right for a left-side anchor, otherwise to the left.
        Vector3 vector = ((!m_bIsLeft) ? new Vector3(-110f, 0f, 0f) : new Vector3(110f, 0f, 0f));
        Vector3 vector2 = m_kPar.transform.position + vector;
        // Sets only a lower bound of 125 on the height; there is no upper clamp.
        if (vector2.y < 125f)
        {
            vector2.y = 125f;
        }
        m_kUIObject.transform.position = vector2;
        Config_Skill_Object config_Skill_Object = Config_Skill.Instance.Get(m_iConfigId);
        m_kRcScript.Get("Text_SkillName").GetComponent<Text>().text = config_Skill_Object.kName;
        // The name colour comes from the skill's quality.
        m_kRcScript.Get("Text_SkillName").GetComponent<Text>().color = UILib.GetCorlorById(config_Skill_Object.iQuality);
        m_kRcScript.Get("Text_SkillDis").GetComponent<Text>().text = config_Skill_Object.kDescribe;
        // The skill's iSect and iWay select the sect and way configs whose icons are shown.
        Config_Sects_Object config_Sects_Object = Config_Sects.Instance.Get(config_Skill_Object.iSect);
        m_kRcScript.Get("Image_SectIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(config_Sects_Object.kFateIcon, "DynUI_Utility");
        Config_Ways_Object config_Ways_Object = Config_Ways.Instance.Get(config_Skill_Object.iWay);
        m_kRcScript.Get("Image_WayIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(config_Ways_Object.kFateIcon, "DynUI_Utility");
    }

    public override void Update(float dt)
    {
    }

    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        // Any touch-down closes it, including one on the tip itself.
        End();
    }

    public override void End()
    {
        // Removes the listener added in Start, so an ended tip no longer receives touches.
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        base.End();
    }
}
