/*
 * Shows the adventure button on a map point that carries an adventure event. The config for that
 * event is looked up once, in the constructor. A click plays the event's dialogue. When the
 * dialogue ends, it either opens a pre-fight screen against the event's NPCs or directly asks the
 * server to execute the adventure. A successful result for this point closes the button.
 */
using Common;
using Protocol;

using UnityEngine;
using UnityEngine.UI;

using AutoGen;

public class UISubJiangHu_Point_Adventure : UISubBase
{
	GameObject m_kPar;
	Config_JiangHuAdventure_Object m_kObject;
	public Config_JiangHuPoint_Object m_kJiangHuPointObject;
	public int m_iEventID;
	Button m_kButton_Adventure;
	public UISubJiangHu_Point_Adventure(UISubJiangHu_Point uISubJiangHu_Point, int iEventID)
	{
		m_kPar = uISubJiangHu_Point.GetObject();
		m_kJiangHuPointObject = uISubJiangHu_Point.m_kObject;
		m_iEventID = iEventID;
		// The event ID doubles as the key into the adventure config table.
		m_kObject = Config_JiangHuAdventure.Instance.Get(m_iEventID);
	}
	/// <summary>
	/// Creator is not called here, so the caller must call it before Start, as TrySetPointAdventure
	/// does.
	/// </summary>
	public override void Start(params object[] p)
	{
		base.Start(p);

		m_kUIObject.transform.SetParent(m_kPar.transform, false);

		m_kButton_Adventure = m_kRcScript.Get("Button_Adventure").GetComponent<Button>();
		m_kButton_Adventure.onClick.AddListener(onClickButton_Adventure);

		EventLib.AddListener<MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE>(JiangHuHelper_Event.RltExecuteJiangHuAdventure, onEventCallBack_RltExecuteJiangHuAdventure);
	}

	private void onEventCallBack_RltExecuteJiangHuAdventure(MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE kMessage)
	{
		if (kMessage.PointID != m_kJiangHuPointObject.iID)
			return;

		// A failed result leaves the button in place so that it can be retried.
		if (kMessage.IsSuccess)
		{
			End();
		}
	}

	void onClickButton_Adventure()
	{
		// JiangHuHelper decides from the player's asset whether this point's adventure can run,
		// and the click is ignored if it cannot.
		if (JiangHuHelper.CheckExecuteJiangHuAdventure(UserManager.Instance.m_kUserAsset, m_kJiangHuPointObject.iID) == false)
			return;

		UIDialogue uIDialogue = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, m_kObject.kDialog, DIALOGUE_TYPE.JiangHu, "");
		uIDialogue.Action_DialogueEnd = () =>
		{
			//剧情结束
			if (m_kObject.kNPCList != null)
			{
				// Runs only when the config lists NPCs. The attacker is this role, with its fight
				// characters, and the defender is the NPC role item built for this event.
				UIJiangHuPreFight kUIJiangHuPreFight = UIManager.Instance.CreateUI<UIJiangHuPreFight>(UI_LAYOUT.Normal);
				ST_JIANGHU_ROLE_ITEM kAttackRoleItem = new ST_JIANGHU_ROLE_ITEM();
				UserAsset kUserAsset = UserManager.Instance.m_kUserAsset;
				kAttackRoleItem.LogicID = kUserAsset.m_iRoleID;
				kAttackRoleItem.RoleName = kUserAsset.m_kRoleName;
				JiangHuHelper.PushFightCharList(kAttackRoleItem.FightCharItemList, kUserAsset);

				ST_JIANGHU_ROLE_ITEM kBeAttackRoleItem = JiangHuHelper.GetAdventureNpcRoleItem(m_iEventID);
				kUIJiangHuPreFight.Init(kAttackRoleItem, kBeAttackRoleItem, m_kJiangHuPointObject);
				// The pre-fight screen and its parent UI are closed before the request is sent.
				// The request carries the attacker's fight character list.
				kUIJiangHuPreFight.onClickFightAction = () =>
				{
					kUIJiangHuPreFight.End();
					kUIJiangHuPreFight.EndParUI();
					Client2GameServer_ReqExecuteJiangHuAdventure_Sender kSender = new Client2GameServer_ReqExecuteJiangHuAdventure_Sender();
					kSender.m_kMessage.FightCharItemList.Add(kAttackRoleItem.FightCharItemList);
					kSender.m_kMessage.PointID = m_kJiangHuPointObject.iID;
					kSender.Send(NetHelper.GetGameServerSession);
				};
			}
			else
			{
				// With no NPC list, the request carries only the point ID.
				Client2GameServer_ReqExecuteJiangHuAdventure_Sender kSender = new Client2GameServer_ReqExecuteJiangHuAdventure_Sender();
				kSender.m_kMessage.PointID = m_kJiangHuPointObject.iID;
				kSender.Send(NetHelper.GetGameServerSession);
			}
		};
	}
	public override void Update(float dt)
	{
		base.Update(dt);
	}
	/// <summary>
	/// Unregisters the button and result handlers before the base class tears down the UI.
	/// </summary>
	public override void End()
	{
		m_kButton_Adventure.onClick.RemoveListener(onClickButton_Adventure);

		EventLib.RemoveListener<MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE>(JiangHuHelper_Event.RltExecuteJiangHuAdventure, onEventCallBack_RltExecuteJiangHuAdventure);
		base.End();
	}
}
