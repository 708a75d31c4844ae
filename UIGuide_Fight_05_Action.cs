/*
 * Fifth tutorial step. After a dialogue, it shows a tap-anywhere picture and then sets iStep to 1
 * through InvokeDelay. The next touch-down while iStep is 1 moves to step 2, hides the panel and
 * plays a second dialogue. When that dialogue ends, the fight is resumed and Hide removes the hand
 * and picture. A SumaryState event ends this step and opens the summary step.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

public class UIGuide_Fight_05_Action : UIGuide_FightCommon
{
    private UIFight m_kUIFight;
    /// <summary>
    /// 0 while the first dialogue runs, 1 when a tap may advance, and 2 afterwards, so later taps
    /// are ignored.
    /// </summary>
    private int iStep;
    protected override void Init()
    {
        m_kUIFight = UIManager.Instance.GetSingleUI<UIFight>();
        m_kUIObject.SetActive(false);

        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200105, DIALOGUE_TYPE.Guide, "")
         .Action_DialogueEnd = () =>
         {
             InitGuideInfo("点击任意位置继续", "Guide_bg_zhezhao_dantian");
             SetHandPos(new Vector3(9999999f, 9999999f));
             m_kUIObject.SetActive(true);
             // iStep reaches 1 only through InvokeDelay after the first dialogue ends. Until then,
             // touches do nothing.
             UtilsLib.InvokeDelay(() =>
             {
                 iStep = 1;
             });
         };

        EventLib.AddListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Image_FateRoot").SetActive(false);
        m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightPlayersInfo").SetActive(false);
        m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightChat").SetActive(false);
        m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightEmoji").SetActive(false);
    }

    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        if (iStep == 1)
        {
            iStep = 2;
            m_kUIObject.SetActive(false);
            UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200129, DIALOGUE_TYPE.Guide, "Guide_bg_zhezhao_dantian1")
                .Action_DialogueEnd = () =>
                    {
                        m_kUIObject.SetActive(true);
                        ReqPause(false);
                        // Hide sets m_bHide, so no later SetHandPos in this step shows the gesture
                        // again.
                        Hide();
                    };
        }
    }


    public override void End()
    {
        base.End();
        EventLib.RemoveListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
    }

    private void onEventCallback_SumaryState()
    {
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_06_Summary>(UI_LAYOUT.Top);
    }
    protected override void onDragUp(Vector2 pos)
    {
    }
}
