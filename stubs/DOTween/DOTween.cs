// Stand-in for DOTween's manager: keeps the tweens that play on their own (not inside a sequence)
// and advances them once a frame with the engine stand-in's frame time.
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> s_kTweens = new List<Tween>();

        static DOTween()
        {
            EngineHost.OnFrame += Update;
        }

        internal static void Add(Tween t)
        {
            s_kTweens.Add(t);
        }

        static void Update(float fDelta)
        {
            foreach (Tween t in s_kTweens.ToArray())
            {
                if (t.m_kSequence != null)
                    continue;
                // Safe mode, as the library runs by default: a tween whose target is gone (its
                // setter throws) is logged and killed, and the other tweens go on.
                try { t.Step(fDelta); }
                catch (System.Exception e)
                {
                    Debug.LogWarning("DOTween: a tween's target is gone, the tween is killed: " + e.Message);
                    t.Kill();
                }
            }
            s_kTweens.RemoveAll(t => !t.m_bActive || (t.m_kSequence != null && !t.m_kSequence.m_bActive));
        }

        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity)
        {
            if (s_kTweens.Capacity < tweenersCapacity + sequencesCapacity)
                s_kTweens.Capacity = tweenersCapacity + sequencesCapacity;
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        /// <summary>
        /// Sends every playing or paused tween to its end; sequences fire the callbacks they pass only
        /// withCallbacks. Returns how many were completed.
        /// </summary>
        public static int CompleteAll(bool withCallbacks = false)
        {
            int iCount = 0;
            foreach (Tween t in s_kTweens.ToArray())
            {
                if (t.m_bActive && t.m_kSequence == null)
                {
                    t.Complete(withCallbacks);
                    iCount++;
                }
            }
            return iCount;
        }

        /// <summary>
        /// Kills the tweens whose target is target; with complete they first go to their end.
        /// </summary>
        internal static int Kill(object target, bool complete)
        {
            int iCount = 0;
            foreach (Tween t in s_kTweens.ToArray())
            {
                if (t.m_bActive && t.m_kSequence == null && t.m_kTarget == target)
                {
                    t.Kill(complete);
                    iCount++;
                }
            }
            return iCount;
        }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, (s, e, t) => s + (e - s) * t);
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return new TweenerCore<Vector2, Vector2, VectorOptions>(getter, setter, endValue, duration, (s, e, t) => s + (e - s) * t);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return new TweenerCore<Vector3, Vector3, VectorOptions>(getter, setter, endValue, duration, (s, e, t) => s + (e - s) * t);
        }
    }
}
