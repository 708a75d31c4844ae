/*
 * Keeps the first fight running without guide prompts by clearing the pause on every ready, action
 * and summary state event, and hides several panel buttons each frame. Init registers four
 * fight-state listeners and End removes them. When the fight finishes, it pauses for a dialogue;
 * when that closes, it ends the guide and tells the game server the first-fight guide is complete.
 */
using Common;
using UnityEngine;
using AutoGen;
using Protocol;

// 引导手走一圈点击，直到战斗胜利。
public class UIGuide_SimpleFight_07_Active : UIGuide_FightCommon
{
	/// <summary>
	/// Set once in Init. Update reads it every frame without a null check.
	/// </summary>
	UIAuraField m_kUIAuraField;
	UISub_FateAndPlayer m_kUISub_FateAndPlayer;
	bool m_bOpen = false;
	UIFight m_kUIFight;

	protected override void Init()
	{
		m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
		// Looks the skill field up again instead of using the field above, so a missing panel
		// throws here rather than later.
		m_kUISub_FateAndPlayer = UIManager.Instance.GetSingleUI<UIAuraField>().m_kUISub_FateAndPlayer;

		// Starts hidden and unpaused, so the fight proceeds with no hand prompt.
		Hide();
		ReqPause(false);
		EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
		EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
		EventLib.AddListener(FightEvent.SumaryState, onEventCallback_SumaryState);
		EventLib.AddListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
	}

	/// <summary>
	/// Runs from the win dialogue's callback. Removing the listeners here stops later state events
	/// from clearing the pause again.
	/// </summary>
	public override void End()
	{
		base.End();
		// 取消Event
		EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
		EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
		EventLib.RemoveListener(FightEvent.SumaryState, onEventCallback_SumaryState);
		EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
	}

	public override void Update(float dt)
	{
		base.Update(dt);
		m_kUIAuraField.RC.Get("Image_Destory").SetActive(false);
		m_kUIAuraField.RC.Get("Image_Destory_Left").SetActive(false);
		// 强行隐藏按钮
		m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
		m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
		// Once the skill field is destroyed, the same four buttons are hidden on the fight panel
		// instead; that panel is looked up on first need and cached.
		if (m_kUIAuraField.m_bDestory)
		{
			if (m_kUIFight == null)
			{
				m_kUIFight = UIManager.Instance.GetSingleUI<UIFight>();
			}
			// 强行隐藏右下角按钮
			m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightReport").SetActive(false);
			m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightPlayersInfo").SetActive(false);
			m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightChat").SetActive(false);
			m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightEmoji").SetActive(false);
		}
	}

	void onEventCallback_TouchInput_Down(System.Collections.Generic.List<string> clickui)
	{
		if (m_bOpen)
		{
			m_bOpen = false;
			Hide();
			ReqPause(false);
		}
	}
	// 行动结束了 就发包吧
	void onEventCallback_ActionState()
	{
		ReqPause(false);
	}

	// 结算结束了 就发包吧
	void onEventCallback_SumaryState()
	{
		ReqPause(false);
	}

	void onEventCallbackFightFinish(long iWinRoldLogicID)
	{
		// The fight is paused while the win dialogue plays. Pause is cleared and the server
		// request sent only after the dialogue closes.
		ReqPause(true);
		m_kUIObject.SetActive(false);
		UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 210109, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () =>
		{
			m_kUIObject.SetActive(true);
			ReqPause(false);
			End();
			// Sent after End, so no state listener is left registered when completion is reported.
			new Client2GameServer_ReqCompleteGuide_Sender()
			{
				m_kMessage =
				{
					GuideType = USER_GUIDE_TYPE.UgtFirstFight
				}
			}.Send(NetHelper.GetGameServerSession());
		};
	}

	// 新回合也继续，直到战斗胜利
	void onEventCallback_ReadlyState(int iRound)
	{
		// The round number is unused; each new round just clears the pause again.
		ReqPause(false);
	}

	protected override void onDragUp(Vector2 pos)
	{
	}
}
