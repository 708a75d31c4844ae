/*
 * Walks the player through a fixed run of skill purchases and shop refreshes on the UIAuraField
 * screen, with a hand marker on the current target. Init shows a guide dialogue first and shows
 * the guide overlay only when that dialogue ends. It then listens for the purchase and shop-update
 * events. Each of those events advances m_iStepIndex, and Next moves the marker to the new target.
 * A drag release on the overlay clicks that same target, and the seventeenth event ends this guide
 * and opens the exp level-up guide.
 */
using UnityEngine;

public class UIGuide_Fight_15_PayMoreSkill : UIGuide_FightCommon
{
    string m_kDesImage;
    
    UIAuraField m_kUIAuraField;
    /// <summary>
    /// Counts purchase and refresh events; taken modulo 6, values 0 to 4 pick a shop slot and 5
    /// picks the refresh button.
    /// </summary>
    int m_iStepIndex = 0;
    protected override void Init()
    {
        InitGuideInfo("点击兑换武学", m_kDesImage);
        
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            Common.LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        m_kUIAuraField.m_kUIObject.SetActive(true);
        SetHandPos(m_kUIAuraField.m_kShopKongFuList[m_iStepIndex].GetPostion());
        // The overlay stays hidden until the dialogue's end callback shows it, so the hand is not
        // shown over the dialogue.
        m_kUIObject.SetActive(false);
        var ui = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal,200116, DIALOGUE_TYPE.Guide, "");
        ui.Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };

        Common.EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        Common.EventLib.AddListener<long>(FightEvent.UpdateShop, onEventCallback_UpdateShop);
    }
   
    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        Common.EventLib.RemoveListener<long>(FightEvent.UpdateShop, onEventCallback_UpdateShop);

    }
    public override void Update(float dt)
    {
        base.Update(dt);

        // Once the aura screen is destroyed, its panels are no longer forced.
        if (m_kUIAuraField.m_bDestory)
            return;
        


        // Reapplied every frame, so the main panel stays open and the five-element and exp buttons
        // stay hidden for as long as this guide runs.
        m_kUIAuraField.SwitchMainPanel(true);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUIAuraField.DisplayLineUpGuideEffect(0, 0, false);
    }
    void onEventCallback_UpdateShop(long playerlogicId)
    {
        m_iStepIndex++;
        Next();
    }
    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        m_iStepIndex++;
        Next();
       
    }


    void Next()
    {
        // Tracing the modulo rule, events 5 and 11 land on refresh, so the run is five purchases,
        // a refresh, five purchases, a refresh and five purchases, which makes 17.
        if (m_iStepIndex == 17)
        {
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_16_LevelUp>(UI_LAYOUT.Top);
            return;
        }

        if ((m_iStepIndex) % 6 == 5)
        {
            SetHandPos(m_kUIAuraField.m_kButtonRefresh.transform.position, false);
            InitGuideInfo("点击刷新卷轴", m_kDesImage);
            return;
        }

        // Example: after 7 events, 7 % 6 = 1 points the hand at shop slot 1.
        SetHandPos(m_kUIAuraField.m_kShopKongFuList[(m_iStepIndex) % 6].GetPostion());
        InitGuideInfo("点击兑换武学", m_kDesImage);


    }
    protected override void onDragUp(Vector2 pos)
    {
        // Uses the same modulo choice as Next, so the release clicks exactly what the hand points
        // at.
        if ((m_iStepIndex) % 6 == 5)
        {
            m_kUIAuraField.onClickButton_UpdateShop();
            return;
        }
        m_kUIAuraField.m_kShopKongFuList[(m_iStepIndex) % 6].onClickButtonDoShop((m_iStepIndex) % 6);


    }

}
