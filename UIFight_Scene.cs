/*
 * Presents one role's fight view as a sub-UI, with left and right Spine skeletons over a skinned
 * Spine background, driven by a FightAnimation_Instance. The skeletons are loaded either from live
 * fight roles or from a recorded round, and the home-field role goes on the left unless forced.
 * ResetSpineTrans then mirrors the right side from the left side's standard placement captured in
 * Start. A ChangeScene event decides which views are active, and inactive ones are moved 10000
 * units up rather than disabled. Start must run before the playback and reset methods; End
 * restores the transforms and unsubscribes.
 */
using UnityEngine;
using Spine.Unity;
using DG.Tweening;
using Common;

/// <summary>
/// Event name keys. Every scene view subscribes to ChangeScene with a player ID and two flags.
/// </summary>
public static class UIFightScene_Event
{
	public static string ChangeScene = "ChangeScene";
	public static string EquipSkill = "EquipSkill";
}

public class UIFight_Scene : UISubBase
{
	/// <summary>
	/// Counts constructed views so each gets a sequential index, which is used only to identify it
	/// in Enable's error log.
	/// </summary>
	private static int s_iInstanceCount = 0;
	private int m_iInstanceIndex;

	public int m_iBattleFieldSkinID;
    public long m_iRoleLogicId;
    public SkeletonGraphic m_kLeftSpine;
    public SkeletonGraphic m_kRightSpine;
    private Vector3 m_kLeftSpineStdlocalPosition;
    private Vector3 m_kLeftSpineStdlocalScale;
    public SkeletonGraphic m_kBGSpine;
    public FightAnimation_Instance m_kFightAnimation_Instance;
    /// <summary>
    /// Records whether the last ChangeScene event with bChangeSelect named this view's main role.
    /// </summary>
    private bool m_bSelecting;
    private bool m_bActiving;
    private GameObject m_kPar;
    public GameObject m_kRoot;
	public GameObject m_kFight_LeftPlayerInfo;
    public GameObject m_kFight_RightPlayerInfo;

	public bool BActiving
	{
		get
		{
			return m_bActiving;
		}
	}

	/// <summary>
	/// The third argument becomes the right-side player info; the parent and the skin ID are kept
	/// for Start.
	/// </summary>
	public UIFight_Scene(GameObject root, GameObject mkLeftPlayerInfo, GameObject kLeftPlayerInfo, GameObject kPar, long iRoleLogicId, int iBattleFieldSkinID)
	{
		m_kRoot = root;
		m_kPar = kPar;
		m_kFight_LeftPlayerInfo =mkLeftPlayerInfo;
		m_kFight_RightPlayerInfo = kLeftPlayerInfo;
		m_iRoleLogicId = iRoleLogicId;
		m_iBattleFieldSkinID = iBattleFieldSkinID;

		m_iInstanceIndex = s_iInstanceCount++;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

		m_kLeftSpine = m_kRcScript.Get ("Sk_Left_Skeleton").GetComponent<SkeletonGraphic> ();
        m_kRightSpine = m_kRcScript.Get ("Sk_Right_Skeleton").GetComponent<SkeletonGraphic> ();

        // Standard placement, taken from the left skeleton's parent position and the skeleton's
        // own scale. ResetSpineTrans restores both sides from these values.
        m_kLeftSpineStdlocalPosition = m_kLeftSpine.gameObject.transform.parent.localPosition;
        m_kLeftSpineStdlocalScale = m_kLeftSpine.gameObject.transform.localScale;

        m_kBGSpine = m_kRcScript.Get ("Sk_Bg").GetComponent<SkeletonGraphic> ();
        UILib.SetBattleField_Skin (m_kBGSpine, m_iBattleFieldSkinID);
        m_kBGSpine.Initialize (true);

		/// <remarks> 小心放到下面两行，会导致早期生成的战斗动画播放不正常 </remarks>
        m_kBGSpine.unscaledTime = true;

		/// <summary> Must put after Spine object, or some animation may not playing</summary>
        m_kUIObject.transform.SetParent (m_kPar.transform, false);

		EventLib.AddListener<long, bool, bool> (UIFightScene_Event.ChangeScene, onEventCallbackChangeScene);
    }

	/// <summary>
	/// Ignored until an animation instance exists, so the active flag keeps its earlier value.
	/// </summary>
	private void onEventCallbackChangeScene(long playerLogicId, bool bChangeSelect, bool bAutoSelectFight)
	{
		if (m_kFightAnimation_Instance == null) {
			return;
		}

		if (bChangeSelect) {
			m_bSelecting = playerLogicId == m_kFightAnimation_Instance.m_iMainRoleLogicId;
		}

		// With auto-select on a merged scene, a view is shown only if it is on home field and the
		// event's player is its main or enemy role. Otherwise only the view whose main role
		// matches is shown. For example, on home field with main role 3 and enemy 7, an event for
		// player 7 shows the view.
		if (bAutoSelectFight && m_kFightAnimation_Instance.IsSeneceMerge) {
			if (m_kFightAnimation_Instance.CheckIsHomeField ()) {
				if (playerLogicId == m_kFightAnimation_Instance.m_iMainRoleLogicId ||
					playerLogicId == m_kFightAnimation_Instance.m_iEnemyRoleLogicId) {
					Enable (true);
				} else {
					Enable (false);
				}
			} else {
				Enable (false);
			}
		} else {
			Enable (m_kFightAnimation_Instance.m_iMainRoleLogicId == playerLogicId);
		}
	}

	/// <summary>
	/// iRound is 1-based, so round 1 reads list index 0. Nothing changes if the round has no record
	/// for this role.
	/// </summary>
	public void ResetSpineByReport (int iRound, bool ForcePlayerLeft = false)
	{
		FightRecordRoleItem kRecordRoleItem = FightManager.Instance.m_kFightRecord.m_kFightRecordRoundItemList [iRound - 1].GetFightRecordRoleItem (m_iRoleLogicId);
		if (kRecordRoleItem != null) {
			// The home-field role, or this role when forced, goes on the left and its opponent on
			// the right.
			if (kRecordRoleItem.m_bHomeFiled || ForcePlayerLeft) {
				ResetSpine(true, kRecordRoleItem.PlayerCharacterkModel, kRecordRoleItem.PlayerAgainstCharacterkModel);
			} else {
				ResetSpine(true, kRecordRoleItem.PlayerAgainstCharacterkModel, kRecordRoleItem.PlayerCharacterkModel);
			}
		}
	}

	/// <summary>
	/// With bResetSpine false, only the transforms are reset. A null right model leaves the right
	/// skeleton's current data in place.
	/// </summary>
	private void ResetSpine(bool bResetSpine, string leftCharacterkkModel, string rightCharacterkkModel)
	{
		if (bResetSpine) {
			m_kLeftSpine.skeletonDataAsset = UIManager.Instance.GetSkeletonDataAsset (leftCharacterkkModel, "spineassets");
			m_kLeftSpine.Initialize (true);
			m_kLeftSpine.initialSkinName = "default";

			if (rightCharacterkkModel != null) {
				m_kRightSpine.skeletonDataAsset = UIManager.Instance.GetSkeletonDataAsset (rightCharacterkkModel, "spineassets");
				m_kRightSpine.Initialize (true);
				m_kRightSpine.initialSkinName = "default";
			}
		}

		ResetSpineTrans ();
	}

	private void ResetSpineTrans()
	{
		m_kLeftSpine.gameObject.transform.parent.localPosition = new Vector3(m_kLeftSpineStdlocalPosition.x, m_kLeftSpineStdlocalPosition.y, m_kLeftSpineStdlocalPosition.z);
		m_kLeftSpine.gameObject.transform.localScale = m_kLeftSpineStdlocalScale;

		// The right side mirrors the left horizontally: a standard position of (-300, 50, 0) puts
		// the right parent at (300, 50, 0), with the same scale.
		m_kRightSpine.gameObject.transform.parent.localPosition = new Vector3(-m_kLeftSpineStdlocalPosition.x, m_kLeftSpineStdlocalPosition.y, m_kLeftSpineStdlocalPosition.z);
		m_kRightSpine.gameObject.transform.localScale = m_kLeftSpineStdlocalScale;
	}

	/// <summary>
	/// Works from live fight roles. It stops if the main role or the chosen left role is missing,
	/// while a missing right role passes on a null model.
	/// </summary>
	public void ResetSpine(bool bResetSpine = false, bool ForcePlayerLeft = false)
	{
		FightRoleItem kMainRoleItem = FightManager.Instance.GetFightRoleItem(m_iRoleLogicId);
		if (kMainRoleItem == null) {
			return;
		}

		FightRoleItem kLeftRoleItem;
		FightRoleItem kRightRoleItem;

		if (kMainRoleItem.m_bHomeFiled || ForcePlayerLeft) {
			kLeftRoleItem = kMainRoleItem;
			kRightRoleItem = FightManager.Instance.GetFightRoleItem (kMainRoleItem.m_iAgainstRoleID);
		} else {
			kLeftRoleItem = FightManager.Instance.GetFightRoleItem (kMainRoleItem.m_iAgainstRoleID);
			kRightRoleItem = kMainRoleItem;
		}

		if (kLeftRoleItem == null) {
			return;
		}

		ResetSpine (bResetSpine, kLeftRoleItem.PlayerCharacterkModel, kRightRoleItem?.PlayerCharacterkModel);
    }

    public void SpawnFightAnimation(FightAnimation kFightAnimation)
    {
        m_kFightAnimation_Instance = kFightAnimation.AddAnim_Instance(this, m_iRoleLogicId);        
    }

    public void SpawnJiangHuFightAnimation(JiangHuAnimation kJiangHuAnimation)
    {
        // JiangHu instances are created with role ID 0 instead of this view's role.
        m_kFightAnimation_Instance = kJiangHuAnimation.AddAnim_Instance(this, 0);
    }

    public void PlayAnim_Ready(bool bPlayAnim = false)
    {
        m_kLeftSpine.gameObject.SetActive(true);
        // The born animation plays only when requested and the view is active, then idle loops
        // with no delay. Otherwise idle starts at once, and Update(100) advances it by 100
        // seconds.
        if (bPlayAnim && m_bActiving)
        {
            m_kLeftSpine.AnimationState.SetAnimation(0, "born_anim", false);
            m_kLeftSpine.AnimationState.AddAnimation(0, "idle_anim", true, 0.0f);
            m_kLeftSpine.Update();
            EffectManager.Instance.SpawnEffectHere("Fx_luodi", m_kLeftSpine.transform, 2.0f, false);
        }
        else
        {
            m_kLeftSpine.AnimationState.SetAnimation(0, "idle_anim", true);
            m_kLeftSpine.Update(100);
        }

        m_kRightSpine.gameObject.SetActive(false);
    }

    public void PlayAnim_Summary()
    {
        if (m_kFightAnimation_Instance == null)
        {
            return;
        }
        // Plays the instance's summary sequence for index 0, if it has one.
        Sequence kSequence = this.m_kFightAnimation_Instance.GetSpineAnim_Summary(0);
        if (kSequence == null)
        {
            return;
        }

        kSequence.Play();
    }

    public void PlayAnim_ActionFight(FightRecordRoundItem kFightRecordRoundItem)
    {
        // Replaces any earlier instance with the one refreshed for this round; the fight starts
        // before the entrance.
        m_kFightAnimation_Instance = FightManager.Instance.m_kFightAnimation.RefreshAnim_Instance(kFightRecordRoundItem, m_iRoleLogicId);
        if (m_kFightAnimation_Instance == null) 
		{ 
            return; 
        }

        m_kFightAnimation_Instance.StartPlayFight();
        m_kFightAnimation_Instance.StartPlayEntrance();
    }

	public void PlayAnim_ActionPlayBackFight(FightRecordRoundItem kFightRecordRoundItem)
	{
		m_kFightAnimation_Instance = FightManager.Instance.m_kFightAnimation.RefreshAnim_Instance(kFightRecordRoundItem, m_iRoleLogicId);
		// As in PlayAnim_ActionFight, nothing plays when there is no instance.
		if (m_kFightAnimation_Instance == null)
		{
			return;
		}
		m_kFightAnimation_Instance.StartPlayFight();
        m_kFightAnimation_Instance.StartPlayEntrance();
    }

    public void PlayJiangHuAnim_Start(FightRecordRoundItem kRecordRoundItem)
    {
        // Marked active before the instance is built, so the final Active call shows it. The
        // skeletons are reloaded from the instance's left and right record roles.
        m_bActiving = true;
        m_kFightAnimation_Instance = JiangHuManager.Instance.m_kJiangHuAnimation.RefreshAnim_Instance(kRecordRoundItem);
        ResetSpine(true, m_kFightAnimation_Instance.LeftRecordRoleItem.PlayerCharacterkModel, m_kFightAnimation_Instance.RightRecordRoleItem.PlayerCharacterkModel);
        m_kFightAnimation_Instance.StartPlayFight();
        m_kFightAnimation_Instance.StartJiangHuPlayEntrance();
        m_kFightAnimation_Instance.Active(m_bActiving);
    }

	/// <summary>
	/// Sets the active flag even when there is no instance. Hiding moves the view 10000 units up
	/// instead of deactivating it, and any exception is logged with this view's index.
	/// </summary>
	private  void Enable(bool enable)
	{
		try 
		{
			m_bActiving = enable;
			/// <summary> 新开的战斗还没刷　</summary>
			if (m_kFightAnimation_Instance == null) 
			{
				return;
			}
			m_kFightAnimation_Instance.Active (m_bActiving);
			m_kUIObject.transform.localPosition = m_bActiving ? Vector3.zero : new Vector3 (0, 10000, 0);
		}
		catch 
		{
			LoggerLib.Error (string.Format ("{0}", m_iInstanceIndex));
		}
	}

	public override void Update(float dt)
    {
		base.Update (dt);
    }

    internal void JiangHuCheck()
    {
        // In the JiangHu state a view must sit at the origin. A view that has been moved away is
        // pulled back, and an error is logged with its active flag.
        if (GameManager.Instance.m_kGameState.m_kCurrentState == GAME_STATE.Jianghu &&
            m_kUIObject.transform.localPosition != Vector3.zero)
        {
			m_kUIObject.transform.localPosition = Vector3.zero;
			LoggerLib.Error (string.Format("GameManager.Instance.m_kGameState.m_kCurrentState == GAME_STATE.Jianghu------------------ m_bActiving {0}", m_bActiving));
        }
    }

    public override void End()
    {
		// Drops the instance and the ChangeScene subscription made in Start, so a later event
		// cannot reach this view.
		ResetSpineTrans ();
        m_kFightAnimation_Instance = null;
		EventLib.RemoveListener<long, bool, bool> (UIFightScene_Event.ChangeScene, onEventCallbackChangeScene);
        base.End();
    }
}
