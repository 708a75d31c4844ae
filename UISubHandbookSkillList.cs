using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the handbook's skill list, three skill slots wide; slots without a skill stay
/// hidden.
/// </summary>
public class UISubHandbookSkillList : UISubBase
{
    public const int SLOT_COUNT = 3;

    /// <summary> p[0]: the list's content GameObject. </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        GameObject kPar = (GameObject)p[0];
        m_kUIObject.transform.SetParent(kPar.transform, false);
        for (int i = 0; i < SLOT_COUNT; i++)
        {
            m_kRcScript.Get("Skill_" + i).SetActive(false);
        }
    }

    /// <summary> Shows kSkill in slot iIndex (0 to 2): icon, quality frame, name and story. </summary>
    public void AddSkillItem(int iIndex, Config_Skill_Object kSkill)
    {
        GameObject kSlot = m_kRcScript.Get("Skill_" + iIndex);
        kSlot.SetActive(true);
        ReferenceCollector rc = kSlot.GetComponent<ReferenceCollector>();
        rc.Get("Image_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSkill.kSmallModel + "_Level1", "DynUI_Utility");
        rc.Get("Image_Quality").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(string.Format("pic_Quality{0}", kSkill.iQuality), "DynUI_Utility");
        rc.Get("Image_SkillType").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("pic_skilltype_" + kSkill.kSkillType, "DynUI_Utility");
        rc.Get("Text_Name").GetComponent<Text>().text = kSkill.kName;
        rc.Get("Text_Describe").GetComponent<Text>().text = kSkill.kDescribe;
        rc.Get("Text_Story").GetComponent<Text>().text = kSkill.kBackstory;
    }
}
