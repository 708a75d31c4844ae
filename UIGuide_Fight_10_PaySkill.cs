/*
 * Two-state shop guide. In state 0 the hand points at the shop button with the main panel off. A
 * drag-up switches the panel on, moves to state 1 and points at shop entry m_iShopIndex. In state
 * 1 a drag-up buys that entry. Leaving this guide depends on the PaySkill event, not on the click:
 * only that event ends it and opens UIGuide_Fight_11_PaySkill. Update keeps the main panel in line
 * with the state every frame.
 */
using DG.Tweening;
using UnityEngine;
using Common;

public class UIGuide_Fight_10_PaySkill : UIGuide_FightCommon
{
    /// <summary>
    /// Never assigned, so it stays 0 and the first shop entry is used.
    /// </summary>
    private int m_iShopIndex;
    private UIAuraField m_kUIAuraField;
    /// <summary>
    /// 0 means the shop is not yet opened and 1 means the shop is open.
    /// </summary>
    private int _state = 0;
    protected override void Init()
    {
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }

        // Places the hand for state 0 before the main panel is switched off and dialogue 200111
        // plays.
        SetState();
        m_kUIAuraField.SwitchMainPanel(false);
        m_kUIObject.SetActive(false);
        
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, new object[]
        {
            200111,
            DIALOGUE_TYPE.Guide,
            "",
        }).Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
        
        Common.EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }

    void SetState()
    {
        switch (_state)
        {
            case 0: //冥想状态
                InitGuideInfo("点击打开卷轴", null);
                SetHandPos(m_kUIAuraField.m_kButton_PanelShop.transform.position, false);
                break;
            case 1://冥想结束
                InitGuideInfo("点击兑换武学", null);
                SetHandPos((Vector3)m_kUIAuraField.m_kShopKongFuList[m_iShopIndex].GetPostion(),true);
                break;
        }
    }
    public override void Update(float dt)
    {
        base.Update(dt);
        {
            // Forces the panel state every frame: off while in state 0, on while in state 1.
            if (_state == 0)
            {
                 m_kUIAuraField.SwitchMainPanel(false); //退出打坐进度判断
            }
            else if (_state == 1)
            {
                m_kUIAuraField.SwitchMainPanel(true); //退出打坐进度判断
            }

            m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
            m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        }
    }

    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }
    
    private void onEventCallback_PayCard(long iRoleLogicId,long eventCardLogicID,int eventCardConfigID,int eventCardStarLevel,bool eventbUseCompose)
    {
        // The event's arguments are ignored, so any PaySkill event moves the guide on, whichever
        // role paid.
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_11_PaySkill>(UI_LAYOUT.Top);
    }

    protected override void onDragUp(Vector2 pos)
    {
        switch (_state)
        {
            case 0://冥想状态
                m_kUIAuraField.SwitchMainPanel(true);
                // The state is changed before SetState, so the hand moves to the shop entry at
                // once.
                _state = 1;
                SetState();
                break;
            case 1://冥想结束
                // Only triggers the purchase. The state does not change here and waits for the
                // PaySkill event.
                m_kUIAuraField.m_kShopKongFuList[m_iShopIndex].onClickButtonDoShop(m_iShopIndex);
                break;
        }
    }
}
