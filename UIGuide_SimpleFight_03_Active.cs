/*
 * Runs the third fight-guide step over the aura field. Its own overlay stays hidden while an intro
 * dialogue plays; when that dialogue ends, the overlay returns, Hide is called and an unpause is
 * requested. Init subscribes five handlers and End removes the same five, so End must run before
 * the screen is dropped or they keep firing. Action, summary and finish events each request an
 * unpause. The ready event waits for the aura field to exist, then ends this step and opens the
 * compose step.
 */
using Common;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Third step: shows the combo intro and pauses the fight until the player taps. The next round's
/// ready state opens the compose step.
/// </summary>
public class UIGuide_SimpleFight_03_Active : UIGuide_FightCommon
{
    private string m_kDesText = "点我查看连携介绍";
    private string m_kDesImage;

    UIAuraField m_kUIAuraField;
    UISub_FateAndPlayer m_kUISub_FateAndPlayer;

    /// <summary>
    /// Gates the tap handler: a tap hides and unpauses only while this is true, and the handler
    /// then clears it.
    /// </summary>
    bool m_bOpen;

    UISubBuffStats m_kUISubBuffStats;

    protected override void Init()
    {
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        m_kUISub_FateAndPlayer = UIManager.Instance.GetSingleUI<UIAuraField>().m_kUISub_FateAndPlayer;
        // Hidden until the intro dialogue ends, so the overlay does not sit over the dialogue.
        m_kUIObject.SetActive(false);
        m_kUISub_FateAndPlayer.RC.Get("Image_FateRoot").SetActive(true);

        UIDialogue kUiDialogue = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 210106, DIALOGUE_TYPE.Guide, "");
        kUiDialogue.Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
            Hide();
            // The fight is resumed on every phase change and on any tap, so the guide never leaves
            // the battle stuck paused.
            ReqPause(false);
        };
        EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.AddListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        EventLib.AddListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.RemoveListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
    }

    /// <summary>
    /// These buttons are hidden every frame rather than once, so any re-enabling elsewhere is
    /// undone on the next frame.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);

        /////////////置灰相关按键/////////////
        m_kUIAuraField.RC.Get("Image_Destory").SetActive(false);
        m_kUIAuraField.RC.Get("Image_Destory_Left").SetActive(false);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUISub_FateAndPlayer.RC.Get("Button_FightPlayersInfo").SetActive(false);
        m_kUISub_FateAndPlayer.RC.Get("Button_FightReport").SetActive(false);
        m_kUISub_FateAndPlayer.RC.Get("Button_FightChat").SetActive(false);
        m_kUISub_FateAndPlayer.RC.Get("Button_FightEmoji").SetActive(false);
    }

    void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        // Clearing the flag first makes further taps do nothing until it is set again.
        if (m_bOpen == true)
        {
            m_bOpen = false;
            Hide();
            ReqPause(false);
        }
    }

    void onEventCallback_ActionState()
    {
        ReqPause(false);
    }

    void onEventCallback_SumaryState()
    {
        ReqPause(false);
    }

    void onEventCallbackFightFinish(long iWinRoldLogicID)
    {
        ReqPause(false);
    }

    /// <summary>
    /// Any round's ready state triggers the switch, and the round number is not checked.
    /// </summary>
    void onEventCallback_ReadlyState(int iRound)
    {
        // Waits until UIAuraField exists again before switching, because the compose step depends
        // on it being present.
        UtilsLib.InvokeDelay(() =>
        {
            // 跳转华佗界面
            this.End();
            // End runs first, so this step's five listeners are gone before the compose step is
            // created.
            UIManager.Instance.CreateUI<UIGuide_SimpleFight_04_ComposeSkill>(UI_LAYOUT.Top);

        }, new WaitWhile(() =>
        {
            return UIManager.Instance.GetSingleUI<UIAuraField>() == null;
        }));
    }

    /// <summary>
    /// Left empty, so a drag release takes no action in this step.
    /// </summary>
    protected override void onDragUp(Vector2 pos)
    {

    }
}
