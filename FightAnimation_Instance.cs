/*
 * Plays one recorded fight round as a timed show between a left and a right Spine character, and
 * keeps the HP bars, floating numbers and effects in step with it. Start wires both role holders
 * to the scene's spines and skill panels. The Generate methods pick the round record and decide
 * which role stands left and which right. Update then drives a state machine: each step plays the
 * next batch of paused DOTween sequences, waits for the longest one, and then queues the next
 * phase. Builder methods create sequences through FetchOneSequence and group them into batches
 * with AddSequence and IncreaseSequenceIndex. Effects carry EffectTag, so ClearAllEffect removes
 * only this instance's effects.
 */
using System.Collections.Generic;
using System;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine.UI;
using UnityEngine;
using Spine.Unity;
using Common;

// 游戏战斗动画基类
public class FightAnimation_Instance
{
    /// <summary>
    /// Chooses how home field is judged. GeneratePlayFightAnimation sets it to Fight under the
    /// fight or playback game states and to JiangHu otherwise; GeneratePlayJiangHuFightAnimation
    /// always sets JiangHu, which makes CheckIsHomeField return true.
    /// </summary>
    private FightAnimation_Instance_Enum m_iType = FightAnimation_Instance_Enum.Fight;
    private const int MAX_SPEED = 100;
    /// <summary>
    /// While false, GeneratePlayFightAnimation, StartPlayEntrance, Update and GetSpineAnim_Summary
    /// return early and do nothing.
    /// </summary>
    public bool m_bEnable = true;
    /// <summary>
    /// Current phase of the show. NONE and FIGHTANIMEND stop Update from advancing; the entrance
    /// sequences' callbacks change it while they play, not only PlayingAnimFighting.
    /// </summary>
    private FIGHTANIM_STATE mState;
    /// <summary>
    /// True for the phases from LATERENTRANCE onward. PlayingAnimFighting only moves to the buff
    /// phase when the entrance phase has reached one of these states by the time its queue runs
    /// dry.
    /// </summary>
    public bool IsSeneceMerge
    {
        get { return mState == FIGHTANIM_STATE.LATERENTRANCE
                    || mState == FIGHTANIM_STATE.ADDBUFF
                    || mState == FIGHTANIM_STATE.CENTERHEDGE
                    || mState == FIGHTANIM_STATE.SKILLANIM
                    || mState == FIGHTANIM_STATE.WINORLOSE
                    || mState == FIGHTANIM_STATE.FIGHTANIMEND; }
    }
    /// <summary>
    /// Set by Start. It decides home field, names EffectTag, and is the id whose round record
    /// GeneratePlayFightAnimation looks up.
    /// </summary>
    public long m_iMainRoleLogicId;
    /// <summary>
    /// Filled from the main role record's m_kAgainstRoleID, so GetSpineAnim_Lose can broadcast
    /// AnimEnd for both participants.
    /// </summary>
    public long m_iEnemyRoleLogicId;

    public FightRecordRoleItem LeftRecordRoleItem { get { return m_kLeftRoleInfo.m_kRecordRoleItem; } }
    public FightRecordRoleItem RightRecordRoleItem { get { return m_kRightRoleInfo.m_kRecordRoleItem; } }
    /// <summary>
    /// The main role id is built into the tag, so several instances can share EffectManager and
    /// still clear only their own effects.
    /// </summary>
    public string EffectTag { get { return string.Format("FightAnimation_Instance{0}", m_iMainRoleLogicId); } }

    /// <summary>
    /// Must run before any Generate or Start method, because it creates both role holders that
    /// every later method dereferences. Each side's skill panel is created from the scene's
    /// player-info ReferenceCollector and started with this instance as its argument.
    /// </summary>
    public void Start(UIFight_Scene kUIFight_Scene, long iMainRoleLogicID)
    {
        m_iMainRoleLogicId = iMainRoleLogicID;
        m_kLeftRoleInfo = new FightAnimation_RoleInfo(true);
        m_kRightRoleInfo = new FightAnimation_RoleInfo(false);
        m_kUIFight_Scene = kUIFight_Scene;
        m_kLeftRoleInfo.m_kSpine = kUIFight_Scene.m_kLeftSpine;
        m_kRightRoleInfo.m_kSpine = kUIFight_Scene.m_kRightSpine;
        m_kBGSpine = kUIFight_Scene.m_kBGSpine;

        m_kLeftRoleInfo.kRc = kUIFight_Scene.m_kFight_LeftPlayerInfo.GetComponent<ReferenceCollector>();
        m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo = new UIFight_PlayerInfo_SkillInfo(m_kLeftRoleInfo);
        m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.Creator(m_kLeftRoleInfo.kRc.Get("UIFight_PlayerInfo_SkillInfo"));
        m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.Start(new object[] { this });

        m_kRightRoleInfo.kRc = kUIFight_Scene.m_kFight_RightPlayerInfo.GetComponent<ReferenceCollector>();
        m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo = new UIFight_PlayerInfo_SkillInfo(m_kRightRoleInfo);
        m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.Creator(m_kRightRoleInfo.kRc.Get("UIFight_PlayerInfo_SkillInfo"));
        m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.Start(new object[] { this });

        // Rest positions of the spine holders, captured once here. GetSpineAnim_CenterHedge moves
        // both holders back to these after the clash.
        m_kLeftRoleInfo.m_kStdPos = m_kLeftRoleInfo.m_kSpine.transform.parent.localPosition;
        m_kRightRoleInfo.m_kStdPos = m_kRightRoleInfo.m_kSpine.transform.parent.localPosition;
    }

    /// <summary>
    /// Decides which record stands on the left. If the main role is on home field, it goes left;
    /// otherwise its opponent does. The right side is always the left role's opponent. Example:
    /// main role A is away against B, so B goes left and A goes right, and CheckIsHomeField later
    /// returns false.
    /// </summary>
    public void GeneratePlayFightAnimation(FightRecordRoundItem kRecordRoundItem)
    {
        // The type is set even when the instance is disabled, so CheckIsHomeField stays consistent
        // with the game state.
        m_iType = GameManager.Instance.m_kGameState is GameStateFight || GameManager.Instance.m_kGameState is GameStateFightPlayBack ? FightAnimation_Instance_Enum.Fight : FightAnimation_Instance_Enum.JiangHu;
        if (!m_bEnable)
        {
            return;
        }
        m_kRecordRoundItem = kRecordRoundItem;
        // A round with no record for the main role is logged and leaves the left and right records
        // as they were.
        if (!m_kRecordRoundItem.m_kRoleItemDic.ContainsKey(m_iMainRoleLogicId))
        {
            LoggerLib.Error(string.Format("未能找到战报信息{0}", m_iMainRoleLogicId));
            return;
        }
        FightRecordRoleItem kRoleItem1 = m_kRecordRoundItem.m_kRoleItemDic[m_iMainRoleLogicId];
        m_iEnemyRoleLogicId = kRoleItem1.m_kAgainstRoleID;
        long m_iMyLogicId;                                                                              // 初始化自己
        if (kRoleItem1.m_bHomeFiled)
        {
            m_iMyLogicId = m_iMainRoleLogicId;
        }
        else
        {
            m_iMyLogicId = kRoleItem1.m_kAgainstRoleID;
        }
        m_kLeftRoleInfo.m_kRecordRoleItem = m_kRecordRoundItem.m_kRoleItemDic[m_iMyLogicId];                    
        m_kRightRoleInfo.m_kRecordRoleItem = m_kRecordRoundItem.m_kRoleItemDic[LeftRecordRoleItem.m_kAgainstRoleID];    // 初始化对手

        mState = FIGHTANIM_STATE.NONE;
    }
    /// <summary>
    /// Demands exactly two records. The first value met while enumerating the dictionary goes left
    /// and the second goes right, so the sides follow the dictionary's enumeration order and not
    /// the ids. Unlike GeneratePlayFightAnimation, it does not reset mState.
    /// </summary>
    public bool GeneratePlayJiangHuFightAnimation(FightRecordRoundItem kRecordRoundItem)
    {
        ClearAllEffect();
        m_iType = FightAnimation_Instance_Enum.JiangHu;
        if(kRecordRoundItem.m_kRoleItemDic.Count != 2)
        {
            LoggerLib.Error("对战数目必须为2");
            return false;
        }
        FightRecordRoleItem kRoleItem1 = null;
        FightRecordRoleItem kRoleItem2 = null;
        foreach(var pair in kRecordRoundItem.m_kRoleItemDic.Values)
        {
            if(kRoleItem1 == null)
            {
                kRoleItem1 = pair;
            }
            else
            {
                kRoleItem2 = pair;
            }
        }
        m_kRecordRoundItem = kRecordRoundItem;
        m_kLeftRoleInfo.m_kRecordRoleItem = kRoleItem1;                    
        m_kRightRoleInfo.m_kRecordRoleItem = kRoleItem2;
        return true;
    }
    /// <summary>
    /// Drops any queued or running sequences first, so an entrance never stacks on a previous show.
    /// It then queues the entrance as the first batch for Update to play.
    /// </summary>
    public void StartPlayEntrance()
    {
        if (!m_bEnable)
        {
            return;
        }
        ForceEndAllSequence();
        mState = FIGHTANIM_STATE.PREENTRANCE;
        AddSequence(GetAnim_EntranceAnim(0));
        m_kCurrentTime = FightManager.Instance.FightStateActionTime;
    }
    /// <summary>
    /// The JiangHu counterpart. It has no m_bEnable check and does not reset m_kCurrentTime;
    /// GetAnim_JiangHuEntranceAnim sets the state to LATERENTRANCE while it is being built.
    /// </summary>
    public void StartJiangHuPlayEntrance()
    {
        ForceEndAllSequence();
        mState = FIGHTANIM_STATE.PREENTRANCE;
        AddSequence(GetAnim_JiangHuEntranceAnim(0));
    }
    /// <summary>
    /// Seeds each side's per-grid HP tables from every entry, acting or not (bExcludeZero is
    /// false). SubSkillInfoAction later indexes those tables, so this must run before any skill or
    /// clash sequence fires.
    /// </summary>
    public void StartPlayFight()
    {
        CalBattleRoleHp(GetTargetAnimList(LeftRecordRoleItem, -1, false), true);
        CalBattleRoleHp(GetTargetAnimList(RightRecordRoleItem, -1, false), false);

        // 如果是战报手动修改倍速
        bManualSpeed = !(GameManager.Instance.m_kGameState is GameStateFight);
    }
    /// <summary>
    /// Also calls End on both role holders, unlike EndPlayingAnim, which only disables them.
    /// </summary>
    public void End()
    {
        EndPlayingAnim();
        m_kLeftRoleInfo.End();
        m_kRightRoleInfo.End();
    }
    /// <summary>
    /// Stops the show in place. It hides both role holders, restores time scale, resets the state
    /// to NONE so Update idles, kills every tracked sequence, ends the aura animation if it is
    /// still alive, and clears this instance's tagged effects.
    /// </summary>
    public void EndPlayingAnim()
    {
        m_kLeftRoleInfo.Enable(false);
        m_kRightRoleInfo.Enable(false);
        ResetGameSpeed();
        mState = FIGHTANIM_STATE.NONE;
        ForceEndAllSequence();
        if (kUIAuraField_EndAnimi != null && !kUIAuraField_EndAnimi.m_bDestory)
        {
            kUIAuraField_EndAnimi.End();
        }
        kUIAuraField_EndAnimi = null;
        ClearAllEffect();
    }
    /// <summary>
    /// Besides killing sequences, it empties the pending skill-description queues, so no text from
    /// a stopped show pops up later.
    /// </summary>
    void ForceEndAllSequence()
    {
        leftSpineSkillDes.Clear();
        rightSpineSkillDes.Clear();
        mNeedPlaySequenceList.Clear();
        ClearAllSequence();
    }
    /// <summary>
    /// Runs one frame of the state machine. dt is capped at the remaining countdown, so a batch
    /// ends exactly at 0 and not below it. The loop then starts the following batches in the same
    /// frame until one has a positive length or the show stops. Example: a batch of 1500 with 12
    /// left and deltaTime 16 steps by only 12 and reaches 0, and the next batch starts in that
    /// frame.
    /// </summary>
    public void Update(float deltaTime, float unscaleddt)
    {
        if (!m_bEnable)
        {
            return;
        }
        if (mState == FIGHTANIM_STATE.NONE)
        {
            return;
        }
        if (mState == FIGHTANIM_STATE.FIGHTANIMEND)
        {
            return;
        }
        // A paused fight freezes both the countdown and the skill-description queue.
        if (FightManager.Instance.m_kFightInstance !=null && FightManager.Instance.m_kFightInstance.IsPause)
        {
            return;
        }
        PopDisplaySkillDes(unscaleddt);
        
        float dt = unscaleddt * Time.timeScale;
        // 改为 传入当前动画播放进度，否则会膨胀
        dt = deltaTime;
        // PlaySequenceList returns -1 when the queue is empty. Clamping to 0 keeps dt from going
        // negative after such a step.
        m_kCountDownTime = Math.Max(0, m_kCountDownTime);
        dt = Math.Min(dt, m_kCountDownTime);
        m_kCurrentTime += dt;
        PlayingAnimFighting(dt);
        // 递归播放
        while (m_kCountDownTime <= 0)
        {
            if (mState == FIGHTANIM_STATE.NONE || mState == FIGHTANIM_STATE.FIGHTANIMEND)
            {
                break;
            }
            PlayingAnimFighting(0);
        }
    }
    /// <summary>
    /// Ignored while the instance is not active. A negative speed is only logged. A request for 1
    /// in manual mode restores the playback state's PlaySpeed instead of real time, and any other
    /// value is written to Time.timeScale directly.
    /// </summary>
    public void SetGameSpeed(float speed)
    {
        if (!m_bActiving)
        {
            return;
        }
        if (speed < 0)
        {
            Debug.LogError(string.Format("{0}less than 0.0", speed));
        }
        else if (speed == 1 && bManualSpeed)
        {
            Time.timeScale = ((GameStateFightPlayBack)GameManager.Instance.m_kGameState).PlaySpeed;
        }
        else
        {
            Time.timeScale = speed;
        }
    }
    /// <summary>
    /// In manual mode under the playback state, it returns to that state's PlaySpeed; in every
    /// other case, to 1.
    /// </summary>
    public void ResetGameSpeed()
    {
        if (bManualSpeed)
        {
            if (GameManager.Instance.m_kGameState != null && GameManager.Instance.m_kGameState is GameStateFightPlayBack)
            {
                Time.timeScale = ((GameStateFightPlayBack)GameManager.Instance.m_kGameState).PlaySpeed;
            }
            else
            {
                Time.timeScale = 1;
            }
        }
        else
        {
            Time.timeScale = 1;
        }
    }
    /// <summary>
    /// Each phase follows the same pattern. When the countdown is spent, it plays the next batch;
    /// when the queue is empty (-1), it builds the next phase's batches and moves on. Otherwise it
    /// just counts down by dt. Order: entrance, ADDBUFF, CENTERHEDGE, SKILLANIM, WINORLOSE, end.
    /// </summary>
    private void PlayingAnimFighting(float dt)
    {
        switch (mState)
        {
            case FIGHTANIM_STATE.PREENTRANCE:           // 爆出人物信息
            case FIGHTANIM_STATE.ENTRANCING:            // 敌人出场
            case FIGHTANIM_STATE.LATERENTRANCE:         // 敌人出场：强制刷新
                if (m_kCountDownTime <= 0)
                {
                    m_kCountDownTime = PlaySequenceList();
                    if (m_kCountDownTime == -1)
                    {
                        // On home field, the phase only advances once the entrance callbacks have
                        // reached LATERENTRANCE. Away from home, an empty queue ends the show at
                        // once, with no buff, clash or skill phases.
                        if (CheckIsHomeField())
                        {
                            if (IsSeneceMerge)
                            {
                                mState = FIGHTANIM_STATE.ADDBUFF;
                                SpawnAnim_PreBuff();                                // 出发buff
                                break;
                            }
                        }
                        else
                        {
                            AnimFightingEnd();
                        }
                    }
                }
                else
                {
                    m_kCountDownTime -= dt;
                }
            break;
            case FIGHTANIM_STATE.ADDBUFF:           // buff打出
                if (m_kCountDownTime <= 0)
                {
                    m_kCountDownTime = PlaySequenceList();
                    if (m_kCountDownTime == -1)
                    {
                        // The clash is queued only after every buff batch has finished.
                        mState = FIGHTANIM_STATE.CENTERHEDGE;
                        AddSequence(GetSpineAnim_CenterHedge(0));
                    }
                }
                else
                {
                    m_kCountDownTime -= dt;
                }
            break;
            case FIGHTANIM_STATE.CENTERHEDGE:             // 开始战斗
                if (m_kCountDownTime <= 0)
                {
                    m_kCountDownTime = PlaySequenceList();
                    if (m_kCountDownTime == -1)
                    {
                        mState = FIGHTANIM_STATE.SKILLANIM;
                        SpawnAnim_Skill();
                    }
                }
                else
                {
                    m_kCountDownTime -= dt;
                }
            break;
            case FIGHTANIM_STATE.SKILLANIM:             // 攻击动画释放
                if (m_kCountDownTime <= 0)
                {
                    m_kCountDownTime = PlaySequenceList();
                    if (m_kCountDownTime == -1)
                    {
                        mState = FIGHTANIM_STATE.WINORLOSE;
                        // Any result other than Win for the left record makes the left spine play
                        // the losing animation.
                        if (LeftRecordRoleItem.m_kResultState == FIGHT_RESULT_STATE.Win)
                        {
                            AddSequence(GetSpineAnim_Lose(m_kRightRoleInfo.m_kSpine, 0));
                        }
                        else
                        {
                            AddSequence(GetSpineAnim_Lose(m_kLeftRoleInfo.m_kSpine, 0));
                        }
                    }
                }
                else
                {
                    m_kCountDownTime -= dt;
                }
            break;
            case FIGHTANIM_STATE.WINORLOSE:                 // 胜利或者输出
                if (m_kCountDownTime <= 0)
                {
                    m_kCountDownTime = PlaySequenceList();
                    if (m_kCountDownTime == -1)
                    {
                        AnimFightingEnd();
                    }
                }
                else
                {
                    m_kCountDownTime -= dt;
                }
            break;
            default:
                break;
        }
    }

    /// <summary>
    /// Marks the end of the show, after which Update stops advancing. If stepping is active,
    /// EndSteping restores speed and HP bars at once.
    /// </summary>
    private void AnimFightingEnd ()
    {
        mState = FIGHTANIM_STATE.FIGHTANIMEND;
        if (m_bAnimSteping)
        {
            // 如果处于步进中， 直接重置所有状态
            EndSteping();
        }
    }
    #region 步进相关
    private bool m_bAnimSteping;
    bool bManualSpeed = false;
    public bool bAllowStepOnce = false;
    /// <summary>
    /// Advances both spines' animation state by 100 so they reach their final poses. It then
    /// restores game speed and sets the HP bars without animation.
    /// </summary>
    private void EndSteping()
    {
        bAllowStepOnce = false;
        if (m_kLeftRoleInfo == null || m_kRightRoleInfo == null)
        {
            return;
        }
        m_bAnimSteping = false;
        m_kLeftRoleInfo?.m_kSpine.Update(100);
        m_kRightRoleInfo?.m_kSpine.Update(100);
        ResetGameSpeed();
        SynAllHpImage(false);
    }
    #endregion
    public bool m_bActiving = false;
    #region Sequence相关
    /// <summary>
    /// Adds to the newest batch, creating the first batch if there is none. Sequences in one batch
    /// start together, and callers open a new batch with IncreaseSequenceIndex before a group that
    /// must wait for the previous one.
    /// </summary>
    private void AddSequence(Sequence se)
    {
        if(mNeedPlaySequenceList.Count == 0)
        {
            IncreaseSequenceIndex();
        }
        mNeedPlaySequenceList[mNeedPlaySequenceList.Count - 1].Add(se);
    }
    private void IncreaseSequenceIndex()
    {
        mNeedPlaySequenceList.Add(new List<Sequence>());
    }
    /// <summary>
    /// Every sequence fetched or played, tracked so ClearAllSequence can kill it.
    /// </summary>
    List<Sequence> m_kAliveSequenceList = new List<Sequence>();
    /// <summary>
    /// Pending batches in play order. Index 0 is the next batch PlaySequenceList starts.
    /// </summary>
    List<List<Sequence>> mNeedPlaySequenceList = new List<List<Sequence>>();
    /// <summary>
    /// HP bar fill tweens from SynAllHpImage, kept apart so Active(false) can cancel them without
    /// touching the show's sequences.
    /// </summary>
    List<TweenerCore<float, float, FloatOptions>> m_kOnlyActiveSequnceList = 
        new List<TweenerCore<float, float, FloatOptions>>();
    /// <summary>
    /// Takes the oldest batch off the queue and plays its live, non-null sequences. It returns the
    /// longest duration in seconds times 1000, or -1 when the queue is empty. Example: durations
    /// 0.5 and 1.2 return 1200. A batch whose longest duration is 0, such as an empty one, is still
    /// played and then skipped by recursing to the next batch.
    /// </summary>
    private float PlaySequenceList()
    {
        float result = 0;
        if (mNeedPlaySequenceList.Count == 0)
        {
            return -1;
        }
        var skList = mNeedPlaySequenceList[0];
        mNeedPlaySequenceList.RemoveAt(0);
        foreach(var se in skList)
        {
            if (se == null)
            {
                Debug.LogError(se);
                continue;
            }
            if (se.IsActive())
            {
                result = Math.Max(result, se.Duration());
                se.Play();
                m_kAliveSequenceList.Add(se);
            }
        }
        if(result == 0)
        {
            return PlaySequenceList();
        }
        return result * 1000;
    }
    /// <summary>
    /// Every sequence from here is tracked for ClearAllSequence. Builders pause it at once, so it
    /// starts only when PlaySequenceList plays its batch. Sequences left unpaused, as in
    /// SubSkillInfoAction and AddDisplayNumEffect, run under DOTween's autoplay setting.
    /// </summary>
    Sequence FetchOneSequence()
    {
        Sequence se = DOTween.Sequence();
        m_kAliveSequenceList.Add(se);
        return se;
    }
    /// <summary>
    /// Kill(false) stops the sequences without completing them, so pending callbacks such as HP
    /// changes or state changes never fire.
    /// </summary>
    private void ClearAllSequence()
    {
        foreach (var se in m_kAliveSequenceList)
        {
            if (se.IsActive())
            {
                se.Kill(false);
            }
        }
        m_kAliveSequenceList.Clear();
        foreach (var se in m_kOnlyActiveSequnceList)
        {
            if (se.IsActive())
            {
                se.Kill(false);
            }
        }
        m_kOnlyActiveSequnceList.Clear();
    }
    #endregion

    #region AnimInfo 动画查询
    UIFight_Scene m_kUIFight_Scene;
    SkeletonGraphic m_kBGSpine;
    FightRecordRoundItem m_kRecordRoundItem;
    FightAnimation_RoleInfo m_kLeftRoleInfo;
    FightAnimation_RoleInfo m_kRightRoleInfo;
    float m_kCountDownTime;
    float m_kCurrentTime;
    List<(string, Color)> leftSpineSkillDes = new List<(string, Color)>();
    List<(string, Color)> rightSpineSkillDes = new List<(string, Color)>();
    /// <summary>
    /// Merges both sides' entries and sorts them by PlayAnimSequenceSpeed, highest first. List.Sort
    /// is not stable, so entries with equal speed may come out in either order.
    /// </summary>
    private List<FightAnimInfo> GetAllAnimList(int kAnimType = -1, bool bExcludeZero = true)
    {
        var kLeftList = GetTargetAnimList(LeftRecordRoleItem, kAnimType, bExcludeZero);
        kLeftList.AddRange(GetTargetAnimList(RightRecordRoleItem, kAnimType, bExcludeZero));
        kLeftList.Sort((left, right) =>
        {
            return right.PlayAnimSequenceSpeed.CompareTo(left.PlayAnimSequenceSpeed);
        });
        return kLeftList;
    }
    /// <summary>
    /// Collects fate entries first, then skill entries, for one role. It skips non-acting entries
    /// when bExcludeZero is set and entries whose type differs when kAnimType is not -1, then sorts
    /// by PlayAnimSequenceSpeed, highest first. With no round record it returns an empty list.
    /// </summary>
    private List<FightAnimInfo> GetTargetAnimList(FightRecordRoleItem kRoleItem, int kAnimType = -1, bool bExcludeZero = true)
    {
        List<FightAnimInfo> kLeftList = new List<FightAnimInfo>();
        if(m_kRecordRoundItem == null)
        {
            return kLeftList;
        }

        // 天命
        foreach (var fate in m_kRecordRoundItem.GetRoleFateList(kRoleItem.m_iRoleLogicID))
        {
            if (bExcludeZero && !fate.IsAction)
            {
                continue;
            }
            FightAnimInfo kAnimInfo = new FightAnimInfo(fate.m_kObject.iAnimID, fate.m_kObject.iLevel, fate);
            // A fate entry with no config object bypasses the type filter.
            // DeleteToFindNextFightAnim later drops such entries.
            if (kAnimInfo.m_kObject != null && kAnimType != -1 && kAnimInfo.m_kObject.iType != kAnimType)
            {	// AnimationID 可以等于0
                continue;
            }
            kLeftList.Add(kAnimInfo);
        }
        // 技能
        foreach (var skill in m_kRecordRoundItem.GetRoleSkillList(kRoleItem.m_iRoleLogicID))
        {
            if (bExcludeZero && !skill.IsAction)
            {
                continue;
            }
            FightAnimInfo kAnimInfo = new FightAnimInfo(skill.m_kObject.iAnimID, skill.m_iStarLevel, skill);
            if (kAnimType != -1 && kAnimInfo.m_kObject.iType != kAnimType)
            {	// AnimationID 可以等于0
                continue;
            }
            kLeftList.Add(kAnimInfo);
        }
        kLeftList.Sort((left, right) =>
        {
            float leftcompare = left.PlayAnimSequenceSpeed;
            return right.PlayAnimSequenceSpeed.CompareTo(leftcompare);
        });
        return kLeftList;
    }
    #endregion
    #region Spine 动画播放
    const float MidPos = 150F;

    /// <summary>
    /// X targets for AddSpineAnim_AutoMove, indexed by the position value minus 2: 150, then
    /// 150*2+50 = 350, then 500. Flipped spines use the negated value.
    /// </summary>
    List<float> mPlayerSkillPos = new List<float> {
        MidPos,     // 周天左
        MidPos * 2 + 50,     // 周天右
        500
    };
    /// <summary>
    /// Drops entries from the head of the list while they have no config object or, when a type is
    /// given, a different type. It returns the first remaining entry without removing it, so the
    /// caller must RemoveAt(0) after using it; an exhausted list gives null.
    /// </summary>
    private FightAnimInfo DeleteToFindNextFightAnim(List<FightAnimInfo> animList, int type = -1)
    {
        while (animList.Count > 0)
        {
            if (animList[0].m_kObject == null)
            {	// updateInfo有问题， AnimationID 可以等于0
                animList.RemoveAt(0);
                continue;
            }
            if (type != -1 && animList[0].m_kObject.iType != type)
            {
                animList.RemoveAt(0);
                continue;
            }
            return animList[0];
        }
        return null;
    }
    #region cur
    /// <summary>
    /// Shows both spines with a landing effect and a born-then-idle animation right away, while the
    /// sequence is being built. The returned sequence is only a 0.2 s wait, and the state is
    /// already LATERENTRANCE when it is queued.
    /// </summary>
    public Sequence GetAnim_JiangHuEntranceAnim(float delay = 0)
    {
        Sequence kSequence = FetchOneSequence();
        kSequence.Pause();
        m_kLeftRoleInfo.m_kSpine.gameObject.SetActive(true);
        EffectManager.Instance.SpawnEffectHere("Fx_luodi", m_kLeftRoleInfo.m_kSpine.transform, 2f, true);
        m_kLeftRoleInfo.m_kSpine.SetAnim("born_anim");
        m_kLeftRoleInfo.m_kSpine.AddAnim("idle_anim", true);
        m_kRightRoleInfo.m_kSpine.gameObject.SetActive(true);
        EffectManager.Instance.SpawnEffectHere("Fx_luodi", m_kRightRoleInfo.m_kSpine.transform, 2f, true);
        m_kRightRoleInfo.m_kSpine.SetAnim("born_anim");
        m_kRightRoleInfo.m_kSpine.AddAnim("idle_anim", true);
        mState = FIGHTANIM_STATE.LATERENTRANCE;
        kSequence.AppendInterval(0.2f);
        return kSequence;
    }
    /// <summary>
    /// Builds the home or away entrance timeline. Home: 1.5 s, then ENTRANCING, 1 s, 1 s, then the
    /// right spine is reset from the current round and born, followed by 2.5 s, for 6 s in all.
    /// Away: 2.5 s, then the left spine is hidden, 1 s, then a ChangeScene broadcast for the left
    /// role, 1 s, then 2.5 s, for 7 s in all. The state changes happen inside the callbacks.
    /// </summary>
    public Sequence GetAnim_EntranceAnim(float delay = 0)
    {
        Sequence kSequence = FetchOneSequence();
        kSequence.Pause();
        if (m_bActiving)
        {
            m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.Enable(true);
            m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(false);
            // The aura end animation is created only when the main role is the logged-in user;
            // EndPlayingAnim ends it.
            if (m_iMainRoleLogicId == UserManager.Instance.RoleLogicID)
            {
                kUIAuraField_EndAnimi = UIManager.Instance.CreateUI<UIAuraField_EndAnim>(UI_LAYOUT.UiModule);
                kUIAuraField_EndAnimi.StartPlayAnim(m_kUIFight_Scene.m_kRoot, 0.7f);
            }
        }
        // 角色进场是否在主场
        bool IsHomeField = CheckIsHomeField();
        // The home-field flag is captured once here, so the callbacks below use the value from
        // build time even if the records change later.
        kSequence.AppendInterval(IsHomeField ? 1.5f : 2.5f);
        kSequence.AppendCallback(() =>
        {
            if (IsHomeField == false)
            {
                m_kLeftRoleInfo.m_kSpine.gameObject.SetActive(false);
                if (m_bActiving)
                {
                    EffectManager.Instance.SpawnEffectHere("Fx_luodi_reverse", m_kLeftRoleInfo.m_kSpine.transform, 2f, false);
                    m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(false);
                }
            }
            mState = FIGHTANIM_STATE.ENTRANCING;
        });
        kSequence.AppendInterval(1);
        kSequence.AppendCallback(() =>
        {
            if (IsHomeField == false && m_bActiving)
            {
                EventLib.Broadcast(UIFightScene_Event.ChangeScene, LeftRecordRoleItem.m_iRoleLogicID, false, true);
            }
        });
        kSequence.AppendInterval(1);
        kSequence.AppendCallback(() =>
        {
            if (IsHomeField == true)
            {
                // On home field the opponent appears only at this point. The scene's spines are
                // reloaded from the current round record before the right spine is activated and
                // plays its born animation.
                m_kUIFight_Scene.ResetSpineByReport(FightManager.Instance.m_kFightRecord.CurrentRecordRound, false);
                m_kRightRoleInfo.m_kSpine.gameObject.SetActive(true);
                if (m_bActiving)
                {
                    m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(true);
                    m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(true);
                    SynAllHpImage(false);
                    SpawnVsAnim();
                    EffectManager.Instance.SpawnEffectHere("Fx_luodi", m_kRightRoleInfo.m_kSpine.transform, 2f, false);
                }
                m_kRightRoleInfo.m_kSpine.SetAnim("born_anim");
                m_kRightRoleInfo.m_kSpine.AddAnim("idle_anim", true);
            }
            mState = FIGHTANIM_STATE.LATERENTRANCE;
        }); kSequence.AppendInterval(2.5f); return kSequence;
    }
    /// <summary>
    /// Shows the VS banner filled with both sides' portrait, name and rank. Any exception while
    /// filling it is logged and swallowed, so a bad config row cannot stop the entrance sequence.
    /// </summary>
    private void SpawnVsAnim()
    {
        try
        {
            if (m_kUIFight_Scene?.GetObject() != null)
            {
                {
                    var kVsObj = SpawnChildEffect("Fx_UI_VS", m_kUIFight_Scene.GetObject(), 2.3f);
                    if (kVsObj == null)
                    {
                        return;
                    }
                    AudioManager.Instance.PlayAudioEffect("Yinxiao_vs");
                    var kReferenceCollector = kVsObj.GetComponent<ReferenceCollector>();
                    SetVsInfo(kReferenceCollector.Get("Panel_Left").GetComponent<ReferenceCollector>(), LeftRecordRoleItem);
                    SetVsInfo(kReferenceCollector.Get("Panel_Right").GetComponent<ReferenceCollector>(), RightRecordRoleItem);
                }
            }
        }
        catch (Exception e)
        {
            LoggerLib.Error(e.ToString());
        }
    }
    /// <summary>
    /// Fills one VS panel from a role record: the portrait sprite from the skin's body icon, the
    /// role name, and the short name of the rank row looked up by RoleRaceRank.
    /// </summary>
    private void SetVsInfo(ReferenceCollector kReferenceCollector, FightRecordRoleItem kRecordRoleItem)
    {
        var kSprite = UIManager.Instance.GetImageSprite(kRecordRoleItem.kPlayerCharacterSkinObject.kBodyIcon, "DynUI_PlayerPic");
        kReferenceCollector.Get("Image_HeadIcon").GetComponent<Image>().sprite = kSprite;
        kReferenceCollector.Get("Text_Name").GetComponent<Text>().text = kRecordRoleItem.RoleName;
        Config_ScoreRaceRank_Object kScoreRaceRankObject = Config_ScoreRaceRank.Instance.Get(kRecordRoleItem.RoleRaceRank);
        kReferenceCollector.Get("Text_Rank").GetComponent<Text>().text = kScoreRaceRankObject.kSmallName;
    }
    // 获取角色进场是否在主场
    public bool CheckIsHomeField()
    {
        // JiangHu fights always count as home field. Otherwise it is home field when the left
        // record belongs to this instance's main role, which GeneratePlayFightAnimation arranges
        // exactly when that role's m_bHomeFiled is set.
        if (m_iType == FightAnimation_Instance_Enum.JiangHu)
        {
            return true;
        }
        return LeftRecordRoleItem.m_iRoleLogicID == m_iMainRoleLogicId;
    }
    /// <summary>
    /// Queues the type-0 entries as batches that pair the next left entry with the next right
    /// entry, so both sides' buffs play side by side. When one side runs out, its partner plays
    /// alone. A batch opened on the last pass may end up empty; PlaySequenceList skips it.
    /// </summary>
    private void SpawnAnim_PreBuff()
    {
        var kLeftList = GetTargetAnimList(LeftRecordRoleItem, 0);   // 技能发动前buff
        var kRightList = GetTargetAnimList(RightRecordRoleItem, 0); // 技能发动前buff
        bool NeedAdd = true;
        while (kLeftList.Count > 0 || kRightList.Count > 0)
        {
            if (NeedAdd)
            {
                IncreaseSequenceIndex();
            }
            NeedAdd = false;
            var kRightAnimInfo = DeleteToFindNextFightAnim(kRightList);
            var kLeftAnimInfo = DeleteToFindNextFightAnim(kLeftList);
            if (kLeftAnimInfo != null)
            {
                NeedAdd = true;
                AddSequence(GetSpineAnim_SimgleAttack(kLeftAnimInfo, true, 0));
                kLeftList.RemoveAt(0);
            }
            if (kRightAnimInfo != null)
            {
                NeedAdd = true;
                AddSequence(GetSpineAnim_SimgleAttack(kRightAnimInfo, false, 0));
                kRightList.RemoveAt(0);
            }
        }
    }
    // 计算单个技能数值
    private void CalBattleRoleHp(List<FightAnimInfo> kAnimList, bool bLeft)
    {
        // Resets one side's tables, keyed by each entry's animation grid position. The remaining
        // HP starts equal to the max HP. Entries flagged IsPreAnim are also listed for
        // AllSimpleSkillAttack, which applies them during the clash.
        FightAnimation_RoleInfo kRoleInfo = bLeft ? m_kLeftRoleInfo : m_kRightRoleInfo;
        kRoleInfo.m_iSimpleBaseActionList.Clear();
        kRoleInfo.m_kSkillRecordDict.Clear();
        kRoleInfo.m_kSkillMaxHpDict.Clear();
        kRoleInfo.m_kSkillRemainHpDict.Clear();
        kRoleInfo.m_iSimpleBaseActionList.Clear();
        foreach (var pair in kAnimList)
        {
            if (pair.m_kFightRecordBaseItem != null)
            {
                kRoleInfo.m_kSkillRecordDict[pair.m_kFightRecordBaseItem.m_kAnimGridPos] = pair.m_kFightRecordBaseItem;
                kRoleInfo.m_kSkillMaxHpDict[pair.m_kFightRecordBaseItem.m_kAnimGridPos] = pair.m_kFightRecordBaseItem.m_iMaxHP;
                kRoleInfo.m_kSkillRemainHpDict[pair.m_kFightRecordBaseItem.m_kAnimGridPos] = pair.m_kFightRecordBaseItem.m_iMaxHP;
                if (pair.IsPreAnim == true)
                {
                    kRoleInfo.m_iSimpleBaseActionList.Add(pair.m_kFightRecordBaseItem);
                }
            }
        }
    }
    /// <summary>
    /// Queues type-2 skills from both sides one per batch, highest speed first. When a side has a
    /// control entry (iControl == 1), either among its type-0 entries at the start or in the skill
    /// it just used, a 2 s stun on the opponent is queued before the next skill. The entry found on
    /// that pass stays at the head of the list and plays on the next pass. A stun is queued only
    /// while skills remain in the list.
    /// </summary>
    private void SpawnAnim_Skill()
    {
        var kSkillList = GetAllAnimList(2);
        bool NeedAdd = true;

        bool leftContainControl = CheckContatinControl(GetTargetAnimList(LeftRecordRoleItem, 0));
        bool rightContainControl = CheckContatinControl(GetTargetAnimList(RightRecordRoleItem, 0));
        while (kSkillList.Count > 0)
        {
            if (NeedAdd)
            {
                IncreaseSequenceIndex();
            }
            NeedAdd = false;
            FightAnimInfo kAnimInfo = DeleteToFindNextFightAnim(kSkillList);
            // Left control stuns the right spine, so the effect offset and scale come from the
            // right side (false).
            if (leftContainControl)
            {
                leftContainControl = false;
                var (effectOffset, effectScale) = GetEffectOffset(false);
                AddSequence(GetSpineAnim_SelfCustom(m_kRightRoleInfo.m_kSpine,
                    "Fx_buff_xuanyun", effectOffset, effectScale, "stiff_anim", 2f));
                NeedAdd = true;
            }
            else if(rightContainControl)
            {
                rightContainControl = false;
                var (effectOffset, effectScale) = GetEffectOffset(true);
                AddSequence(GetSpineAnim_SelfCustom(m_kLeftRoleInfo.m_kSpine,
                    "Fx_buff_xuanyun", effectOffset, effectScale, "stiff_anim", 2f));
                NeedAdd = true;
            }
            else if (kAnimInfo != null)
            {
                NeedAdd = true;
                kSkillList.RemoveAt(0);
                if (kAnimInfo.m_kFightRecordBaseItem.m_iRoleLogicID == LeftRecordRoleItem.m_iRoleLogicID)
                {
                    leftContainControl = kAnimInfo.m_kObject.iControl == 1;
                    AddSequence(GetSpineAnim_SkillAttack(kAnimInfo, true, 0));
                }
                else
                {
                    rightContainControl = kAnimInfo.m_kObject.iControl == 1;
                    AddSequence(GetSpineAnim_SkillAttack(kAnimInfo, false, 0));
                }
            }
        }
    }
    /// <summary>
    /// True when any entry with a config object has iControl equal to 1.
    /// </summary>
    private bool CheckContatinControl(List<FightAnimInfo> animInfo)
    {
        foreach(var anim in animInfo)
        {
            if(anim.m_kObject!= null && anim.m_kObject.iControl == 1)
            {
                return true;
            }
        }
        return false;
    }
    // 战斗结束动画
    public Sequence GetSpineAnim_Summary(float delay = 0)
    {
        // Returns null when disabled or when either record is missing. The state is set to NONE,
        // and the role caches are reset, while the sequence is built, so Update stops driving this
        // instance before the summary plays.
        if (!m_bEnable)
        {
            return null;
        }
        if (LeftRecordRoleItem == null || RightRecordRoleItem == null)
        {
            return null;
        }
        Sequence kSequence = FetchOneSequence();
        kSequence.Pause();
        mState = FIGHTANIM_STATE.NONE;
        kSequence.AppendInterval(delay);
        // Home: after the delay, the left spine walks to the XiaoZhouTian position and the right
        // spine leaves with a reverse landing effect. The panels switch at once for the selected
        // role, or after 2.5 s together with a ChangeScene broadcast for another selected role.
        // Away: the scene is reset from the round record right away and the left spine hidden, and
        // PlayAnim_Ready runs after 2.8 s.
        if (CheckIsHomeField())
        {
            kSequence.AppendCallback(() =>
            {
                var kSe = FetchOneSequence();
                AddSpineAnim_AutoMove(kSe, FIGHT_SKILL_POS.XiaoZhouTian, m_kLeftRoleInfo.m_kSpine);
                m_kLeftRoleInfo.m_kSpine.gameObject.SetActive(true);
                m_kRightRoleInfo.m_kSpine.gameObject.SetActive(false);
                EffectManager.Instance.SpawnEffectHere("Fx_luodi_reverse", m_kRightRoleInfo.m_kSpine.transform, 2f, false);

                if (m_bActiving)
                {
                    if (UIFight.m_iSelectedRolelogicID == m_iMainRoleLogicId)
                    {
                        m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(true);
                        m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(false);
                    }
                }
            });
            kSequence.AppendInterval(2.5f);
            kSequence.AppendCallback(() =>
            {
                if (m_bActiving)
                {
                    if (UIFight.m_iSelectedRolelogicID != m_iMainRoleLogicId)
                    {
                        m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(true);
                        m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(false);
                        EventLib.Broadcast(UIFightScene_Event.ChangeScene, UIFight.m_iSelectedRolelogicID, false, false);
                    }
                }
            });
        }
        else
        {
            m_kUIFight_Scene.ResetSpineByReport(FightManager.Instance.m_kFightRecord.CurrentRecordRound, true);
            m_kUIFight_Scene.m_kLeftSpine.gameObject.SetActive(false);
            kSequence.AppendInterval(2.8f);
            kSequence.AppendCallback(() =>
            {
            m_kUIFight_Scene.PlayAnim_Ready(true);
            });
        }
        m_kLeftRoleInfo.ResetDataCache();
        m_kRightRoleInfo.ResetDataCache();
        return kSequence;
    }
    // 交锋动画
    public Sequence GetSpineAnim_CenterHedge(float delay = 0)
    {
        // Clash timeline: delay, then both spines play fly_start for that clip's length, then the
        // holders move toward the centre over 0.1 s. Both spines hide behind the centre effect
        // while the pre-anim actions apply for 1 s. The holders then return to m_kStdPos over 0.5
        // s, and idle starts. Total is the delay plus fly_start plus 1.6 s.
        Sequence kSequence = FetchOneSequence();
        kSequence.Pause();
        float time = 0;
        kSequence.AppendInterval(delay);
        kSequence.AppendCallback(() =>
        {
            m_kLeftRoleInfo.m_kSpine.SetAnim("fly_start_anim");
            m_kRightRoleInfo.m_kSpine.SetAnim("fly_start_anim");
            time = m_kLeftRoleInfo.m_kSpine.SkeletonData.FindAnimation("fly_start_anim").Duration;
        });
        // The interval is appended here, at build time, using the left skeleton's fly_start
        // length. Assigning time inside the callback above cannot change it.
        time = m_kLeftRoleInfo.m_kSpine.SkeletonData.FindAnimation("fly_start_anim").Duration;
        kSequence.AppendInterval(time);
        kSequence.AppendCallback(() =>
        {
            m_kLeftRoleInfo.m_kSpine.SetAnim("fly_loop_anim", true);
            m_kLeftRoleInfo.m_kSpine.transform.parent.DOLocalMove(new Vector3(-100, -300, 0), 0.1f);
            m_kRightRoleInfo.m_kSpine.transform.parent.DOLocalMove(new Vector3(100f, -300, 0), 0.1f);
        });
        time = 0.1f;
        kSequence.AppendInterval(time);
        kSequence.AppendCallback(() =>
        {
            if (m_kUIFight_Scene.BActiving)
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_gogogo");
            }
            SpawnChildEffect("Fx_skill_centerfight", m_kUIFight_Scene.GetObject());
            m_kLeftRoleInfo.m_kSpine.gameObject.SetActive(false);
            m_kRightRoleInfo.m_kSpine.gameObject.SetActive(false);
            AllSimpleSkillAttack();
        });
        time = 1;
        kSequence.AppendInterval(time);
        kSequence.AppendCallback(() =>
        {
            SpawnChildEffect("Fx_UI_Zhandou", m_kUIFight_Scene.GetObject());
            m_kLeftRoleInfo.m_kSpine.gameObject.SetActive(true);
            m_kRightRoleInfo.m_kSpine.gameObject.SetActive(true);
            m_kLeftRoleInfo.m_kSpine.SetAnim("back_anim", true);
            m_kRightRoleInfo.m_kSpine.SetAnim("back_anim", true);
            m_kLeftRoleInfo.m_kSpine.transform.parent.DOLocalMove(m_kLeftRoleInfo.m_kStdPos, 0.5f);
            m_kRightRoleInfo.m_kSpine.transform.parent.DOLocalMove(m_kRightRoleInfo.m_kStdPos, 0.5f);
        });
        time = 0.5f;
        kSequence.AppendInterval(time);
        kSequence.AppendCallback(() =>
        {
            m_kLeftRoleInfo.m_kSpine.SetAnim("idle_anim", true);
            m_kRightRoleInfo.m_kSpine.SetAnim("idle_anim", true);
        });
        return kSequence;
    }
    /// <summary>
    /// Builds a buff or fate animation for one side. A numeric kAnim means no clip: its absolute
    /// value in milliseconds becomes a fixed duration, and a negative value hides the attacker.
    /// Example: "-800" gives 0.8 s with the attacker hidden; "1200" gives 1.2 s visible. It returns
    /// null when kAnim is null, and AddSequence passes that null on for PlaySequenceList to log and
    /// skip.
    /// </summary>
    private Sequence GetSpineAnim_SimgleAttack(FightAnimInfo info, bool isLeft, float delay = 0)
    {
        var attackSpine = isLeft ? m_kLeftRoleInfo.m_kSpine : m_kRightRoleInfo.m_kSpine;
        var defenceSpine = !isLeft ? m_kLeftRoleInfo.m_kSpine : m_kRightRoleInfo.m_kSpine;
        float time = 0;
        float fixedDurterm = 0;
        var fightAnimInfo = info.m_kObject;

        String anim = fightAnimInfo.kAnim;
        if (anim == null)
        {
            return null;
        }
        bool hide = false;
        if (int.TryParse(anim, out int result))
        {
            fixedDurterm = Math.Abs(result) / 1000.0f;
            if(result < 0)
            {
                hide = true;
            }
            anim = null;
        }
        var (effect_Offset, effect_Scale) = GetEffectOffset(isLeft);

        var kAnimAttackEffect = fightAnimInfo.kAnimAttackEffect;
        var kAnimHurtEffect_Count = fightAnimInfo.kAnimHurtEffect_Count;
        if (attackSpine == defenceSpine)
        {
            Debug.LogError("攻击，被攻击目标相同");
        }
        var kSkillInfo = info.m_kFightRecordBaseItem;
        Sequence kSequence = FetchOneSequence();
        kSequence.Pause();
        kSequence.AppendInterval(delay);
        kSequence.AppendCallback(() =>
        {
            attackSpine.color = hide ? new Color(1, 1, 1, 0) : new Color(1, 1, 1, 1);
            DisplayFloatImage(fightAnimInfo, attackSpine, info.m_iLevel);
            PushDisplaySkillDes(info.m_kObject.kBattleDescribe, isLeft);
            // Type 1 applies only the record's effect icons, not damage or recovery, and uses
            // fixedDurterm, 0 for a clip-driven entry, as the panel duration.
            SubSkillInfoAction(1, kSkillInfo, isLeft, fixedDurterm);
            if (anim != null)
            {
                time = attackSpine.SetAnim(anim).AnimationEnd;
            }

            if (fixedDurterm != 0)
            {
                time = fixedDurterm;
            }
            if (kAnimAttackEffect != null)
            {
                if (m_kUIFight_Scene.BActiving)
                {
                    AudioManager.Instance.PlayAudioEffect(fightAnimInfo.kAudio);
                }
                GameObject kObject = SpawnEffect(kAnimAttackEffect, attackSpine, time);
                if (kObject != null)
                {
                    kObject.transform.localPosition = effect_Offset;
                    kObject.transform.localScale = effect_Scale;
                }
            }
            if (fightAnimInfo.kAnimHurtEffect != null)
            {
                // One hurt effect is played on the defender for each value in
                // kAnimHurtEffect_Count, each delayed by that value in milliseconds. Example:
                // [100, 400] gives hits at 0.1 s and 0.4 s.
                foreach (var effectCont in kAnimHurtEffect_Count)
                {
                    GetSpineAnim_SelfCustom(defenceSpine, fightAnimInfo.kAnimHurtEffect,
                        effect_Offset, effect_Scale, fightAnimInfo.kAnimHurt, 1f, effectCont / 1000.0f).Play();
                }
            }
        });
        // The interval is fixed when the sequence is built: the fixed duration, else the clip's
        // length.
        if (fixedDurterm != 0)
        {
            time = fixedDurterm;
        }
        else if (anim != null)
        {
            time = attackSpine.SkeletonData.FindAnimation(anim).Duration;
        }
        kSequence.AppendInterval(time);
        return kSequence;
    }
    /// <summary>
    /// Builds a skill attack. The clip name gets an "_anim" suffix, and a numeric kAnim works as in
    /// GetSpineAnim_SimgleAttack. A missing clip is logged and leaves the duration at 0 unless
    /// fixed. The timeline is: walk to the skill position (delay plus 0.5 s), the delay again, the
    /// callback, the attack duration, then idle. Damage is applied after the last hurt offset so HP
    /// drops on the final hit.
    /// </summary>
    private Sequence GetSpineAnim_SkillAttack(FightAnimInfo info, bool isLeft, float delay = 0.0f)
    {
        var attackSpine = isLeft ? m_kLeftRoleInfo.m_kSpine : m_kRightRoleInfo.m_kSpine;
        var defenceSpine = !isLeft ? m_kLeftRoleInfo.m_kSpine : m_kRightRoleInfo.m_kSpine;
        float time = 0;
        float fixedDurterm = 0;
        var fightAnimInfo = info.m_kObject;

        String kAnim = fightAnimInfo.kAnim;
        if (kAnim == null)
        {
            return null;
        }
        bool hide = false;
        if (int.TryParse(kAnim, out int result))
        {
            fixedDurterm = Math.Abs(result) / 1000.0f;
            if (result < 0)
            {
                hide = true;
            }
            kAnim = null;
        }
        if (kAnim != null)
        {
            if (!(attackSpine.SkeletonData.FindAnimation(kAnim + "_anim") is Spine.Animation animation))
            {
                Debug.LogError("未能找到" + kAnim);
            }
            else
            {
                time = animation.Duration;
            }
        }
        if (fixedDurterm != 0)
        {
            time = fixedDurterm;
        }
        var (effect_Offset, effect_Scale) = GetEffectOffset(isLeft);

        var kAnimAttackEffect = fightAnimInfo.kAnimAttackEffect;
        var kAnimHurtDelay = fightAnimInfo.kAnimHurtDelay / 1000.0f;
        var kAnimHurt = fightAnimInfo.kAnimHurt;
        var kAnimHurtEffect = fightAnimInfo.kAnimHurtEffect;
        var kAnimHurtEffect_Count = fightAnimInfo.kAnimHurtEffect_Count;
        if (attackSpine == defenceSpine)
        {
            Debug.LogError("攻击，被攻击目标相同");
        }
        var kSkillInfo = info.m_kFightRecordBaseItem;
        Sequence kSequence = FetchOneSequence();
        kSequence.Pause();
        AddSpineAnim_AutoMove(kSequence, kSkillInfo.m_kSkillPosType, attackSpine, delay);
        kSequence.AppendInterval(delay);
        kSequence.AppendCallback(() =>
        {
            attackSpine.color = hide ? new Color(1, 1, 1, 0) : new Color(1, 1, 1, 1);
            DisplayFloatImage(fightAnimInfo, attackSpine, info.m_iLevel);
            PushDisplaySkillDes(info.m_kObject.kBattleDescribe, isLeft);
            // The last value of kAnimHurtEffect_Count, in milliseconds, delays the HP change.
            // Example: [200, 500] applies damage 0.5 s after the attack starts.
            SubSkillInfoAction(0, kSkillInfo, isLeft, time, kAnimHurtEffect_Count[kAnimHurtEffect_Count.Count -1]/1000f);

            if (kAnim != null)
            {
                // Moves the attacker's holder to sibling index 2 under the same parent, which sets
                // its drawing order in the Unity UI.
                attackSpine.transform.parent.SetSiblingIndex(2);
                attackSpine.SetAnim(kAnim + "_anim");
            }

            if (kAnimHurt != null)
            {
                GetSpineAnim_SelfCustom(defenceSpine, null,
                effect_Offset, effect_Scale, kAnimHurt, 2, kAnimHurtDelay).Play();
            }
            if (kAnimAttackEffect != null)
            {
                if (m_kUIFight_Scene.BActiving)
                {
                    AudioManager.Instance.PlayAudioEffect(fightAnimInfo.kAudio);
                }
                // The attack effect may list one name per level, separated by '|'. Level 2 of
                // "a|b|c" picks "b". When there are fewer names than the level, the first name is
                // used.
                var entries = kAnimAttackEffect.Split(new char[] {'|'});
                String effectName;
                if (entries.Length >= info.m_iLevel)
                {
                    effectName = entries[info.m_iLevel - 1];
                }
                else
                {
                    effectName = entries[0];
                }
                GameObject kObject = SpawnEffect(effectName, attackSpine);
                if (kObject != null)
                {
                    kObject.transform.localPosition = effect_Offset;
                    kObject.transform.localScale = effect_Scale;
                }
            }
            if (kAnimHurtEffect != null)
            {
                foreach (var effectCont in kAnimHurtEffect_Count)
                {
                    GetSpineAnim_SelfCustom(defenceSpine,
                        kAnimHurtEffect, effect_Offset, effect_Scale, null, 1f, effectCont / 1000.0f).Play();
                }
            }
            else
            {
                LoggerLib.Error("Config_FightAnim_Object " + info.m_kObject.kName + " 没有受击效果");
            }
        });
        kSequence.AppendInterval(time);
        kSequence.AppendCallback(() =>
        {
            attackSpine.AddAnim("idle_anim", true);
        });
        return kSequence;
    }
    #region 全局方法
    // 自定义动画播放
    private Sequence GetSpineAnim_SelfCustom(SkeletonGraphic spine, string effectName,
        Vector3 effectOffset, Vector3 effectscale,
        string animName, float effectDur = 1f, float delay = 0)
    {
        // Shared builder for hurt, stun and heal visuals on one spine. After the delay it may play
        // animName and then idle, and it may spawn effectName at the given offset and scale. The
        // interval is max(clip length, effectDur), read at build time. Example: a 1.3 s clip with
        // effectDur 2 gives 2 s.
        float time = 0;
        Sequence kSequence = FetchOneSequence();
        kSequence.Pause();
        kSequence.AppendInterval(delay);
        kSequence.AppendCallback(() =>
        {
            if (animName != null)
            {
                time = spine.SetAnim(animName).AnimationEnd;
                spine.AddAnim("idle_anim", true);
            }
            time = Math.Max(time, effectDur);
            if (effectName != null)
            {
                GameObject kObject = SpawnEffect(effectName, spine, time);
                if (kObject != null)
                {
                    kObject.transform.localPosition = effectOffset;
                    kObject.transform.localScale = effectscale;
                }
            }
        });
        if (animName != null)
        {
            if(spine.SkeletonData.FindAnimation(animName) == null)
            {
                LoggerLib.Error("spine.SkeletonData.FindAnimation " + animName + " empty");
            }
            time = spine.SkeletonData.FindAnimation(animName).Duration;
        }
        time = Math.Max(time, effectDur);
        kSequence.AppendInterval(time);
        return kSequence;
    }
    // 根据技能效果类型移动
    private Sequence AddSpineAnim_AutoMove(Sequence se, FIGHT_SKILL_POS pos, SkeletonGraphic spine, float delay = 0)
    {
        // Appends to the given sequence instead of making one. After the delay, the holder slides
        // to the mPlayerSkillPos entry for pos over 0.5 s, and idle is queued afterwards. An
        // unflipped spine moving toward smaller x plays front_anim and one moving toward larger x
        // plays back_anim; flipped spines use the reverse.
        float time = 0;
        float dur = 0.5f;
        se.AppendInterval(delay);
        se.AppendCallback(() =>
        {
            var newPosition = !spine.initialFlipX ?
                        mPlayerSkillPos[(int)pos - 2] :
                        -mPlayerSkillPos[(int)pos - 2];
            if (spine.transform.localPosition.x != newPosition)
            {
                spine.transform.parent.DOLocalMoveX(newPosition, dur);
                if (spine.transform.parent.localPosition.x > newPosition)
                {
                    spine.SetAnim(!spine.initialFlipX ? "front_anim" : "back_anim", true);
                }
                else if (spine.transform.parent.localPosition.x < newPosition)
                {
                    spine.SetAnim(!spine.initialFlipX ? "back_anim" : "front_anim", true);
                }
            }
        });
        time = dur;
        se.AppendInterval(time);
        se.AppendCallback(() =>
        {
            spine.AddAnim("idle_anim", true);
        });
        return se;
    }
    /// <summary>
    /// The sequence lasts the delay plus lose_anim's length. At its end the spine loops
    /// lose_idle_anim, and, unless stepping, AnimEnd is broadcast for both the main and the enemy
    /// role. The WINORLOSE phase waits for this batch and then ends the show.
    /// </summary>
    public Sequence GetSpineAnim_Lose(SkeletonGraphic spine, float delay = 0)
    {
        Sequence kSequence = FetchOneSequence();
        kSequence.Pause();
        float time = 0;
        kSequence.AppendInterval(delay);
        kSequence.AppendCallback(() =>
        {
            spine.SetAnim("lose_anim");
        });
        time = spine.SkeletonData.FindAnimation("lose_anim").Duration;
        kSequence.AppendInterval(time);
        kSequence.AppendCallback(() =>
        {
            spine.SetAnim("lose_idle_anim", true);
            if (m_bAnimSteping == false)
            {
                EventLib.Broadcast(FightAnimManager_Event.AnimEnd, m_iMainRoleLogicId);
                EventLib.Broadcast(FightAnimManager_Event.AnimEnd, m_iEnemyRoleLogicId);
            }
        });
        time = spine.SkeletonData.FindAnimation("lose_idle_anim").Duration;
        return kSequence;
    }
    /// <summary>
    /// Reads the chosen side's skin: the offset list gives x, y, z, with x negated for the right
    /// side. The scale is in percent, and its x is negated for the left side. Example: scale 80 and
    /// offset [10, 20, 0] give (10, 20, 0) and (-0.8, 0.8, 0.8) on the left, and (-10, 20, 0) and
    /// (0.8, 0.8, 0.8) on the right.
    /// </summary>
    private (UnityEngine.Vector3, UnityEngine.Vector3) GetEffectOffset(bool bLeft)
    {
        var kPlayerCharacterSkinObject = bLeft ? m_kLeftRoleInfo.m_kRecordRoleItem.kPlayerCharacterSkinObject : m_kRightRoleInfo.m_kRecordRoleItem.kPlayerCharacterSkinObject;
        var kPositionList = kPlayerCharacterSkinObject.kAnimEffect_Offset;
        var iScale = kPlayerCharacterSkinObject.kAnimEffect_Scale / 100.0f;
        var effect_Offset = bLeft ? new Vector3(kPositionList[0], kPositionList[1], kPositionList[2]) : new Vector3(-kPositionList[0], kPositionList[1], kPositionList[2]);
        var effect_Scale = bLeft ? new Vector3(-iScale, iScale, iScale) : new Vector3(iScale, iScale, iScale);
        return (effect_Offset, effect_Scale);
    }
    #endregion
    #endregion
    #endregion

    #region 飘字特效
    /// <summary>
    /// Skipped while inactive or stepping. It spawns the skill name image above the spine's x
    /// position with the level digit sprite. The level image's insets are chosen by the length of
    /// the config name, for 1 to 5 characters; other lengths keep the defaults. Example: a name of
    /// length 2 gives offsetMax (121, 40) and offsetMin (123, -57).
    /// </summary>
    private void DisplayFloatImage(Config_FightAnim_Object kObject, SkeletonGraphic spine, int level)
    {
        if (!m_bActiving || m_bAnimSteping)
        {
            return;
        }
        var kImageName = kObject.kImageName;
        var kImageText = kObject.kName.Length;

        var kFloatObject = SpawnChildEffect("Fx_Skill_FloatImage", m_kUIFight_Scene.m_kRoot, 1f);
        kFloatObject.transform.localPosition = new Vector3(spine.transform.parent.localPosition.x, 0, 0);
        var kFloatImage = kFloatObject.GetComponent<ReferenceCollector>();
        kFloatImage.Get("Image_Level").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("Image_" + level.ToString(), "DynUI_Utility");

        float displayXMin = 324;
        float displayYMin = -183;
        float displayXMax = -364;
        float displayYMax = 163;
        int width = kImageText;
        switch (width)
        {
            case 1:
                displayXMin = 100;
                displayYMin = -67;
                displayXMax = -98;
                displayYMax = -30;
                break;
            case 2:
                displayXMin = 123;
                displayYMin = -57;
                displayXMax = -121;
                displayYMax = -40;
                break;
            case 3:
                displayXMin = 137;
                displayYMin = -85;
                displayXMax = -135;
                displayYMax = -12;
                break;
            case 4:
                displayXMin = 137;
                displayYMin = -85;
                displayXMax = -135;
                displayYMax = -12;
                break;
            case 5:
                displayXMin = 158;
                displayYMin = -77;
                displayXMax = -156;
                displayYMax = -19;
                break;
        }
        kFloatImage.Get("Image_Level").GetComponent<RectTransform>().offsetMax = new Vector2(-displayXMax, -displayYMax);
        kFloatImage.Get("Image_Level").GetComponent<RectTransform>().offsetMin = new Vector2(displayXMin, displayYMin);
        kFloatImage.Get("Image_Name").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kImageName, "DynUI_Utility");
    }
    /// <summary>
    /// Zero values are skipped. After iDelay, each value is sent to a shared sequence for its
    /// facing: flipped targets use m_kNumTextSequence0 and others m_kNumTextSequence1. A display
    /// callback and a 0.3 s gap are appended to it. A new shared sequence is fetched when the old
    /// one is missing or no longer active.
    /// </summary>
    private void AddDisplayNumEffect(int iNum, SkeletonGraphic kTarget, float iDelay, FIGHT_ATTACK_DAMAGE_TYPE kDamageType)
    {
        if (iNum == 0)
        {
            return;
        }
        Sequence kSequence = FetchOneSequence();
        kSequence.AppendInterval(iDelay);
        kSequence.AppendCallback(() =>
        {
            var kObject = kTarget.initialFlipX ? m_kNumTextSequence0 : m_kNumTextSequence1;
            if (kObject == null || !kObject.IsActive())
            {
                kObject = FetchOneSequence();
                if (kTarget.initialFlipX)
                {
                    m_kNumTextSequence0 = kObject;
                }
                else
                {
                    m_kNumTextSequence1 = kObject;
                }
            }
            kObject.AppendCallback(() =>
            {
                DisplayNumEffect(iNum, kTarget, kDamageType);
            });
            kObject.AppendInterval(0.3f);
        });
    }
    Sequence m_kNumTextSequence0;
    Sequence m_kNumTextSequence1;
    /// <summary>
    /// Negative values are damage and positive values are healing; the sign only picks the display.
    /// Healing also plays a 2 s heal effect on the target. Unless stepping or inactive, the number
    /// floats at the target's x plus a random offset in [-80, 80). The text shown is green for
    /// healing, or the one matching the damage type for damage.
    /// </summary>
    private void DisplayNumEffect(int iNum, SkeletonGraphic kTarget, FIGHT_ATTACK_DAMAGE_TYPE kDamageType)
    {
        // initialFlipX is passed as the side flag, so the effect mirroring follows the target
        // spine's facing.
        var (effect_Offset, effect_Scale) = GetEffectOffset(kTarget.initialFlipX);
        var isNeg = iNum < 0;
        iNum = Math.Abs(iNum);
        if (!isNeg)
        {
            GetSpineAnim_SelfCustom(kTarget, "Fx_buff_zhiliao",
                        effect_Offset, effect_Scale, null, 2f).Play();
        }
        if (!m_bAnimSteping)
        {
            if (m_bActiving == false)
            {
                return;
            }
            var kObject = SpawnChildEffect("Fx_Skill_DamageWord", m_kUIFight_Scene.m_kRoot, 1f);
            System.Random r = new System.Random();
            kObject.transform.localPosition = new Vector3(kTarget.transform.parent.localPosition.x + r.Next(-80, 80), 0, 0);
            var effectNum = kObject.GetComponent<ReferenceCollector>();
            Text text_Green = effectNum.Get("Text_Green").GetComponent<Text>();
            Text text_DamageNei = effectNum.Get("Text_DamageNei").GetComponent<Text>();
            Text text_DamageWai = effectNum.Get("Text_DamageWai").GetComponent<Text>();
            Text text_Damage = effectNum.Get("Text_Damage").GetComponent<Text>();

            text_Green.text = iNum.ToString();
            text_DamageNei.text = iNum.ToString();
            text_DamageWai.text = iNum.ToString();
            text_Damage.text = iNum.ToString();
            text_Green.gameObject.SetActive(!isNeg);

            text_Damage.gameObject.SetActive(isNeg && kDamageType == FIGHT_ATTACK_DAMAGE_TYPE.None);
            text_DamageWai.gameObject.SetActive(isNeg && (kDamageType == FIGHT_ATTACK_DAMAGE_TYPE.GeneralExternalDamage || kDamageType == FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage));
            text_DamageNei.gameObject.SetActive(isNeg && (kDamageType == FIGHT_ATTACK_DAMAGE_TYPE.GeneralInternalDamage || kDamageType == FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage));
        }
    }
    #endregion

    #region 血量变化
    /// <summary>
    /// Aura animation created by GetAnim_EntranceAnim for the logged-in user's own fight;
    /// EndPlayingAnim ends it and drops the reference.
    /// </summary>
    UIAuraField_EndAnim kUIAuraField_EndAnimi;
    /// <summary>
    /// Redraws both sides' HP text and bars. Each ratio is hp / max, 0 when the max is 0 or less,
    /// and capped at 1. Example: 300/200 shows full and 50/200 shows a quarter. With bMirror the
    /// two role holders swap, so the left panel shows the right holder's numbers. Animated fills
    /// take 0.5 s and are tracked for cancelling; otherwise they are set at once. Bar colours
    /// depend on JiangHu state and on which side is the logged-in user.
    /// </summary>
    private void SynAllHpImage(bool bPlayAnim, bool bMirror = false)
    {
        var kLeftRoleInfo = m_kLeftRoleInfo;
        var kRightRoleInfo = m_kRightRoleInfo;
        if (bMirror)
        {
            kLeftRoleInfo = m_kRightRoleInfo;
            kRightRoleInfo = m_kLeftRoleInfo;
        }


        if (!m_bActiving)
        {
            return;
        }
        float fAnimTime = 0.5f;
        float fLeftZhouTian = kLeftRoleInfo.MaxHp_ZhouTian <= 0 ? 0 : (float)kLeftRoleInfo.Hp_ZhouTian / kLeftRoleInfo.MaxHp_ZhouTian;
        float fLeftDanTian = kLeftRoleInfo.MaxHp_DanTian <= 0 ? 0 : (float)kLeftRoleInfo.Hp_DanTian / kLeftRoleInfo.MaxHp_DanTian;
        float fRightZhouTian = kRightRoleInfo.MaxHp_ZhouTian <= 0 ? 0 : (float)kRightRoleInfo.Hp_ZhouTian / kRightRoleInfo.MaxHp_ZhouTian;
        float fRightDanTian = kRightRoleInfo.MaxHp_DanTian <= 0 ? 0 : (float)kRightRoleInfo.Hp_DanTian / kRightRoleInfo.MaxHp_DanTian;
        // 极限体力不能大于最大体力
        if (fLeftZhouTian > 1)
        {
            fLeftZhouTian = 1;
        }
        if (fLeftDanTian > 1)
        {
            fLeftDanTian = 1;
        }
        if (fRightZhouTian > 1)
        {
            fRightZhouTian = 1;
        }
        if (fRightDanTian > 1)
        {
            fRightDanTian = 1;
        }
        kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kText_ZhoutianHp.text = string.Format("{0}/{1}", kLeftRoleInfo.Hp_ZhouTian, kLeftRoleInfo.MaxHp_ZhouTian);
        kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kText_DantianHP.text = string.Format("{0}/{1}", kLeftRoleInfo.Hp_DanTian, kLeftRoleInfo.MaxHp_DanTian);
        kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kText_ZhoutianHp.text = string.Format("{0}/{1}", kRightRoleInfo.Hp_ZhouTian, kRightRoleInfo.MaxHp_ZhouTian);
        kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kText_DantianHP.text = string.Format("{0}/{1}", kRightRoleInfo.Hp_DanTian, kRightRoleInfo.MaxHp_DanTian);
        if (bPlayAnim)
        {
            m_kOnlyActiveSequnceList.Add(kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_ZhouTian.DOFillAmount(fLeftZhouTian, fAnimTime));
            m_kOnlyActiveSequnceList.Add(kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_DanTian.DOFillAmount(fLeftDanTian, fAnimTime));
            m_kOnlyActiveSequnceList.Add(kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_ZhouTian.DOFillAmount(fRightZhouTian, fAnimTime));
            m_kOnlyActiveSequnceList.Add(kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_DanTian.DOFillAmount(fRightDanTian, fAnimTime));
        }
        else
        {
            kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_ZhouTian.fillAmount = fLeftZhouTian;
            kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_DanTian.fillAmount = fLeftDanTian;
            kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_ZhouTian.fillAmount = fRightZhouTian;
            kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_DanTian.fillAmount = fRightDanTian;
        }
        
        string sColor;
        if(GameManager.Instance.m_kGameState is GameStateJiangHu)
        {
            sColor = "387F3E";
        }
        else
        {
            sColor = LeftRecordRoleItem.m_iRoleLogicID == UserManager.Instance.RoleLogicID ? "387F3E" : "892D2D";
        }
        Color color = UILib.HexToColor(sColor);
        m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_ZhouTian.color = color;
        m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_DanTian.color = color;
        m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.SynSmallSkillHp(bPlayAnim, color, false);

        sColor = RightRecordRoleItem.m_iRoleLogicID == UserManager.Instance.RoleLogicID ? "387F3E" : "AE9341";
        color = UILib.HexToColor(sColor);
        m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_ZhouTian.color = color;
        m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.m_kImageHp_DanTian.color = color;
        m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.SynSmallSkillHp(bPlayAnim, color, false);
    }
    /// <summary>
    /// Formats an HP value: 0 or less gives "0", above 1000 gives thousands with one decimal and
    /// the literal suffix, and otherwise the plain number. Example: 2500 gives "2.5千".
    /// </summary>
    private string GetHpToString(float ivalue)
    {
        if (ivalue <= 0)
        {
            return "0";
        }
        else if (ivalue > 1000)
        {
            return string.Format("{0:0.0'千'}", ivalue / 1000);
        }
        else
        {
            return ivalue.ToString();
        }
    }
    #endregion

    #region 技能动作
    /// <summary>
    /// Applies every pre-anim action of both sides as type 2, meaning panel action plus damage and
    /// recovery. The clash timeline calls it while both spines are hidden.
    /// </summary>
    private void AllSimpleSkillAttack()
    {
        foreach (var actionInfo in m_kLeftRoleInfo.m_iSimpleBaseActionList)
        {
            SubSkillInfoAction(2, actionInfo, true);
        }
        foreach (var actionInfo in m_kRightRoleInfo.m_iSimpleBaseActionList)
        {
            SubSkillInfoAction(2, actionInfo, false);
        }
    }
    /// <summary>
    /// Type 0 is a full skill, with panel action, effect icons, damage and recovery. Type 1 applies
    /// effect icons only, and type 2 applies panel action plus damage and recovery. The panel
    /// action plays at once; the rest runs after kDelay. Positive dictionary keys are the caster's
    /// own grid slots and negative keys the opponent's slot -key; key 0 is logged. Each key must
    /// already be in the remaining-HP table from CalBattleRoleHp, or the dictionary indexer throws.
    /// </summary>
    void SubSkillInfoAction(int type, FightRecordBaseItem kRecord, bool isLeft, float dur = 2, float kDelay = 0f)
    {
        var kRecordAnim = kRecord.m_kFightRecordBaseItem_Anim;
        var m_kSelfRoleInfo = isLeft ? m_kLeftRoleInfo : m_kRightRoleInfo;
        var m_kEnemyRoleInfo = !isLeft ? m_kLeftRoleInfo : m_kRightRoleInfo;
        if (type == 0 || type == 2)
        {
            m_kSelfRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.PlayAnim_Action(kRecord.m_kAnimGridPos, dur);
        }

        SkeletonGraphic attackSpine = isLeft ? m_kLeftRoleInfo.m_kSpine : m_kRightRoleInfo.m_kSpine;
        SkeletonGraphic defenceSpine = !isLeft ? m_kLeftRoleInfo.m_kSpine : m_kRightRoleInfo.m_kSpine;
        int m_iEnemyAttackActionDamage = 0;
        int m_iSelfAttackActionDamage = 0;
        int m_iEnemyEffectRecover = 0;
        int m_iSelfEffectRecover = 0;
        Sequence kSequence = FetchOneSequence();
        kSequence.AppendInterval(kDelay);
        kSequence.AppendCallback(() =>
        {
            if (type == 0 || type == 1)
            {   // 自己技能效果
                foreach (var pair in kRecordAnim.m_kEffectDict)
                {   // <格子pos<技能类型开始,技能持续回合>>
                    if (pair.Key > 0)
                    {
                        foreach (var innerPair in pair.Value)
                        {
                            var kSkillEffectType = innerPair.Key;
                            var iEffectRound = innerPair.Value;
                            if (m_bActiving)
                            {
                                m_kSelfRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.PlayAnim_Effect(pair.Key, kSkillEffectType, iEffectRound, dur);
                            }
                        }
                    }
                    else if (pair.Key < 0)
                    {   // 对对方技能效果
                        foreach (var innerPair in pair.Value)
                        {
                            var kSkillEffectType = innerPair.Key;
                            var iEffectRound = innerPair.Value;
                            if (m_bActiving)
                            {
                                m_kEnemyRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.PlayAnim_Effect(-pair.Key, kSkillEffectType, iEffectRound, dur);
                            }
                        }
                    }
                    else
                    {
                        LoggerLib.Error("不能对非技能作用效果");
                    }
                }
            }
            if (type == 0 || type == 2)
            {
                // 技能攻击行为
                foreach (var pair in kRecordAnim.m_kDamageDict)
                {   // <技能格子pos, DamageValue>
                    if (pair.Key > 0)
                    {   // 自身技能伤害
                        // Damage on the caster's own slot lowers that slot's remaining HP and
                        // shows a negative number on the attacker.
                        m_kSelfRoleInfo.m_kSkillRemainHpDict[pair.Key] -= pair.Value.iDamegeNum;
                        m_iSelfAttackActionDamage += pair.Value.iDamegeNum;
                        AddDisplayNumEffect(-pair.Value.iDamegeNum, attackSpine, 0, pair.Value.kDamageType);
                        if (m_bActiving)
                        {
                            m_kSelfRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.PlayAnim_Hurt(pair.Key, dur);
                        }
                    }
                    else if (pair.Key < 0)
                    {   // 敌方技能伤害
                        m_kEnemyRoleInfo.m_kSkillRemainHpDict[-pair.Key] -= pair.Value.iDamegeNum;
                        m_iEnemyAttackActionDamage += pair.Value.iDamegeNum;
                        AddDisplayNumEffect(-pair.Value.iDamegeNum, defenceSpine, 0, pair.Value.kDamageType);
                        if (m_bActiving)
                        {
                            m_kEnemyRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.PlayAnim_Hurt(-pair.Key, dur);
                        }
                    }
                    else
                    {
                        LoggerLib.Error("不能对非技能作用效果");
                    }
                }
                foreach (var pair in kRecordAnim.m_kEffectRecoverDict)
                {   // <技能格子pos, 治疗数值>
                    if (pair.Key > 0)
                    {   // 自身技能治疗
                        m_kSelfRoleInfo.m_kSkillRemainHpDict[pair.Key] += pair.Value;
                        m_iSelfEffectRecover += pair.Value;
                        if (m_bActiving)
                        {
                            m_kSelfRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.PlayAnim_Recover(pair.Key, dur);
                        }
                    }
                    else if (pair.Key < 0)
                    {   // 敌方技能治疗
                        m_kEnemyRoleInfo.m_kSkillRemainHpDict[-pair.Key] += pair.Value;
                        m_iEnemyEffectRecover += pair.Value;
                        if (m_bActiving)
                        {
                            m_kEnemyRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.PlayAnim_Recover(-pair.Key, dur);
                        }
                    }
                    else
                    {
                        LoggerLib.Error("不能对非技能作用效果");
                    }
                }
                // Recovery is shown as one total per side, unlike damage, which shows one number
                // per slot.
                AddDisplayNumEffect(m_iEnemyEffectRecover, defenceSpine, 0, FIGHT_ATTACK_DAMAGE_TYPE.None);
                AddDisplayNumEffect(m_iSelfEffectRecover, attackSpine, 0, FIGHT_ATTACK_DAMAGE_TYPE.None);

                // The bars are animated after all changes from this record are in, so one action
                // causes a single tween per bar.
                SynAllHpImage(true);
            }
        });
    }
    #endregion

    #region 对话框
    /// <summary>
    /// Turning the instance on rebuilds panels for the current phase. In the pre-entrance phase on
    /// home field, the left panel and HP are shown. In the pre-entrance phase away from home, the
    /// left panel shows the right holder's role info with mirrored HP. While ENTRANCING, both
    /// panels are hidden; in later phases, both are shown. Turning it off cancels only the HP
    /// tweens and effects, and the show's sequences keep running.
    /// </summary>
    public void Active(bool enable)
    {
        m_bActiving = enable;
        if (m_bActiving)
        {
            if (GameManager.Instance.m_kGameState is GameStateFight || GameManager.Instance.m_kGameState is GameStateFightPlayBack)
            {
                if (mState == FIGHTANIM_STATE.PREENTRANCE)
                {
                    if (CheckIsHomeField())
                    {
                        m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(true);
                        SynAllHpImage(false);
                    }
                    else
                    {   // 客场
                        var kRecordRoleInfo = m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.RoleInfo;
                        m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(true, kRecordRoleInfo);
                        SynAllHpImage(false, true);
                    }
                }
                else if (mState == FIGHTANIM_STATE.ENTRANCING)
                {
                    m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(false);
                    m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(false);
                }
                else if(mState != FIGHTANIM_STATE.NONE)
                {
                    m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(true);
                    m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(true);
                    SynAllHpImage(false);
                }
            }   // 仙剑客栈
            else if (GameManager.Instance.m_kGameState is GameStateJiangHu)
            {
                m_kLeftRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(true);
                m_kRightRoleInfo.m_kUIFight_PlayerInfo_SkillInfo.EnableAndRefresh(true);
                SynAllHpImage(false);
            }
        }
        else
        {   // 取消所有技能的播放
            foreach (var se in m_kOnlyActiveSequnceList)
            {
                if (se.IsActive())
                {
                    se.Kill(false);
                }
            }
            m_kOnlyActiveSequnceList.Clear();
            ClearAllEffect();
        }
    }

    #endregion

    #region 其它

    /// <summary>
    /// Time left before the next description pop, counted down with unscaled time, so game speed
    /// does not affect it.
    /// </summary>
    float _displaySkillDesCutDown = 0;
    /// <summary>
    /// At most one queued description per side appears each 500 units of unscaled time. It rises
    /// from y 220 to 290 and fades over 0.7 s. Queued texts wait for their turn, and
    /// ForceEndAllSequence discards them.
    /// </summary>
    private void PopDisplaySkillDes(float unscaleddt)
    {
        _displaySkillDesCutDown -= unscaleddt;
        if (_displaySkillDesCutDown > 0)
        {
            return;
        }
        _displaySkillDesCutDown = 500;
        if (leftSpineSkillDes.Count > 0)
        {
            var (Des, Color) = leftSpineSkillDes[0];
            leftSpineSkillDes.RemoveAt(0);
            var kObject = SpawnEffect("Fx_Skill_FloatDescribe", m_kLeftRoleInfo.m_kSpine, 1f);
            if (kObject != null)
            {
                var text = kObject.transform.GetChild(0).GetComponent<Text>();
                text.text = Des;
                text.color = Color;
                text.DOFade(0, 0.7f).SetEase(Ease.InCirc);
                kObject.transform.localPosition = new Vector3(0, 220, 0);
                kObject.transform.DOLocalMoveY(290, 0.7f).SetEase(Ease.OutQuart);
            }
        }
        if (rightSpineSkillDes.Count > 0)
        {
            var (Des, Color) = rightSpineSkillDes[0];
            rightSpineSkillDes.RemoveAt(0);
            var kObject = SpawnEffect("Fx_Skill_FloatDescribe", m_kRightRoleInfo.m_kSpine, 1f);
            if (kObject != null)
            {
                var text = kObject.transform.GetChild(0).GetComponent<Text>();
                text.text = Des;
                text.color = Color;
                text.DOFade(0, 0.7f).SetEase(Ease.InCirc);
                kObject.transform.localPosition = new Vector3(0, 220, 0);
                kObject.transform.DOLocalMoveY(290, 0.7f).SetEase(Ease.OutQuart);
            }
        }
    }
    /// <summary>
    /// Parses '|'-separated entries. The first character selects the side ('0' the caster's, '1'
    /// the opponent's), the second selects one of two colours ('0' or any other), and the rest is
    /// the text. Example on the left: "01Foo|10Bar" queues "Foo" left in the second colour and
    /// "Bar" right in the first. Entries starting with any other character are dropped.
    /// </summary>
    void PushDisplaySkillDes(string str, bool isLeft)
    {
        if (m_bAnimSteping)
        {
            return;
        }
        if (!m_bActiving)
        {
            return;
        }
        if (str == null || str == "")
        {
            return;
        }
        var arr = str.Split(new char[] { '|' });
        foreach (var subStr in arr)
        {
            String color;
            if (subStr[0] == '0')
            {
                if (isLeft)
                {
                    color = subStr[1] == '0' ? "00EE00" : "EE2C2C";
                    leftSpineSkillDes.Add((subStr.Substring(2), UILib.HexToColor(color)));
                }
                else
                {
                    color = subStr[1] == '0' ? "00EE00" : "EE2C2C";
                    rightSpineSkillDes.Add((subStr.Substring(2), UILib.HexToColor(color)));
                }
            }
            else if (subStr[0] == '1')
            {
                if (isLeft)
                {
                    color = subStr[1] == '0' ? "00EE00" : "EE2C2C";
                    rightSpineSkillDes.Add((subStr.Substring(2), UILib.HexToColor(color)));
                }
                else
                {
                    color = subStr[1] == '0' ? "00EE00" : "EE2C2C";
                    leftSpineSkillDes.Add((subStr.Substring(2), UILib.HexToColor(color)));
                }
            }
        }
    }

    /// <summary>
    /// Returns null while stepping, so callers must check for null. The effect is parented to the
    /// spine's holder and tagged for ClearAllEffect.
    /// </summary>
    private GameObject SpawnEffect(string name, SkeletonGraphic go, float dur = 2)
    {
        if (m_bAnimSteping)
        {
            return null;
        }
        return EffectManager.Instance.SpawnChildEffect(name, go.transform.parent, dur, EffectTag);
    }

    /// <summary>
    /// Like SpawnEffect, but parented directly under the given object's transform.
    /// </summary>
    private GameObject SpawnChildEffect(string name, GameObject go, float dur = 2)
    {
        if (m_bAnimSteping)
        {
            return null;
        }
        return EffectManager.Instance.SpawnChildEffect(name, go.transform, dur, EffectTag);
    }

    /// <summary>
    /// Clears effects of one name under a spine's holder, regardless of tag.
    /// </summary>
    private void ClearEffect(string name, SkeletonGraphic go)
    {
        EffectManager.Instance.ClearEffect(name, go.transform.parent);
    }
    /// <summary>
    /// Removes only the effects spawned with this instance's EffectTag.
    /// </summary>
    private void ClearAllEffect()
    {
        EffectManager.Instance.ClearEffectByTag(EffectTag);
    }
    #endregion
}
