/*
 * A synchronization context that queues posted callbacks from any thread and runs them on
 * whichever thread calls Update, at most 200 per call; for example, 450 queued callbacks run as
 * 200, 200 and 50 over three Update calls.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Common
{
    public class OneThreadSynchronizationContext : SynchronizationContext
    {
        //一帧内处理message的最大数量
        static uint m_uiPerLoopCallCount = 200;
        private readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();

        private void Add(Action action)
        {
            this.queue.Enqueue(action);
        }

        public void Update()
        {
            //一帧最多处理200个回调
            for (uint i = 0; i < m_uiPerLoopCallCount; i++)
            {
                if (!this.queue.TryDequeue(out var a))
                {
                    return;
                }

                // An exception from a callback leaves Update, and the callbacks still queued wait
                // for the next call.
                a();
            }
        }

        public override void Post(SendOrPostCallback callback, object state)
        {
            this.Add(() => { callback(state); });
        }
    }
}
