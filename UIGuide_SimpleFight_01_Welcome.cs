/*
 * Walks the player through three prompts tracked by _state. State 0 points at the shop button, and
 * states 1 and 2 point at the first and second shop entries. Each drag release advances the state;
 * in states 1 and 2 it also performs the shop action on that entry. Update hides UIAuraField
 * controls every frame and reapplies the prompt. After state passes 2, the next PaySkill event
 * ends this guide and opens UIGuide_SimpleFight_02_LineUpSkill.
 */
using Common;
using UnityEngine;

public class UIGuide_SimpleFight_01_Welcome : UIGuide_FightCommon
{
    UIAuraField m_kUIAuraField;
    /// <summary>
    /// Runs from 0 to 3; state 3 means both shop actions are done and the guide is waiting for a
    /// PaySkill event.
    /// </summary>
    int _state = 0;

    protected override void Init()
    {
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        m_kUIAuraField.m_kUIObject.SetActive(true);
        m_kUIAuraField.SwitchMainPanel(false);

        /////////////置灰相关按键/////////////
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUIAuraField.RC.Get("Button_PanelShop").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Refresh").SetActive(false);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
        m_kUIAuraField.m_kUISub_Fight_Top.RC.Get("Image_Info").SetActive(false);
        // The guide's own UI stays hidden until dialogue 210105 ends, so the prompt does not show
        // under the dialogue.
        m_kUIObject.SetActive(false);
        m_kUIAuraField.m_kUISub_Fight_Top.RC.Get("Image_Info").SetActive(true);


        UIDialogue kUiDialogue = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 210105, DIALOGUE_TYPE.Guide, "Guide_bg_zhezhao_jingmai");
        kUiDialogue.Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
            m_kUIAuraField.RC.Get("Button_PanelShop").SetActive(true);
        };
        // Removed in End, so it fires only while this guide is alive.
        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }

    void SetState()
    {
        // State 3 matches no case, so the last prompt stays as it was set.
        switch (_state)
        {
            case 0:
                InitGuideInfo("点击打开卷轴");
                SetHandPos(m_kUIAuraField.m_kButton_PanelShop.transform.position);
                break;
            case 1:
                InitGuideInfo("点击兑换武学");
                SetHandPos(m_kUIAuraField.m_kShopKongFuList[0].GetPostion(), true);
                break;
            case 2:
                InitGuideInfo("点击兑换武学");
                SetHandPos(m_kUIAuraField.m_kShopKongFuList[1].GetPostion(), true);
                break;
        }
    }


    public override void Update(float dt)
    {
        base.Update(dt);
        // Calling SetState every frame keeps the hand on the target even if the target moves.
        SetState();

        /////////////置灰相关按键/////////////
        m_kUIAuraField.SwitchMainPanel(false);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Refresh").SetActive(false);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
        if (_state > 0)
        {
            m_kUIAuraField.SwitchMainPanel(true);
        }
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }

    //开始边缘光动画
    private void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        // PaySkill events that arrive before both shop actions are ignored.
        if (this._state > 2)
        {
            this.End();
            UIManager.Instance.CreateUI<UIGuide_SimpleFight_02_LineUpSkill>(UI_LAYOUT.Top);
        }
    }

    protected override void onDragUp(Vector2 pos)
    {
        switch (_state)
        {
            case 0:
                _state++;
                SetState();
                break;
            case 1:
                m_kUIAuraField.m_kShopKongFuList[0].onClickButtonDoShop(0);
                _state++;
                SetState();
                break;
            case 2:
                m_kUIAuraField.m_kShopKongFuList[1].onClickButtonDoShop(1);
                _state++;
                // Unlike the other cases, this one does not call SetState; state 3 has no prompt.
                break;
        }
    }
}
