/*
 * Tooltip that lists a fight record's text lines for a skill or a fate entry. Start takes the
 * root, record, side, anchor, type and fate record from p. It places the tip beside the anchor,
 * picks the record list that matches the type and renders it. A touch-down listener closes the tip
 * when a touch lands outside it, and End removes that listener.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsReportKongFuDetail : UIBase
{
    private GameObject m_kRoot;

    private GameObject m_kPar;

    private FightRecordSkillItem kRecordSkillItem;

    private bool m_bIsLeft;

    private int m_kType;

    private FightRecordFateItem m_kRecordFateItem;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";
        base.Start(p);
        m_kRoot = (GameObject)p[0];
        kRecordSkillItem = (FightRecordSkillItem)p[1];
        m_bIsLeft = (bool)p[2];
        m_kPar = (GameObject)p[3];
        m_kType = (int)p[4];
        m_kRecordFateItem = (FightRecordFateItem)p[5];
        Common.EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        m_kUIObject.transform.SetParent(m_kRoot.transform, worldPositionStays: false);
        RectTransform component = m_kUIObject.GetComponent<RectTransform>();
        // Opens 335 units to the right when the anchor is on the left side, otherwise to the left.
        Vector3 vector = ((!m_bIsLeft) ? new Vector3(-335f, 0f, 0f) : new Vector3(335f, 0f, 0f));
        Vector3 vector2 = m_kPar.transform.position + vector;
        // Keeps the tip's world height between 180 and 400.
        if (vector2.y < 180f)
        {
            vector2.y = 180f;
        }
        else if (vector2.y > 400f)
        {
            vector2.y = 400f;
        }
        m_kUIObject.transform.position = vector2;
        List<string> list = null;
        // Types 0 to 3 pick the damage, taken, recovery and effect lists; 5 uses the fate record;
        // any other value uses the skill's total list.
        switch (m_kType)
        {
            case 0:
                list = kRecordSkillItem.m_kDamage_RecordList;
                break;
            case 1:
                list = kRecordSkillItem.m_kBear_RecordList;
                break;
            case 2:
                list = kRecordSkillItem.m_kRecover_RecordList;
                break;
            case 3:
                list = kRecordSkillItem.m_kEffect_RecordList;
                break;
            case 5:
                // Null when no fate record was passed.
                list = m_kRecordFateItem?.m_kTotal_RecordList;
                break;
            default:
                list = kRecordSkillItem.m_kTotal_RecordList;
                break;
        }
        showActionData(list);
    }

    private void showActionData(List<string> kStringList)
    {
        string text = "";
        for (int i = 0; i < kStringList.Count; i++)
        {
            string text2 = kStringList[i];
            if (text2[0] != '\u7b2c' || (i != kStringList.Count - 1 && kStringList[i + 1][0] != '\u7b2c'))
            {
                text = text + UILib.AutoLineFeed(text2, 30) + "\n";
            }
        }
        m_kRcScript.Get("Text_Content").GetComponent<Text>().text = text;
        // Scrolls the content to the top.
        m_kUIObject.GetComponent<ScrollRect>().normalizedPosition = new Vector2(0f, 1f);
    }

    public override void Update(float dt)
    {
    }

    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        // A touch that hits this tip keeps it open.
        if (clickui.Contains("UITipsReportKongFuDetail"))
        {
            return;
        }
        End();
    }

    public override void End()
    {
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        base.End();
    }
}
