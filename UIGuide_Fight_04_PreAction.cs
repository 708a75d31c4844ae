/*
 * Fourth tutorial step. After a dialogue, it resumes the fight through ReqPause(false), with the
 * hand parked off-screen and no text or picture. Each ActionState event resumes the fight again
 * and starts a coroutine on App.Instance. The coroutine waits 4 seconds, pauses the fight, waits 2
 * more, then ends this step and opens the action step.
 */
using System.Collections;
using Common;
using UnityEngine;

public class UIGuide_Fight_04_PreAction : UIGuide_FightCommon
{
    private string m_kDesText = "";
    private string m_kDesImage;
    private UIAuraField m_kUIAuraField;
    private UISub_FateAndPlayer m_kUISub_FateAndPlayer;

    protected override void Init()
    {
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        m_kUISub_FateAndPlayer = m_kUIAuraField.m_kUISub_FateAndPlayer;
        InitGuideInfo(m_kDesText, m_kDesImage);
        // Off-screen coordinates keep the hand out of view. The empty text gets the shorter
        // 95-pixel boxes.
        SetHandPos(new Vector3(999999, 9999999, 0));
        m_kUIObject.SetActive(false);

        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200104, DIALOGUE_TYPE.Guide, "")
         .Action_DialogueEnd = () =>
         {
             m_kUIObject.SetActive(true);
             ReqPause(false);
         };

        EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
    }
    public override void Update(float dt)
    {
        base.Update(dt);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUIAuraField.RC.Get("Image_Destory").SetActive(false);
        m_kUIAuraField.RC.Get("Image_Destory_Left").SetActive(false);

        m_kUISub_FateAndPlayer.RC.Get("Image_FateRoot").SetActive(false);
        m_kUISub_FateAndPlayer.RC.Get("Button_FightPlayersInfo").SetActive(false);
        m_kUISub_FateAndPlayer.RC.Get("Button_FightChat").SetActive(false);
        m_kUISub_FateAndPlayer.RC.Get("Button_FightEmoji").SetActive(false);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
    }

    private void onEventCallback_ActionState()
    {
        ReqPause(false);
        // The coroutine runs on App.Instance rather than this panel, so it keeps going after End.
        // Every ActionState event starts its own copy.
        App.Instance.StartCoroutine(DelayFuc());
    }


    IEnumerator DelayFuc()
    {
        yield return new WaitForSeconds(4);
        ReqPause(true);
        yield return new WaitForSeconds(2);

        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_05_Action>(UI_LAYOUT.Top);
    }
    protected override void onDragUp(Vector2 pos)
    {
    }

}
