/*
 * Thin wrapper over Queue<T> giving FIFO add, remove, peek through First, count, clear and
 * non-generic enumeration; Dequeue and First throw InvalidOperationException on an empty queue, so
 * check Count first.
 */
using System.Collections;
using System.Collections.Generic;

namespace Common
{
    public class EQueue<T> : IEnumerable
    {
        private readonly Queue<T> list = new Queue<T>();

        public void Enqueue(T t)
        {
            list.Enqueue(t);
        }

        public T Dequeue()
        {
            return list.Dequeue();
        }

        public int Count
        {
            get { return this.list.Count; }
        }

        public T First
        {
            get { return this.list.Peek(); }
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.GetEnumerator();
        }
        public void Clear()
        {
            this.list.Clear();
        }
    }
}
