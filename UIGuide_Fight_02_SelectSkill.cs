/*
 * Second tutorial step. It points the hand at the first skill in the aura field and, after a
 * dialogue, waits for a release on it. The release is forwarded to that skill's drag-up handler
 * and swaps the guide to a tap-anywhere picture, with the hand moved off-screen. A SelectSkill
 * event sets m_bOpen after a delay, and the next touch release then ends this step and opens the
 * line-up step.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using UnityEngine;

public class UIGuide_Fight_02_SelectSkill : UIGuide_FightCommon
{
    private string m_kDesText = "点我查看介绍";
    private string m_kDesImage;
    private UIAuraField m_kUIAuraField;
    /// <summary>
    /// Set through InvokeDelay after a SelectSkill event. Only while it is set does a touch release
    /// end this step, and it is cleared first.
    /// </summary>
    private bool m_bOpen;

    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Refresh").SetActive(false);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic.First().Value.GetPostion());
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200102, DIALOGUE_TYPE.Guide, "")
            .Action_DialogueEnd = () =>
            {
                m_kUIObject.SetActive(true);
            };

        EventLib.AddListener<UISubAuraKongFu>(FightEvent.SelectSkill, onEventCallback_SelectCard);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Up, onEventCallback_TouchInput_Up);
    }
    public override void Update(float dt)
    {
        base.Update(dt);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Garbage").SetActive(false);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener<UISubAuraKongFu>(FightEvent.SelectSkill, onEventCallback_SelectCard);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Up, onEventCallback_TouchInput_Up);
    }

    private void onEventCallback_TouchInput_Up(List<string> clickui)
    {
        if (m_bOpen)
        {
            m_bOpen = false;
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_03_LineUpSkill>(UI_LAYOUT.Top);
        }
    }

    private void onEventCallback_SelectCard(UISubAuraKongFu sourceUI)
    {
        UtilsLib.InvokeDelay(() =>
        {
            m_bOpen = true;
        });

    }

    protected override void onDragUp(Vector2 pos)
    {
        m_kUIAuraField.m_kAuraKongFuDic.First().Value.onDragUpCallback(pos);
        InitGuideInfo("点击任意位置继续", "Guide_pic_zhezhao_wuxuexiangqing");
        // Coordinates far outside the screen keep the gesture object active but out of view.
        SetHandPos(new Vector3(9999999f, 9999999f));
    }
    
}
