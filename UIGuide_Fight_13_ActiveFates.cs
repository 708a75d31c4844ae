/*
 * Shows the fate root in the fate/player panel and plays dialogue 200113 with the image
 * "Guide_pic_zhezhao_lianxie". When the dialogue ends, the guide hides and unpauses, so there is
 * no hand step here and onDragUp does nothing. While it waits, the ActionState, SumaryState and
 * FinishState events each lift the pause. ReadlyState waits until a UIAuraField exists, then ends
 * this guide and opens UIGuide_Fight_14_ComposeSkill.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIGuide_Fight_13_ActiveFates : UIGuide_FightCommon
{
    private string m_kDesImage;
    private string m_kDesText = "点我查看连携介绍";
    private UIAuraField m_kUIAuraField;
    private UISub_FateAndPlayer m_kUISub_FateAndPlayer;
    private bool m_bOpen = false;
    private UISubBuffStats m_kUISubBuffStats;
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        // The same UIAuraField lookup as the line above, reached through its fate/player panel.
        m_kUISub_FateAndPlayer = UIManager.Instance.GetSingleUI<UIAuraField>().m_kUISub_FateAndPlayer;
        
        m_kUIObject.SetActive(false);
        // Made visible before the dialogue, so the fate root shows while the dialogue plays.
        m_kUISub_FateAndPlayer.RC.Get("Image_FateRoot").SetActive(true);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, new object[]
        {
            200113,
            DIALOGUE_TYPE.Guide,
            "Guide_pic_zhezhao_lianxie",
        }).Action_DialogueEnd = () =>
        {
            // The guide object is turned on and then hidden right away, and the fight resumes.
            m_kUIObject.SetActive(true);
            Hide();
            ReqPause(false);
        };

        // Five listeners are added here, and End removes the same five.
        Common.EventLib.AddListener<int>(FightEvent.ReadlyState,onEventCallback_ReadlyState);
        Common.EventLib.AddListener(FightEvent.ActionState,onEventCallback_ActionState);
        Common.EventLib.AddListener(FightEvent.SumaryState,onEventCallback_SumaryState);
        Common.EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down,onEventCallback_TouchInput_Down);
        Common.EventLib.AddListener<long>(FightEvent.FinishState,onEventCallbackFightFinish);
    }
    
    

    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<int>(FightEvent.ReadlyState,onEventCallback_ReadlyState);
        Common.EventLib.RemoveListener(FightEvent.ActionState,onEventCallback_ActionState);
        Common.EventLib.RemoveListener(FightEvent.SumaryState,onEventCallback_SumaryState);
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down,onEventCallback_TouchInput_Down);
        Common.EventLib.RemoveListener<long>(FightEvent.FinishState,onEventCallbackFightFinish);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        m_kUIAuraField.RC.Get("Image_Destory").SetActive(false);
        m_kUIAuraField.RC.Get("Image_Destory_Left").SetActive(false);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
    }

    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        if (m_bOpen)
        {
            m_bOpen = false;
            Hide();
            ReqPause(false);
        }
    }
    
    private void onEventCallback_ActionState()
    {
        // Each fight state change lifts any pause while this guide is waiting.
        ReqPause(false);
    }
    
    private void onEventCallback_SumaryState()
    {
        ReqPause(false);
    }
    
    private void onEventCallbackFightFinish(long iWinRoldLogicID)
    {
        ReqPause(false);
    }
    private void onEventCallback_ReadlyState(int iRound)
    {
        // The same wait as in step 07, but without a pause request before the next guide is
        // created.
        UtilsLib.InvokeDelay(() =>
        {
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_14_ComposeSkill>(UI_LAYOUT.Top);
        },new WaitWhile(() => UIManager.Instance.GetSingleUI<UIAuraField>() == null));
    }

    /// <summary>
    /// Empty on purpose for this step: drags do nothing here.
    /// </summary>
    protected override void onDragUp(Vector2 pos)
    {
    }
}
