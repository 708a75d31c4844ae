/*
 * Guides the player to buy exp for the selected role until it levels up, then points at the
 * next-quality odds button before handing over to the skill-swap guide. In step 0 a drag release
 * clicks the exp button. An EnhanceExp event for the selected role updates the prompt. When that
 * event reports a level-up, it also opens a dialogue, moves to step 1 and points at the
 * next-quality button. In step 1 a release opens the odds view and moves on at once; otherwise the
 * dialogue's end callback moves on.
 */
using Common;
using UnityEngine;

public class UIGuide_Fight_16_LevelUp : UIGuide_FightCommon
{
    /// <summary>
    /// 0 while buying exp, 1 after the level-up.
    /// </summary>
    int m_iStep = 0;
    UIAuraField m_kUIAuraField;
    protected override void Init()
    {
        InitGuideInfo("点击兑换经脉经验，每次花费5红玉");

        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            Common.LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        SetHandPos(m_kUIAuraField.m_kButtonExp.transform.position);
        m_kUIObject.SetActive(false);
        var ui = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200117, DIALOGUE_TYPE.Guide, "");
        ui.Action_DialogueEnd = () =>
        {
            // The exp button is shown again here, since the purchase guide's Update hides it every
            // frame.
            m_kUIAuraField.RC.Get("Button_Exp").SetActive(true);
            m_kUIObject.SetActive(true);
        };

        Common.EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        Common.EventLib.AddListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
    }
    public override void Update(float dt)
    {
        base.Update(dt);

        if (m_kUIAuraField.m_bDestory)
            return;

        // The main panel is forced open only after the level-up; the five-element button is hidden
        // in both steps.
        if (m_iStep == 1)
        {
            m_kUIAuraField.SwitchMainPanel(true);
        }

        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.DisplayLineUpGuideEffect(0, 0, false);
    }
    
    public override void End()
    {
        base.End();

        Common.EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        Common.EventLib.RemoveListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
    }

    void onEventCallback_EnhanceExp(long iRoleLogicId, int iCost, int m_iCurrentExp, int m_iCurrentLevel, bool bLevelUp)
    {
        // Exp bought for any role other than the selected one is ignored.
        if (UIFight.m_iSelectedRolelogicID != iRoleLogicId)
            return;

        InitGuideInfo("继续点击兑换");

        // Every purchase refreshes the prompt, but only a purchase that levels up moves the guide
        // forward.
        if (bLevelUp)
        {
            m_kUIObject.SetActive(false);
            var ui = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200118, DIALOGUE_TYPE.Guide, "Guide_pic_zhezhao_gailv");
            ui.Action_DialogueEnd = () =>
            {
                End();
                UIManager.Instance.CreateUI<UIGuide_Fight_17_ChangeSkill>(UI_LAYOUT.Top);
            };

            m_iStep++;

            // The hand sits 50 units left of and 70 units below the button position.
            SetHandPos(m_kUIAuraField.m_kButtonNextQuality.transform.position + new Vector3(-50, -70, 0), false);
            InitGuideInfo("点击查看下一等级概率");
        }


    }
    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
       
    }
    protected override void onDragUp(Vector2 pos)
    {
        // A release clicks the exp button in step 0 and the next-quality button in step 1.
        if (m_iStep == 0)
        {
            m_kUIAuraField.onClickButtonButtonExp();
        }
        else if (m_iStep == 1)
        {
            m_kUIAuraField.onClickButton_NextQuality();
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_17_ChangeSkill>(UI_LAYOUT.Top);
        }
    }

  
}
