/*
 * Guides the player to change the five-element attribute, then closes out the first-fight guide.
 * The hand starts on Button_CurrentWuXing. The first drag release shows a dialogue and then points
 * at m_kButton_WuXingTu; the second clicks that button. Update keeps the five-element panel open
 * in step 1 and closed in step 2. A SwitchWuXing event hides the guide and shows a dialogue whose
 * end calls ReqPause(false). When the fight finishes, the guide ends and sends a complete-guide
 * request for the first fight.
 */
using System.Collections.Generic;
using AutoGen;
using Common;
using UnityEngine;

public class UIGuide_Fight_20_WuXing : UIGuide_FightCommon
{
    string m_kDesText = "点击更换五行";
    string m_kDesImage;
   
    UIAuraField m_kUIAuraField;
    /// <summary>
    /// 0 while pointing at the current-element button, 1 while choosing an element, 2 after the
    /// choice.
    /// </summary>
    int iStep = 0;
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            Common.LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        SetHandPos(m_kUIAuraField.RC.Get("Button_CurrentWuXing").transform.position);
        m_kUIObject.SetActive(false);

        var ui = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200127, DIALOGUE_TYPE.Guide, "");
        ui.Action_DialogueEnd = () =>
        {
            // Earlier guides hide this button every frame, so it is shown again here, with the
            // panel closed.
            m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(true);
            m_kUIAuraField.OpenOrCloseWuxingPanel(false);
            m_kUIObject.SetActive(true);
            
        };

        Common.EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        Common.EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        Common.EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
        Common.EventLib.AddListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        Common.EventLib.AddListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
        Common.EventLib.AddListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);

    }
    public override void Update(float dt)
    {
        base.Update(dt);

        if (m_kUIAuraField.m_bDestory)
            return;
        // Forced every frame, so the panel stays open while choosing and stays closed afterwards.
        if(iStep == 1)
        {
            m_kUIAuraField.OpenOrCloseWuxingPanel(true);
            return;
        }

        if(iStep == 2)
        {
            m_kUIAuraField.OpenOrCloseWuxingPanel(false);
        }
    }
    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        Common.EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        Common.EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
        Common.EventLib.RemoveListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        Common.EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
        Common.EventLib.RemoveListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);
    }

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
        End();
        // The request is sent after End, with its guide type set to the first fight.
        Client2GameServer_ReqCompleteGuide_Sender sender = new Client2GameServer_ReqCompleteGuide_Sender();
        sender.m_kMessage.GuideType = Protocol.USER_GUIDE_TYPE.UgtFirstFight;
        sender.Send(NetHelper.GetGameServerSession());
    }
    /// <summary>
    /// Listened for but empty; touch-downs do nothing in this guide.
    /// </summary>
    void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        
    }

    void onEventCallbackSwitchWuXing(long iRoleID, int iWuXing)
    {
        // The overlay is hidden, and the dialogue's end calls only ReqPause(false), so this guide
        // ends only through the finish event.
        Hide();
        var ui = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200123, DIALOGUE_TYPE.Guide, "");
        ui.Action_DialogueEnd = () =>
        {
            ReqPause(false);
        };
    }

    protected override void onDragUp(Vector2 pos)
    {
        if(iStep == 0)
        {
            // The step moves on before the dialogue opens; the new prompt and hand position are
            // set only when it ends.
            iStep++;
            m_kUIObject.SetActive(false);
            var ui = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200128, DIALOGUE_TYPE.Guide, "");
            ui.Action_DialogueEnd = () =>
            {
                m_kUIObject.SetActive(true);
                InitGuideInfo("选择土属性", m_kDesImage);
                SetHandPos(m_kUIAuraField.m_kButton_WuXingTu.transform.position);
            };
            return;
        }

        if(iStep == 1)
        {
            iStep++;
            // Clicks the element button through its onClick event, as if the player had tapped it.
            m_kUIAuraField.m_kButton_WuXingTu.onClick.Invoke();
        }

        
    }
}
