/*
 * Base for pooled objects: construction draws an Id from IDGenerater, and Dispose zeroes it and
 * returns pool-fetched instances to ObjectPool.
 */
using System;

namespace Common
{
	public abstract class Disposer: IObject, IDisposable
	{
		public long Id { get; set; }


		public bool IsFromPool { get; set; }


		protected Disposer()
		{
			Id = IDGenerater.NextID();
		}

		protected Disposer(long id)
		{
			Id = id;
		}

		public virtual void Dispose()
		{
			Id = 0;
			if(IsFromPool)
			//建立对象池关系的对象，回收对象池后
			ObjectPool.Instance.Recycle(this);
		}
	
		
	}
}
