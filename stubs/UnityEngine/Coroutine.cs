// Stand-in for the engine's coroutines and yield instructions: Coroutine, WaitForSeconds, WaitForEndOfFrame,
// WaitForFixedUpdate, WaitWhile (a CustomYieldInstruction) and AsyncOperation (done when its work is).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Yield instructions and the Coroutine handle, which holds a stack of nested enumerators and
    /// its wait; Stop runs once, empties the stack and detaches it from owner and SceneRunner.
    /// </summary>
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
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

    public class AsyncOperation : YieldInstruction
    {
        internal volatile bool m_bDone;

        public bool isDone { get { return m_bDone; } }

        internal AsyncOperation() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_kOwner;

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
