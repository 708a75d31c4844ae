/*
 * Runs the battle screen. Start picks a selected role, builds the top bar, the fate/player panel
 * and the left skill panel, then replaces the scene root's children with one scene per fighting
 * role, adding a mirror-role scene if none is present. It subscribes to fight events according to
 * a playback flag. In a live fight, the Ready, AnimStart, Action and Summary handlers rebuild the
 * shared static per-role cache, switch background music, drive scene animations and refresh the
 * panels. In playback only selection and animation-end events are handled, and rounds are driven
 * from outside through PlayAnim_PlayBack. End removes the same listener set that Start added,
 * chosen by the same flag.
 */
using Common;
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class UIFight : UIBase
{

    /// <summary>
    /// Set once in Start; End reads it to decide which listeners to remove, so it must hold the
    /// same value for both calls.
    /// </summary>
    private bool m_bGameStateFightPlayBack;
    /// <summary>
    /// Static and keyed by role logic ID, so every instance of the screen shares it. Start clears
    /// it and InitPlayerCacheData rebuilds it; the anim-end handler indexes it directly, which
    /// requires the role's key to be present.
    /// </summary>
    public static Dictionary<long, UIFight_CacheData> m_kPlayerCacheData = new Dictionary<long, UIFight_CacheData>();
    public GameObject m_kButton_AuraField;
    public GameObject m_kLeftPlayerInfo;
    public GameObject m_kRightPlayerInfo;

    public GameObject m_kUISub_Fight_Top_Root;
    public UISub_Fight_Top m_kUISub_Fight_Top;

    public UISub_FateAndPlayer m_kUISub_FateAndPlayer;
    public GameObject m_kUISub_FateAndPlayer_Root;
    public GameObject m_kUIFight_SceneRoot;

    public static long m_iSelectedRolelogicID;
    /// <summary>
    /// A one-shot preference: Start uses it only when the fight instance contains that role, then
    /// resets it to 0.
    /// </summary>
    public static long m_iPreferRolelogicID;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        m_kCloseAudioName = "";
        base.Start(p);
        // If the preferred role is not in the fight, the selection falls back to the user's own
        // role; either way CheckGetAliveRole may replace it with a living role.
        if (FightManager.Instance.m_kFightInstance.m_kRoleItemDict.ContainsKey(m_iPreferRolelogicID))
        {
            m_iSelectedRolelogicID = CheckGetAliveRole(m_iPreferRolelogicID);
            m_iPreferRolelogicID = 0;
        }
        else
        {
            m_iSelectedRolelogicID = CheckGetAliveRole(UserManager.Instance.RoleLogicID);
        }

        // Playback is recognised purely by the runtime type of the current game state.
        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
        m_kPlayerCacheData.Clear();

        m_kUISub_Fight_Top_Root = m_kRcScript.Get("UISub_Fight_Top_Root");
        m_kUISub_FateAndPlayer_Root = m_kRcScript.Get("UISub_FateAndPlayer_Root");

        m_kUISub_Fight_Top = new UISub_Fight_Top();
        m_kUISub_Fight_Top.Creator(m_kRcScript.Get("UISub_Fight_Top"));
        m_kUISub_Fight_Top.Start(this);
        m_kUISub_Fight_Top.SetFightTitle(true);

        m_kUISub_FateAndPlayer = new UISub_FateAndPlayer(this);
        var sub = m_kRcScript.Get("UISub_FateAndPlayer");
        m_kUISub_FateAndPlayer.Creator(sub);
        m_kUISub_FateAndPlayer.Start(this);

        m_kUISub_Fight_Top.SetParentAndInit(this, m_kUISub_Fight_Top_Root.transform);
        m_kUISub_FateAndPlayer.SetParentAndInit(this, m_kUISub_FateAndPlayer_Root.transform);

        m_kLeftPlayerInfo = m_kRcScript.Get("Panel_PlayerInfoLeft");
        var rc = m_kLeftPlayerInfo.GetComponent<ReferenceCollector>();
        m_kUIFight_PlayerInfo_SkillInfo_Left = new UIFight_PlayerInfo_SkillInfo();
        m_kUIFight_PlayerInfo_SkillInfo_Left.Creator(rc.Get("UIFight_PlayerInfo_SkillInfo"));
        m_kUIFight_PlayerInfo_SkillInfo_Left.Start(this);

        m_kRightPlayerInfo = m_kRcScript.Get("Panel_PlayerInfoRight");

        m_kUIFight_SceneRoot = m_kRcScript.Get("UIFight_SceneRoot");
        // The loop ends only because each Recycle call detaches child 0 from the scene root;
        // otherwise childCount would never drop.
        while (m_kUIFight_SceneRoot.transform.childCount > 0)
        {
            ObjectPool.Instance.Recycle(m_kUIFight_SceneRoot.transform.GetChild(0).gameObject);
        }
        // Must run after the left and right player-info objects and the scene root are fetched,
        // because each scene is built from them.
        SpawnFightScene();

        m_kButton_AuraField = m_kRcScript.Get("Button_AuraField");
        if (m_bGameStateFightPlayBack)
        {
            m_kButton_AuraField.SetActive(false);
        }
        else
        {
            m_kButton_AuraField.SetActive(true);
            // The delegate reads m_iSelectedRolelogicID when clicked, not when added, so it opens
            // the aura field for whichever role is selected at that moment.
            m_kButton_AuraField.GetComponent<Button>().onClick.AddListener(delegate () { onClickButtonPlayerInfo(m_iSelectedRolelogicID); });
        }

        // 注册事件回调
        EventLib.AddListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallbackSelectPlayer);
        EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);

        // Fight-state listeners are added only for live fights; End removes them under the same
        // condition.
        if (!m_bGameStateFightPlayBack)
        {
            EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallbackReadlyState);
            EventLib.AddListener(FightEvent.FightAnimStart, onEventCallback_FightAnimStart);
            EventLib.AddListener(FightEvent.ActionState, onEventCallbackActionState);
            EventLib.AddListener(FightEvent.SumaryState, onEventCallbackSumaryState);
            EventLib.AddListener<long>(FightEvent.FinishState, onEventCallbackFinishState);

            m_kUISub_FateAndPlayer.DisplayFightReport(false);
            m_kRcScript.Get("Panel_Waite").SetActive(true);
        }
        else
        {
            //预告
            m_kUISub_FateAndPlayer.DisplayFightReport(true);
            m_kRcScript.Get("Panel_Waite").SetActive(false);
        }
        m_kUISub_FateAndPlayer.DisplayFightReportEffect(false);

        // Re-entering a fight already in progress: replay the handlers for the current state so
        // the cache, panels and scenes match the server state.
        if (!m_bGameStateFightPlayBack)
        {
            //战斗中
            if (FightManager.Instance.FightCurrentRound >= 1)
            {
                onEventCallbackReadlyState(FightManager.Instance.FightCurrentRound);
                // The report is hidden only during round 1's Ready or Action, when no earlier
                // round exists to report.
                if (FightManager.Instance.FightCurrentRound == 1 &&
                    (FightManager.Instance.FightCurrentState == FIGHT_STATE.Readly || FightManager.Instance.FightCurrentState == FIGHT_STATE.Action))
                {
                    m_kUISub_FateAndPlayer.DisplayFightReport(false);
                }
                else
                {
                    m_kUISub_FateAndPlayer.DisplayFightReport(true);
                }
                // Entering mid-Action: run the anim-start and action handlers by hand, re-send
                // ChangeScene for a living selected role, then let the fight animation advance one
                // step.
                if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
                {
                    //上线初始就是整体动画开始时间
                    onEventCallback_FightAnimStart();
                    onEventCallbackActionState();
                    //战斗播放技能类型模式
                    EventLib.Broadcast(UIFightScene_Event.ChangeScene, CheckGetAliveRole(m_iSelectedRolelogicID), true, true);
                    FightManager.Instance.m_kFightAnimation.AllowStepOnce();
                }
                else if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Finish)
                {
                    // A finished fight marks the game state for destruction and returns early,
                    // skipping the remaining setup.
                    GameManager.Instance.m_kGameState.m_bDestroy = true;
                    return;
                }
            }
            else
            {
                // Round 0 has no record yet, so the cache is filled from the fight instance with
                // each role's own HP.
                InitPlayerCacheData(null, false);
            }
        }
    }

    public GameObject kPanel_SafeArea
    {
        get
        {
            return m_kRcScript.Get("Panel_SafeArea");
        }
    }

    /// <summary>
    /// Stops any running fight animation first, then creates one scene per role with that role's
    /// battlefield skin. If no role uses the mirror ID, an extra mirror scene with skin 1001 is
    /// added so that one always exists. Finally it broadcasts ChangeScene for the selected role.
    /// </summary>
    void SpawnFightScene()
    {
        FightManager.Instance.m_kFightAnimation?.End();

        UIFight_Scene scene;
        bool hasMirror = false;
        foreach (var item in FightManager.Instance.m_kFightInstance.m_kRoleItemDict)
        {
            scene = new UIFight_Scene(m_kUIObject, m_kLeftPlayerInfo, m_kRightPlayerInfo, m_kUIFight_SceneRoot, item.Value.m_iLogicID, item.Value.m_iBatteFieldSkinID);
            scene.Creator("UIFight_Scene");
            scene.Start();
            scene.SpawnFightAnimation(FightManager.Instance.m_kFightAnimation);
            m_kUIFight_SceneList.Add(scene);
            if (item.Value.m_iLogicID == FightConfig.MIRROR_ROLE_ID)
            {
                hasMirror = true;
            }
        }
        if (!hasMirror)
        {
            scene = new UIFight_Scene(m_kUIObject, m_kLeftPlayerInfo, m_kRightPlayerInfo, m_kUIFight_SceneRoot, 
                FightConfig.MIRROR_ROLE_ID, 1001);
            scene.Creator("UIFight_Scene");
            scene.Start();
            scene.SpawnFightAnimation(FightManager.Instance.m_kFightAnimation);
            m_kUIFight_SceneList.Add(scene);
        }

        EventLib.Broadcast(UIFightScene_Event.ChangeScene, m_iSelectedRolelogicID, true, true);
    }

    /// <summary>
    /// Mirrors Start: it clears the button listeners, removes the same event listeners, ends the
    /// sub-panels and scenes, and empties the scene list so a later Start does not double them.
    /// </summary>
    public override void End()
    {
        base.End();
        m_kButton_AuraField.GetComponent<Button>().onClick.RemoveAllListeners();
        if (!m_bGameStateFightPlayBack)
        {
            EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallbackReadlyState);
            EventLib.RemoveListener(FightEvent.FightAnimStart, onEventCallback_FightAnimStart);
            EventLib.RemoveListener(FightEvent.ActionState, onEventCallbackActionState);
            EventLib.RemoveListener(FightEvent.SumaryState, onEventCallbackSumaryState);
            EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallbackFinishState);
        }

        EventLib.RemoveListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallbackSelectPlayer);
        EventLib.RemoveListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);

        m_kUIFight_PlayerInfo_SkillInfo_Left.End();

        m_kUISub_Fight_Top.End();
        m_kUISub_FateAndPlayer.End();

        foreach (UIFight_Scene item in m_kUIFight_SceneList)
        {
            item.End();
        }
        m_kUIFight_SceneList.Clear();
    }

    // bDefaultHpZero 未出现的人员血量默认赋值0
    public void InitPlayerCacheData(Dictionary<long, FightRecordRoleItem> kRoleItemDic, bool bDefaultHpZero = false)
    {
        // Record entries are added first; any instance role not in the record is then added, with
        // HP forced to 0 when bDefaultHpZero is set. Example: instance roles A, B and C with a
        // record holding A and B gives A and B from the record, and C from the instance with 0 HP.
        // A null record ignores the flag and copies every instance role unchanged.
        m_kPlayerCacheData.Clear();
        if (kRoleItemDic != null)
        {
            // First cache recordItem
            foreach (var item in kRoleItemDic)
            {
                m_kPlayerCacheData.Add(item.Key, new UIFight_CacheData(item.Value));
            }
            // Then cache others, set default hp
            foreach (var item in FightManager.Instance.m_kFightInstance.m_kRoleItemDict)
            {
                if (!m_kPlayerCacheData.ContainsKey(item.Key))
                {
                    var data = new UIFight_CacheData(item.Value);
                    if (bDefaultHpZero)
                    {
                        data.m_iCurrentHp = 0;
                    }
                    m_kPlayerCacheData.Add(item.Key, data);
                }
            }
        }
        else
        {
            foreach (var item in FightManager.Instance.m_kFightInstance.m_kRoleItemDict)
            {
                UIFight_CacheData data = new UIFight_CacheData(item.Value);
                m_kPlayerCacheData.Add(item.Key, data);
            }
        }
    }

    /// <summary>
    /// Flags every cached role at once; set true in the Action state and false in Summary.
    /// </summary>
    public void SetPlayerCacheDataFighting(bool bFighting)
    {
        foreach (var item in m_kPlayerCacheData)
        {
            item.Value.m_bPlayingFightAnim = bFighting;
        }
    }

    void onEventCallbackSumaryState()
    {
        // int.MaxValue asks for the latest record item, and roles missing from it are cached with
        // 0 HP.
        var fightRecordRoundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue);
        InitPlayerCacheData(fightRecordRoundItem.m_kRoleItemDic, true);
        SetPlayerCacheDataFighting(false);

        m_kUISub_FateAndPlayer.DisplayPlayerItem(true);
        m_kUISub_Fight_Top.DisPlayerInfo();
        RefreshBattleFightMenu();

        m_kUISub_FateAndPlayer.DisplayFightReport(true);

        //没有回放的时候退出FightAnimation
        FightManager.Instance.m_kFightAnimation.EndPlayingAnim();
        //播放Summary
        foreach (UIFight_Scene item in m_kUIFight_SceneList)
        {
            item.PlayAnim_Summary();
        }

        if (!m_bGameStateFightPlayBack)
        {
            FightRoleItem fightRoleItem;
            // The death popup appears only when the user is not watching another fight, their own
            // role has HP 0 or less, and this fight is not the one recorded as already exited.
            if (UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID == 0)
            {
                if (FightManager.Instance.m_kFightInstance.m_kRoleItemDict.TryGetValue(UserManager.Instance.RoleLogicID, out fightRoleItem))
                {
                    if (fightRoleItem.m_iCurrentHP <= 0 && UIFight_RoleDead.m_kExitFightLogicId != FightManager.Instance.m_kFightInstance.m_iFightLogicID)
                    {
                        UIManager.Instance.CreateSingleUI<UIFight_RoleDead>(UI_LAYOUT.Top);
                    }
                }
            }
        }
    }

    void onEventCallback_FightAnimStart()
    {
        //战斗表现开始
        PlayAnim_ActionFight_Start(FightManager.Instance.FightCurrentRound);
    }

    void onEventCallbackActionState()
    {
        // Rounds 1–5 use the opening track. Later rounds use another track when exactly two roles
        // remain in the latest record; otherwise Random.Range(0, 10) returns 0–9, and values 6–9
        // (4 in 10) pick the first name, 0–5 the second.
        if (FightManager.Instance.FightCurrentRound <= 5)
        {
            AudioManager.Instance.PlayBKMusic("Yinyue_kaiduan", false);
        }
        else
        {
            if (FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue).m_kRoleItemDic.Count == 2)
            {
                AudioManager.Instance.PlayBKMusic("Yinyue_zhandou2", false);
            }
            else
            {
                int rad = UnityEngine.Random.Range(0, 10);
                AudioManager.Instance.PlayBKMusic(rad > 5 ? "Yinyue_zhujiemian" : "Yinyue_zhandou1", false);
            }
        }
        // When not watching another fight (watch ID 0), the selection is forced back to the user's
        // own role.
        if (UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID == 0)
        {
            m_iSelectedRolelogicID = UserManager.Instance.RoleLogicID;
        }
        // The selection moves to a living role only when that role's match data is not marked
        // dirty.
        if (!FightManager.Instance.GetFightRoleItem(m_iSelectedRolelogicID).m_bMatchDataDirty)
        {
            m_iSelectedRolelogicID = CheckGetAliveRole(m_iSelectedRolelogicID);
        }
        //战斗展示中
        SetPlayerCacheDataFighting(true);
        m_kUISub_FateAndPlayer.DisplayPlayerItem(true);
        m_kUISub_FateAndPlayer.RefreshAllParams(false);
        m_kUISub_Fight_Top.DisPlayerInfo();
        m_kUISub_FateAndPlayer.DispPlayBuff(false);
        m_kUISub_FateAndPlayer.DisplayFightReportEffect(false);

        EventLib.Broadcast(UIManager_Event.UIOperation_SelectCharacter, m_iSelectedRolelogicID);

        // Forced because the state is Action here, where a plain refresh would be skipped.
        RefreshBattleFightMenu(true);
    }

    void PlayAnim_ActionFight_Start(int iRound)
    {
        // Record items are indexed from 0, so round N plays item N-1; round 3 uses item 2.
        FightRecordRoundItem fightRecordRoundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(iRound - 1);
        if (fightRecordRoundItem == null)
        {
            LoggerLib.Error($"FightManager.Instance.m_kFightRecord.GetFightRecordItem(iRound - 1) is null iRound = {iRound}");
            return;
        }
        foreach (UIFight_Scene item in m_kUIFight_SceneList)
        {
            // Scenes for roles missing from this round's record are reset and shown in the ready
            // pose instead of fighting.
            if (fightRecordRoundItem.m_kRoleItemDic.ContainsKey(item.m_iRoleLogicId))
            {
                item.PlayAnim_ActionFight(fightRecordRoundItem);
            }
            else
            {
                item.ResetSpine();
                item.PlayAnim_Ready();
            }
        }
    }

    void PlayAnim_ActionPlayBackFight_Start(int iRound)
    {
        // Same round-to-index mapping as the live version, but it plays the playback animation.
        FightRecordRoundItem fightRecordRoundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(iRound - 1);
        foreach (UIFight_Scene item in m_kUIFight_SceneList)
        {
            if (fightRecordRoundItem.m_kRoleItemDic.ContainsKey(item.m_iRoleLogicId))
            {
                item.PlayAnim_ActionPlayBackFight(fightRecordRoundItem);
            }
            else
            {
                item.ResetSpine();
                item.PlayAnim_Ready();
            }
        }
    }

    /// <summary>
    /// Entry point for playback: it refreshes the panels, ends any live animation, resets every
    /// scene from the round's report, then plays that round.
    /// </summary>
    public void PlayAnim_PlayBack(int iRound)
    {
        m_kUISub_FateAndPlayer.RefreshAllParams(true);
        m_kUISub_Fight_Top.DisPlayerInfo();
        m_kUISub_FateAndPlayer.DispPlayBuff(false);
        FightManager.Instance.m_kFightAnimation.EndPlayingAnim();
        //回放的时候退出FightAnimation
        ResetPlayerSpineByRecord(iRound);
        PlayAnim_ActionPlayBackFight_Start(iRound);
    }

    void ResetPlayerSpineByRecord(int iRound)
    {
        // Two passes: every scene is set to its ready state before any is reset from the report.
        foreach (UIFight_Scene item in m_kUIFight_SceneList)
        {
            item.PlayAnim_Ready(false);
        }
        foreach (UIFight_Scene item in m_kUIFight_SceneList)
        {
            item.ResetSpineByReport(iRound);
        }
    }

    /// <summary>
    /// Spines are reset on all scenes before any plays the ready animation.
    /// </summary>
    public void ResetPlayerSpine(bool bResetSpine = false, bool bPlayAnim = false)
    {
        foreach (UIFight_Scene item in m_kUIFight_SceneList)
        {
            item.ResetSpine(bResetSpine);
        }
        foreach (UIFight_Scene item in m_kUIFight_SceneList)
        {
            item.PlayAnim_Ready(bPlayAnim);
        }
    }

    /// <summary>
    /// True until the first Ready state; that first pass does a full spine reset and a full panel
    /// refresh, and later passes only redraw the top info.
    /// </summary>
    private bool bFristReady = true;
    void onEventCallbackReadlyState(int iRound)
    {
        var fightRecordRoundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue);
        // Integer division: with 8 roles the limit is 4, so 5 survivors pick the first ready track
        // and 4 pick the second; with 7 roles the limit is 3. A missing record also picks the
        // first track.
        if (fightRecordRoundItem == null || fightRecordRoundItem.m_kRoleItemDic.Count > FightManager.Instance.m_kFightInstance.m_kRoleItemDict.Count / 2)
        {
            AudioManager.Instance.PlayBKMusic("Yinyue_zhunbei1", false);
        }
        else
        {
            AudioManager.Instance.PlayBKMusic("Yinyue_zhunbei2", false);
        }
        // The report effect shows only from round 2 on, when a previous round exists.
        if (iRound > 1)
        {
            m_kUISub_FateAndPlayer.DisplayFightReportEffect(true);
        }
        // Uses the previous round's match record; if it is missing, ?. passes null and the cache
        // is rebuilt from the instance at full HP.
        InitPlayerCacheData(FightManager.Instance.m_kFightRecord.GetMatchRecordItem(iRound - 1)?.m_kRoleItemDic, true);
        m_kRcScript.Get("Panel_Waite").SetActive(false);

        ResetPlayerSpine(bResetSpine: bFristReady);
        if (bFristReady)
        {
            bFristReady = false;
            RefreshAllPars();//预告
        }
        else
        {
            m_kUISub_Fight_Top.DisPlayerInfo();
        }

        //战斗准备状态
        if (m_bGameStateFightPlayBack)
        {
            // Playback stops after the spine and panel refresh; the selection broadcast and aura
            // field are live-only.
            return;
        }
        m_kUISub_FateAndPlayer.DisplayPlayerItem(true);
        if (UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID == 0)
        {
            EventLib.Broadcast(UIManager_Event.UIOperation_SelectCharacter, CheckGetAliveRole(UserManager.Instance.RoleLogicID));
            // The aura field opens automatically only for the user's own living role.
            if (FightManager.Instance.FightPlayerRoleItem != null && FightManager.Instance.FightPlayerRoleItem.m_iCurrentHP > 0)
            {
                OpenUIAuraField();
            }
        }
    }

    void OpenUIAuraField()
    {
        // Closes any open fight report first. It creates the aura field only if none exists and
        // the fight is not finished; in guide fights it is created but hidden.
        var uIFightReport = UIManager.Instance.GetSingleUI<UIFightReport>();
        if (uIFightReport != null)
        {
            uIFightReport.End();
        }
        var uIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (uIAuraField == null && FightManager.Instance.FightCurrentState != FIGHT_STATE.Finish)
        {
            uIAuraField = UIManager.Instance.CreateUI<UIAuraField>(UI_LAYOUT.Normal, this, m_iSelectedRolelogicID);
            if (FightManager.Instance.m_kFightInstance.m_kFightType == FIGHT_TYPE.Guide)
            {
                uIAuraField.m_kUIObject.SetActive(false);
            }
            else
            {
                uIAuraField.SwitchMainPanel(true);
            }
            UIManager.Instance.GetSingleUI<UITipsSkillRecommend>()?.End();
            // Sends a touch-down event with an empty list right after the panel opens.
            EventLib.Broadcast(UIManager_Event.TouchInput_Down, new List<string>());
        }
    }

    void onEventCallbackSelectPlayer(long kPlayerLogicId)
    {
        // Stored before the refreshes below, since each of them reads the selected ID.
        m_iSelectedRolelogicID = kPlayerLogicId;
        m_kUISub_Fight_Top.DisPlayerInfo();
        RefreshBattleFightMenu();
        RefreshWuXingIcon();
        EventLib.Broadcast(UIFightScene_Event.ChangeScene, kPlayerLogicId, true, true);
    }

    void onEventCallbackFightAnimEnd(long logicId)
    {
        // Copies the latest record's data into the cache entry of the role whose animation ended;
        // roles absent from that record leave the cache unchanged.
        var fightRecordRoundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue);
        foreach (var item in fightRecordRoundItem.m_kRoleItemDic)
        {
            if (item.Key == logicId)
            {
                m_kPlayerCacheData[logicId].Init(item.Value);
            }
        }
    }

    void onEventCallbackFinishState(long iWinPlayerLogicID)
    {
    }

    public void RefreshAllPars()
    {
        // Same dirty-data rule as the Action handler: only clean match data lets the selection
        // move to a living role.
        if (!FightManager.Instance.GetFightRoleItem(m_iSelectedRolelogicID).m_bMatchDataDirty)
        {
            m_iSelectedRolelogicID = CheckGetAliveRole(m_iSelectedRolelogicID);
        }
        m_kUISub_FateAndPlayer.RefreshAllParams();
        m_kUISub_Fight_Top.DisPlayerInfo();
        m_kUISub_FateAndPlayer.DispPlayBuff(false);
        RefreshBattleFightMenu();
        RefreshWuXingIcon();
    }

    void RefreshWuXingIcon()
    {
        // In playback the element comes from the record, otherwise from the live role item. The
        // sprite name is the prefix plus the lowercased enum name, so a value named X loads
        // pic_zhandou_x.
        if (GameManager.Instance.m_kGameState is GameStateFightPlayBack)
        {
            FightRecordRoleItem fightRecordRoleItem = FightManager.Instance.GetFightRoleItem_ByRecord(m_iSelectedRolelogicID);
            if (fightRecordRoleItem != null)
            {
                WuXingType wuXingType = fightRecordRoleItem.m_kWuXing;
                string s = "pic_zhandou_" + wuXingType.ToString().ToLower();
                m_kButton_AuraField.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(s, "DynUI_Utility");
            }
        }
        else
        {
            FightRoleItem fightRoleItem = FightManager.Instance.GetFightRoleItem(m_iSelectedRolelogicID);
            if (fightRoleItem != null)
            {
                WuXingType wuXingType = fightRoleItem.m_kWuXing;
                string s = "pic_zhandou_" + wuXingType.ToString().ToLower();
                m_kButton_AuraField.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(s, "DynUI_Utility");
            }
        }
    }

    /// <summary>
    /// With no record: returns the input when the user has a fight logic ID above 0, otherwise the
    /// first instance role (First throws on an empty dictionary). With a record: returns the
    /// requested ID if it has HP left; else the first living role in iteration order; else 0.
    /// Example: {A:0, B:5, C:3} gives C when asked for C and B when asked for A.
    /// </summary>
    long CheckGetAliveRole(long iRoleLogicID)
    {
        long result = 0;
        var fightRecordRoundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue);
        if (fightRecordRoundItem == null)
        {
            if (UserManager.Instance.m_kUserAsset.m_iFightLogicID > 0)
            {
                return iRoleLogicID;
            }
            //预告阶段没有回放数据，直接选择第一个角色
            return FightManager.Instance.m_kFightInstance.m_kRoleItemDict.First().Key;
        }
        foreach (var item in fightRecordRoundItem.m_kRoleItemDic)
        {
            if (item.Key == iRoleLogicID && item.Value.m_kRemainHp > 0)
            {
                result = iRoleLogicID;
                break;
            }
            if (result == 0 && item.Value.m_kRemainHp > 0)
            {
                result = item.Key;
            }
        }
        return result;
    }

    public void RefreshBattleFightMenu(bool force = false)
    {
        // Only the live fight state refreshes this menu; playback and other states return at once.
        if (!(GameManager.Instance.m_kGameState is GameStateFight))
        {
            return;
        }
        // 没在hold状态刷新面板下面技能
        if (force || FightManager.Instance.FightCurrentState != FIGHT_STATE.Action)
        {
            m_kUIFight_PlayerInfo_SkillInfo_Left.InitBaseInfo_InReadyState(m_iSelectedRolelogicID);
            m_kRightPlayerInfo.SetActive(false);
        }
    }

    void onClickButtonPlayerInfo(long playerlogicID)
    {
        // Unlike OpenUIAuraField, this creates the aura field without checking whether one is
        // already open.
        UIManager.Instance.CreateUI<UIAuraField>(UI_LAYOUT.Normal, this, playerlogicID);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // The null-conditionals let Update run safely before Start has created the sub-panels.
        m_kUISub_Fight_Top?.Update(dt);
        m_kUISub_FateAndPlayer?.Update(dt);
    }

    /// <summary>
    /// Filled by SpawnFightScene and cleared by End; every animation and reset loop walks it.
    /// </summary>
    List<UIFight_Scene> m_kUIFight_SceneList = new List<UIFight_Scene>();
    UIFight_PlayerInfo_SkillInfo m_kUIFight_PlayerInfo_SkillInfo_Left;
}
