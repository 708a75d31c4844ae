/*
 * Keeps one first-in, first-out queue of Disposer instances for each exact runtime type, creating
 * queues lazily on first fetch or recycle. Fetch reuses a queued instance with a fresh Id, or
 * builds one through Activator, which needs a public parameterless constructor. It then flags the
 * object IsFromPool, so Disposer.Dispose sends it back through Recycle.
 */
using System;
using System.Collections.Generic;

namespace Common
{
	//这里通过对象池获取对象
	public  class ObjectPool
	{
        private static ObjectPool instance;
        public static ObjectPool Instance
        {
            get
            {
                return instance  ?? (instance = new ObjectPool());
            }
        }
        private readonly Dictionary<Type, EQueue<Disposer>> dictionary = new Dictionary<Type, EQueue<Disposer>>();
        private ObjectPool()
        {
            
        }
		
        /// <summary>
        /// Dropping the singleton abandons every queued object; the next Instance access builds an
        /// empty pool.
        /// </summary>
        public static void Close()
        {
	        instance = null;
        }
		
		private Disposer fetch(Type type)
		{
			if (!dictionary.TryGetValue(type, out EQueue<Disposer> queue))
			{
				queue = new EQueue<Disposer>();
				dictionary.Add(type, queue);
			}
			if (queue.Count  > 0)
			{
				Disposer dispose = queue.Dequeue();
				//创建绑定新的ID,回收对象进行重用使用的时候打开此函数重置OB
				dispose.Id = IDGenerater.NextID();
				return dispose;
			}

			//构建对象并初始化ID
			return (Disposer) System.Activator.CreateInstance(type);
		}
		
		public T Fetch<T>() where T: Disposer
		{
			//回收到对象池的对象，标记一下
			T dispose = (T)this.fetch(typeof(T));
			dispose.IsFromPool = true;
			return dispose;
		}
		
		/// <summary>
		/// Keyed by GetType(), so an object only comes back out of Fetch&lt;T&gt; for its own
		/// concrete type, not for a base type.
		/// </summary>
		public void Recycle(Disposer obj)
		{
			Type type = obj.GetType();
			if (!this.dictionary.TryGetValue(type, out EQueue<Disposer> queue))
			{
				queue = new EQueue<Disposer>();
				dictionary.Add(type, queue);
			}
			queue.Enqueue(obj);
		}
	}
}
