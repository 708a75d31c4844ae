using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A byte queue kept in chunks of ChunkSize. Reads take from First at FirstIndex, writes go to Last
    /// at LastIndex; a chunk read to its end is removed and kept for reuse, and a chunk written to its
    /// end is followed at once by a new one, so LastIndex is always below ChunkSize.
    /// </summary>
    public class Circularbuffer
    {
        public int ChunkSize = 8192;

        private readonly Queue<byte[]> bufferQueue = new Queue<byte[]>();

        private readonly Queue<byte[]> bufferCache = new Queue<byte[]>();

        public int LastIndex { get; set; }

        public int FirstIndex { get; set; }

        private byte[] lastBuffer;

        public Circularbuffer()
        {
            this.AddLast();
        }

        public int Count
        {
            get
            {
                if (this.bufferQueue.Count == 0)
                {
                    return 0;
                }
                return (this.bufferQueue.Count - 1) * this.ChunkSize + this.LastIndex - this.FirstIndex;
            }
        }

        public void AddLast()
        {
            byte[] buffer;
            if (this.bufferCache.Count > 0)
            {
                buffer = this.bufferCache.Dequeue();
            }
            else
            {
                buffer = new byte[this.ChunkSize];
            }
            this.bufferQueue.Enqueue(buffer);
            this.lastBuffer = buffer;
        }

        public void RemoveFirst()
        {
            this.bufferCache.Enqueue(this.bufferQueue.Dequeue());
        }

        public byte[] First
        {
            get
            {
                if (this.bufferQueue.Count == 0)
                {
                    this.AddLast();
                }
                return this.bufferQueue.Peek();
            }
        }

        public byte[] Last
        {
            get
            {
                if (this.bufferQueue.Count == 0)
                {
                    this.AddLast();
                }
                return this.lastBuffer;
            }
        }

        /// <summary>
        /// Takes count bytes off the front into buffer from index 0; asking for more than Count throws.
        /// </summary>
        public void RecvFrom(byte[] buffer, int count)
        {
            if (this.Count < count)
            {
                throw new Exception($"bufferList size < n, bufferList: {this.Count} buffer length: {buffer.Length} {count}");
            }

            int alreadyCopyCount = 0;
            while (alreadyCopyCount < count)
            {
                int n = count - alreadyCopyCount;
                if (this.ChunkSize - this.FirstIndex > n)
                {
                    Array.Copy(this.First, this.FirstIndex, buffer, alreadyCopyCount, n);
                    this.FirstIndex += n;
                    alreadyCopyCount += n;
                }
                else
                {
                    int m = this.ChunkSize - this.FirstIndex;
                    Array.Copy(this.First, this.FirstIndex, buffer, alreadyCopyCount, m);
                    alreadyCopyCount += m;
                    this.FirstIndex = 0;
                    this.RemoveFirst();
                }
            }
        }

        /// <summary>
        /// Appends the whole buffer at the end.
        /// </summary>
        public void SendTo(byte[] buffer)
        {
            int alreadyCopyCount = 0;
            while (alreadyCopyCount < buffer.Length)
            {
                int n = buffer.Length - alreadyCopyCount;
                if (this.ChunkSize - this.LastIndex > n)
                {
                    Array.Copy(buffer, alreadyCopyCount, this.lastBuffer, this.LastIndex, n);
                    this.LastIndex += n;
                    alreadyCopyCount += n;
                }
                else
                {
                    int m = this.ChunkSize - this.LastIndex;
                    Array.Copy(buffer, alreadyCopyCount, this.lastBuffer, this.LastIndex, m);
                    alreadyCopyCount += m;
                    this.AddLast();
                    this.LastIndex = 0;
                }
            }
        }
    }
}
