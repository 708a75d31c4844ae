// Stand-in for the engine's main-thread synchronization context: while the engine runs scripts (a frame, a click,
// a component's Awake), an await in them that has no context of its own resumes on the frame loop's thread, in the
// next frame after Update, as the engine's own context does.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace UnityEngine
{
    internal sealed class EngineSynchronizationContext : SynchronizationContext
    {
        internal static readonly EngineSynchronizationContext Instance = new EngineSynchronizationContext();
        readonly ConcurrentQueue<Action> m_kQueue = new ConcurrentQueue<Action>();

        public override void Post(SendOrPostCallback d, object state) { m_kQueue.Enqueue(() => d(state)); }

        public override void Send(SendOrPostCallback d, object state) { d(state); }

        public override SynchronizationContext CreateCopy() { return this; }

        /// <summary>Runs what was posted before this call; what those post runs next frame.</summary>
        internal void Run()
        {
            int n = m_kQueue.Count;
            for (int i = 0; i < n; i++)
            {
                Action a;
                if (!m_kQueue.TryDequeue(out a)) return;
                try { a(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        internal struct Scope : IDisposable
        {
            bool m_bSet;
            SynchronizationContext m_kOld;

            internal static Scope Enter()
            {
                SynchronizationContext kOld = SynchronizationContext.Current;
                if (kOld == Instance) return new Scope();
                SetSynchronizationContext(Instance);
                return new Scope { m_bSet = true, m_kOld = kOld };
            }

            public void Dispose()
            {
                if (m_bSet && SynchronizationContext.Current == Instance) SetSynchronizationContext(m_kOld);
            }
        }
    }
}
