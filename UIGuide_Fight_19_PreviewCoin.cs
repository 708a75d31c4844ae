/*
 * Points the player at the money tip button on the fight top bar, clicks it on a drag release, and
 * waits for any touch-down to open the five-element guide. Init shows a guide dialogue before
 * showing the overlay. Handlers for the ready, action, summary and finish fight states each call
 * ReqPause(false). End removes all five listeners.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIGuide_Fight_19_PreviewCoin : UIGuide_FightCommon
{
    /// <summary>
    /// Initial prompt text, passed to InitGuideInfo in Init.
    /// </summary>
    string m_kDesText = "点击查看红玉获得规则";
    string m_kDesImage;
   
    UIAuraField m_kUIAuraField;
    /// <summary>
    /// Set only by the release that opens the tip, so only a later touch-down advances the guide.
    /// </summary>
    bool m_bOpen = false;
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            Common.LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        SetHandPos(m_kUIAuraField.m_kUISub_Fight_Top.m_kButtonTipMoney.transform.position, false);
        m_kUIObject.SetActive(false);

        var ui = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200122, DIALOGUE_TYPE.Guide, "");
        ui.Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };

        Common.EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        Common.EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        Common.EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
        Common.EventLib.AddListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        Common.EventLib.AddListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);

    }
    public override void Update(float dt)
    {
        base.Update(dt);

        if (m_kUIAuraField.m_bDestory)
            return;
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
    }
    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        Common.EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        Common.EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
        Common.EventLib.RemoveListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        Common.EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);

    }

    /// <summary>
    /// Each of the four fight-state handlers does nothing but call ReqPause(false).
    /// </summary>
    void onEventCallback_ActionState()
    {
        ReqPause(false);
    }

    void onEventCallback_SumaryState()
    {
        ReqPause(false);
    }
    void onEventCallback_ReadlyState(int iRound)
    {
        ReqPause(false);
    }

    void onEventCallbackFightFinish(long iWinRoldLogicID)
    {
        ReqPause(false);
    }

    void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        if( m_bOpen)
        {
            // Cleared before the next guide is created, so a second touch cannot create it again.
            m_bOpen = false;
            UIManager.Instance.CreateUI<UIGuide_Fight_20_WuXing>(UI_LAYOUT.Top);
            End();
        }
        
    }

    protected override void onDragUp(Vector2 pos)
    {
        m_bOpen = true;
        m_kUIAuraField.m_kUISub_Fight_Top.onClickButtonTipMoney();
        InitGuideInfo("点击任意位置继续", m_kDesImage);
        // Moves the hand far outside any normal screen position while the tip is open, without
        // hiding the overlay.
        SetHandPos(new Vector3(9999999, 9999999, 0));
    }
}
