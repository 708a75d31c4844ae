/*
 * Extension methods that drive a SkeletonGraphic's Spine animations, and both work only on track
 * 0.
 */
using Spine;
using Spine.Unity;
using UnityEngine;
using DG.Tweening;
using TMPro;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.Video;

static class FightAnimation_Instance_Lib
{
    /// <summary>
    /// This replaces whatever is playing on track 0 at once and returns the TrackEntry so callers
    /// can attach callbacks.
    /// </summary>
    public static TrackEntry SetAnim(this SkeletonGraphic spine, string animName, bool loop = false) //设置动画需要执行的动画类型
    {
        return spine.AnimationState.SetAnimation(0, animName, loop);
    }

    /// <summary>
    /// This queues behind the current track-0 entry with a delay of 0.
    /// </summary>
    public static TrackEntry AddAnim(this SkeletonGraphic spine, string animName, bool loop) //添加动画
    {
        return spine.AnimationState.AddAnimation(0, animName, loop, 0f);
    }
}
