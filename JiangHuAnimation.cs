/*
 * Holds one fight animation instance for the JiangHu fight scene. AddAnim_Instance creates and
 * starts it, and RefreshAnim_Instance feeds it each round record. Update ticks it. End or
 * EndPlayingAnim stop it and finish all running DOTween tweens.
 */
using Common;
using DG.Tweening;
using UnityEngine;

public class JiangHuAnimation
{
    private FightAnimation_Instance m_kFightAnimation_Instance = null;

    public void Start()
    {
        // Sizes DOTween's pool for 200 tweeners and 125 sequences before any animation is created.
        DOTween.SetTweensCapacity(200, 125);
    }

    public FightAnimation_Instance AddAnim_Instance(UIFight_Scene kUIFight_Scene, long iMainRoleLogicID)
    {
        // Each call replaces the held instance; the previous instance is not ended here.
        m_kFightAnimation_Instance = new FightAnimation_Instance();
        m_kFightAnimation_Instance.Start(kUIFight_Scene, iMainRoleLogicID);
        return m_kFightAnimation_Instance;
    }

    /// <summary>
    /// AddAnim_Instance must run before this method, End, EndPlayingAnim and EnableAnimator, which
    /// all use the instance directly; only Update checks it for null.
    /// </summary>
    public FightAnimation_Instance RefreshAnim_Instance(FightRecordRoundItem kRecordRoundItem)
    {
        m_kFightAnimation_Instance.GeneratePlayJiangHuFightAnimation(kRecordRoundItem);
        return m_kFightAnimation_Instance;
    }

    public void End()
    {
        m_kFightAnimation_Instance.End();
        // CompleteAll(true) jumps every tween to its end and fires the tweens' callbacks.
        DOTween.CompleteAll(true);
    }

    public void EndPlayingAnim()
    {
        m_kFightAnimation_Instance.EndPlayingAnim();
        DOTween.CompleteAll(true);
    }

    public void Update(float deltaTime, float kUnScaledt)
    {
        m_kFightAnimation_Instance?.Update(deltaTime, kUnScaledt);
    }

    public void EnableAnimator(bool bEnable)
    {
        m_kFightAnimation_Instance.m_bEnable = bEnable;
    }
}
