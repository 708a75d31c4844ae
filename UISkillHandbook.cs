/*
 * Start wires the return button and the tab buttons Button_Type0 to Button_Type3, then shows tab
 * 0. SelectType marks the chosen tab and ends the previous icons. It then builds one
 * UISubSkillIcon per matching handbook entry at that entry's map position and shows the first
 * skill built. End unhooks the tabs and ends the icons in the same way.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Skill map handbook: every skill of Config_HeroHandBook at its place on the map, filtered by
/// the passive-skill type tabs (0 for all); a click on a skill shows its name and description.
/// </summary>
public class UISkillHandbook : UIBase
{
    const int TYPE_COUNT = 3;

    GameObject m_kPanel_Map;
    Text m_kText_SkillName;
    Text m_kText_SkillDescribe;
    Button m_kButton_Return;
    List<Button> m_kTypeButtonList = new List<Button>();
    List<UISubSkillIcon> m_kSkillIconList = new List<UISubSkillIcon>();
    int m_iSelectedType;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kPanel_Map = m_kRcScript.Get("Panel_Map");
        m_kText_SkillName = m_kRcScript.Get("Text_SkillName").GetComponent<Text>();
        m_kText_SkillDescribe = m_kRcScript.Get("Text_SkillDescribe").GetComponent<Text>();
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);
        // The bound uses <=, so there are TYPE_COUNT + 1 tabs, 0 to 3, with tab 0 showing every
        // type.
        for (int i = 0; i <= TYPE_COUNT; i++)
        {
            // Each tab lambda captures its own copy of the index.
            int iType = i;
            Button kButton = m_kRcScript.Get("Button_Type" + i).GetComponent<Button>();
            kButton.onClick.AddListener(() => { SelectType(iType); });
            m_kTypeButtonList.Add(kButton);
        }
        SelectType(0);
    }

    void SelectType(int iType)
    {
        m_iSelectedType = iType;
        for (int i = 0; i < m_kTypeButtonList.Count; i++)
        {
            // The first child of each tab button is treated as its selected mark, shown only on
            // the chosen tab.
            m_kTypeButtonList[i].transform.GetChild(0).gameObject.SetActive(i == iType);
        }

        // Icons are rebuilt on every tab change rather than hidden.
        ClearSkillIcons();
        Config_Skill_Object kFirst = null;
        foreach (var kPair in Config_HeroHandBook.Instance.m_kAllObject)
        {
            Config_HeroHandBook_Object kEntry = kPair.Value;
            if (iType != 0 && kEntry.iSkillType != iType)
            {
                continue;
            }
            Config_Skill_Object kSkill = Config_Skill.Instance.Get(kEntry.iSkillId);
            // An entry whose skill is missing from Config_Skill is logged and gets no icon.
            if (kSkill == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失 Config_Skill:{0}", kEntry.iSkillId));
                continue;
            }
            UISubSkillIcon kIcon = new UISubSkillIcon();
            kIcon.Creator("UISubSkillIcon");
            kIcon.Start(m_kPanel_Map, kSkill);
            // The first two values of kPosition are used as the icon's x and y.
            kIcon.UpdateTransfromPos(new Vector2(kEntry.kPosition[0], kEntry.kPosition[1]));
            Button kButton = kIcon.GetObject().GetComponent<Button>();
            // Old listeners are cleared before adding the click handler for this skill.
            kButton.onClick.RemoveAllListeners();
            kButton.onClick.AddListener(() => { ShowSkill(kSkill); });
            m_kSkillIconList.Add(kIcon);
            if (kFirst == null)
            {
                kFirst = kSkill;
            }
        }
        // kFirst is the first skill in dictionary order that got an icon; when none matches, it is
        // null and both texts are blanked.
        ShowSkill(kFirst);
    }

    void ShowSkill(Config_Skill_Object kSkill)
    {
        m_kText_SkillName.text = kSkill == null ? "" : kSkill.kName;
        // The description and the key description are shown on separate lines.
        m_kText_SkillDescribe.text = kSkill == null ? "" : kSkill.kDescribe + "\n" + kSkill.kKeyDescribe;
    }

    void ClearSkillIcons()
    {
        foreach (var kIcon in m_kSkillIconList)
        {
            // The icon's click listener is removed before the icon is ended.
            kIcon.GetObject().GetComponent<Button>().onClick.RemoveAllListeners();
            kIcon.End();
        }
        m_kSkillIconList.Clear();
    }

    void onClickButton_Return()
    {
        End();
    }

    public override void End()
    {
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        foreach (var kButton in m_kTypeButtonList)
        {
            kButton.onClick.RemoveAllListeners();
        }
        m_kTypeButtonList.Clear();
        ClearSkillIcons();
        base.End();
    }
}
