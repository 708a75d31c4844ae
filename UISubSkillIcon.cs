using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One skill of the handbook's link panels: its icon, quality frame and name.
/// </summary>
public class UISubSkillIcon : UISubBase
{
    public Config_Skill_Object m_kSkillObject;

    /// <summary> p[0]: parent GameObject, p[1]: the skill's Config_Skill_Object. </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        GameObject kPar = (GameObject)p[0];
        m_kSkillObject = (Config_Skill_Object)p[1];
        m_kUIObject.transform.SetParent(kPar.transform, false);

        m_kRcScript.Get("Image_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kSkillObject.kSmallModel + "_Level1", "DynUI_Utility");
        m_kRcScript.Get("Image_Quality").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(string.Format("pic_Quality{0}", m_kSkillObject.iQuality), "DynUI_Utility");
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kSkillObject.kName;
    }
}
