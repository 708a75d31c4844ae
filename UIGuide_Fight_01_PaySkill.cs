/*
 * First fight tutorial step. It strips the aura field UI down and keeps itself hidden through two
 * chained dialogues. It then shows the shop button and guides two taps: opening the shop, then
 * buying the first listed skill. A PaySkill fight event ends this step, starts the select-skill
 * step and calls DisplayLineUpGuideEffect(0, 0, false) on the aura field.
 */
using Common;
using UnityEngine;

public class UIGuide_Fight_01_PaySkill : UIGuide_FightCommon
{
    private UIAuraField m_kUIAuraField;
    /// <summary>
    /// Guide stage: 0 points the hand at the shop button and 1 at the first shop entry. onDragUp
    /// advances it.
    /// </summary>
    private int _state = 0; // 0 点击购买按钮  1 点击购买武学按钮

    protected override void Init()
    {
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        
        m_kUIAuraField.m_kUIObject.SetActive(true);
        m_kUIAuraField.SwitchMainPanel(false);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUIAuraField.RC.Get("Button_PanelShop").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Refresh").SetActive(false);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
        m_kUIAuraField.m_kUISub_Fight_Top.RC.Get("Image_Info").SetActive(false);
        // The panel stays hidden until the second dialogue ends. That callback also reveals the
        // shop button hidden just above.
        m_kUIObject.SetActive(false);

        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200100, DIALOGUE_TYPE.Guide, new string[] { "", "", "Guide_pic_zhezhao_guize", "Guide_pic_zhezhao_guize1" })
         .Action_DialogueEnd = () =>
         {
             m_kUIAuraField.m_kUISub_Fight_Top.RC.Get("Image_Info").SetActive(true);
             UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200101, DIALOGUE_TYPE.Guide, "Guide_pic_zhezhao_hongyu")
              .Action_DialogueEnd = () =>
              {
                  m_kUIObject.SetActive(true);
                  m_kUIAuraField.RC.Get("Button_PanelShop").SetActive(true);
              };
         };

        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }
    
    private void SetState()
    {
        switch (_state)
        {
            case 0:
                InitGuideInfo("点击打开卷轴");
                SetHandPos(m_kUIAuraField.m_kButton_PanelShop.transform.position, false);
                break;
            case 1:
                InitGuideInfo("点击兑换武学");
                SetHandPos(m_kUIAuraField.m_kShopKongFuList[0].GetPostion());
                break;
        }
    }
    
    public override void Update(float dt)
    {
        base.Update(dt);
        // SetState runs every frame, so the hand is re-placed at its target's current position
        // each frame. The hiding calls also repeat each frame, and in stage 1 the main panel is
        // switched back on right after being switched off.
        SetState();
        m_kUIAuraField.SwitchMainPanel(false);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Refresh").SetActive(false);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
        if (_state == 1)
        {
            m_kUIAuraField.SwitchMainPanel(true);
        }
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }

    /// <summary>
    /// Ends this step, removing its listener, before creating the next step.
    /// </summary>
    private void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_02_SelectSkill>(UI_LAYOUT.Top);
        m_kUIAuraField.DisplayLineUpGuideEffect(0, 0, false);
    }

    
    protected override void onDragUp(Vector2 pos)
    {
        switch (_state)
        {
            case 0:
                // A release in stage 0 advances to stage 1. A release in stage 1 calls the first
                // shop entry's buy handler. Any other stage is ignored.
                _state++;
                SetState();
                break;
            case 1:
                m_kUIAuraField.m_kShopKongFuList[0].onClickButtonDoShop();
                break;
            default:
                break;
        }
    }
    
}
