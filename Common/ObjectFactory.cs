/*
 * Builds Disposer subclasses only through ObjectPool.Fetch, so every result is flagged IsFromPool
 * and goes back to the pool's queue when disposed instead of being dropped.
 */
namespace Common
{
    public static class ObjectFactory
	{
		public static T Create<T>() where T: Disposer
		{
			//ObjectPool回收的对象通过这样形式初始化
			//确实是个麻烦，不能确保所有对象传遍历遍调用此方法
			T t = ObjectPool.Instance.Fetch<T>();
			return t;
		}

        public static T Create<T, A>(A a) where T: Disposer
		{
			T t = ObjectPool.Instance.Fetch<T>();
			return t;
		}

        public static T Create<T, A, B>(A a, B b) where T: Disposer
		{
			T t = ObjectPool.Instance.Fetch<T>();
			return t;
		}

        public static T Create<T, A, B, C>(A a, B b, C c) where T: Disposer
		{
			T t = ObjectPool.Instance.Fetch<T>();
			return t;
		}

		/// <summary>
		/// Fetch has already given the object an Id, either a fresh one from IDGenerater for a
		/// reused instance or the constructor's own for a new one; this overwrites it with the
		/// caller's id.
		/// </summary>
		public static T CreateWithId<T>(long id) where T: Disposer
		{
			T t = ObjectPool.Instance.Fetch<T>();
			t.Id = id;
			return t;
		}

        public static T CreateWithId<T, A>(long id, A a) where T: Disposer
		{
			T t = ObjectPool.Instance.Fetch<T>();
			t.Id = id;
			return t;
		}

        public static T CreateWithId<T, A, B>(long id, A a, B b) where T: Disposer
		{
			T t = ObjectPool.Instance.Fetch<T>();
			t.Id = id;
			return t;
		}

        public static T CreateWithId<T, A, B, C>(long id, A a, B b, C c) where T: Disposer
		{
			T t = ObjectPool.Instance.Fetch<T>();
			t.Id = id;
			return t;
		}
		
	}
}
