// Stand-in for the engine's coroutines and yield instructions: Coroutine, WaitForSeconds, WaitForSecondsRealtime,
// WaitForEndOfFrame, WaitForFixedUpdate, CustomYieldInstruction (WaitWhile, WaitUntil) and AsyncOperation.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_fWaitUntil = -1f;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        public override bool keepWaiting
        {
            get
            {
                if (m_fWaitUntil < 0f) m_fWaitUntil = Time.realtimeSinceStartup + waitTime;
                if (Time.realtimeSinceStartup < m_fWaitUntil) return true;
                m_fWaitUntil = -1f;
                return false;
            }
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return m_Predicate(); } }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return !m_Predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal volatile bool m_bDone;
        internal bool m_bCompletedRaised;
        Action<AsyncOperation> m_kCompleted;

        public bool isDone { get { return m_bDone; } }
        public virtual float progress { get { return m_bDone ? 1f : 0f; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (m_bCompletedRaised) value(this);
                else m_kCompleted += value;
            }
            remove { m_kCompleted -= value; }
        }

        internal AsyncOperation() { SceneRunner.TrackOperation(this); }

        /// <summary>Raised on the frame loop's thread once isDone is seen.</summary>
        internal void RaiseCompleted()
        {
            if (m_bCompletedRaised) return;
            m_bCompletedRaised = true;
            Action<AsyncOperation> a = m_kCompleted;
            m_kCompleted = null;
            if (a != null) a(this);
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_kOwner;
        internal IEnumerator m_kRoot;
        internal string m_sMethodName;
        internal readonly Stack<IEnumerator> m_kStack = new Stack<IEnumerator>();
        internal object m_kWait;
        internal int m_iWaitFrame;
        internal float m_fWaitUntilTime;
        internal bool m_bDone;

        internal Coroutine() { }

        internal void Stop()
        {
            if (m_bDone) return;
            m_bDone = true;
            m_kStack.Clear();
            if (m_kOwner != null) m_kOwner.m_kCoroutines.Remove(this);
            SceneRunner.RemoveCoroutine(this);
        }
    }
}
