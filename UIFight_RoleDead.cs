/*
 * A two-button dialog. Confirm sends an exit-fight request to the game server, cancel stores the
 * current fight's logic ID in a static field, and either one then closes the dialog.
 */
using UnityEngine;
using Common;
using UnityEngine.UI;

public class UIFight_RoleDead : UIBase
{
	/// <summary>
	/// Static, so the value outlives this dialog; in this class it is written only on cancel.
	/// </summary>
	public static long m_kExitFightLogicId;

	private GameObject m_kButtonCancel;
	private GameObject m_kButtonConfirm;
	private Text	   m_kText_Dis;

	private GameStateBase	m_kState;

	public override void Start(params object[] p)
	{
		base.Start(p);

		m_kButtonCancel = m_kRcScript.Get("Button_Cancel");
		m_kButtonCancel.GetComponent<Button>().onClick.AddListener(onClickButtonCancel);

		m_kButtonConfirm = m_kRcScript.Get("Button_Confirm");
		m_kButtonConfirm.GetComponent<Button>().onClick.AddListener(onClickButtonConfirm);

		m_kText_Dis = m_kRcScript.Get("Text_Dis").GetComponent<Text>();
	}

	public override void Update(float dt)
	{
		base.Update(dt);
	}

	/// <summary>
	/// Removes exactly the handlers that Start added, before the base teardown runs.
	/// </summary>
	public override void End()
	{
		m_kButtonCancel.GetComponent<Button>().onClick.RemoveListener(onClickButtonCancel);
		m_kButtonConfirm.GetComponent<Button>().onClick.RemoveListener(onClickButtonConfirm);

		base.End();
	}

	void onClickButtonConfirm()
	{
		AutoGen.Client2GameServer_ReqExitFight_Sender kPacket = new AutoGen.Client2GameServer_ReqExitFight_Sender ();
		kPacket.Send (NetHelper.GetGameServerSession);

		End ();
	}

	void onClickButtonCancel()
	{
		m_kExitFightLogicId = FightManager.Instance.m_kFightInstance.m_iFightLogicID;

		End();
	}
}
