// Stand-in for the protobuf runtime's RepeatedField<T>: the list behind a repeated field, with its wire
// reading, writing and sizing (packed for scalars under a length-delimited tag).
using System.Collections;
using System.Collections.Generic;

namespace Google.Protobuf.Collections
{
    /// <summary>
    /// Keeps the values in a List and reads, writes and sizes them through a FieldCodec, packed
    /// under one tag when the codec says so.
    /// </summary>
    public sealed class RepeatedField<T> : IEnumerable<T>
    {
        private readonly List<T> m_kItems = new List<T>();

        public int Count
        {
            get { return m_kItems.Count; }
        }

        public T this[int index]
        {
            get { return m_kItems[index]; }
            set { m_kItems[index] = value; }
        }

        public void Add(T item)
        {
            // A null item is added here, while the library throws ArgumentNullException; Insert
            // and the indexer also take null here.
            m_kItems.Add(item);
        }

        /// <summary>Appends every value of another list or collection.</summary>
        public void Add(IEnumerable<T> values)
        {
            m_kItems.AddRange(values);
        }

        public void Insert(int index, T item)
        {
            m_kItems.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_kItems.RemoveAt(index);
        }

        public bool Contains(T item)
        {
            return m_kItems.Contains(item);
        }

        public void Clear()
        {
            m_kItems.Clear();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_kItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Reads the entries of the field whose tag was just read: a packed run of scalars when the tag is
        /// length-delimited and the codec's values are not, otherwise one value.
        /// </summary>
        public void AddEntriesFrom(CodedInputStream input, FieldCodec<T> codec)
        {
            if (codec.PackedRepeatedField && input.LastTag == codec.Tag)
            {
                CodedInputStream kPacked = input.ReadLengthDelimited();
                while (!kPacked.IsAtEnd)
                {
                    m_kItems.Add(codec.Read(kPacked));
                }
            }
            else
            {
                m_kItems.Add(codec.Read(input));
            }
        }

        public void WriteTo(CodedOutputStream output, FieldCodec<T> codec)
        {
            if (m_kItems.Count == 0)
            {
                return;
            }
            if (codec.PackedRepeatedField)
            {
                output.WriteTag(codec.Tag);
                output.WriteLength(CalculatePackedDataSize(codec));
                foreach (T kItem in m_kItems)
                {
                    codec.WriteValue(output, kItem);
                }
            }
            else
            {
                foreach (T kItem in m_kItems)
                {
                    codec.WriteTagAndValue(output, kItem);
                }
            }
        }

        public int CalculateSize(FieldCodec<T> codec)
        {
            if (m_kItems.Count == 0)
            {
                return 0;
            }
            if (codec.PackedRepeatedField)
            {
                return CodedOutputStream.ComputeTagSize(codec.Tag) + CodedOutputStream.ComputeLengthDelimitedSize(CalculatePackedDataSize(codec));
            }
            int iSize = 0;
            foreach (T kItem in m_kItems)
            {
                iSize += codec.CalculateSizeWithTag(kItem);
            }
            return iSize;
        }

        private int CalculatePackedDataSize(FieldCodec<T> codec)
        {
            int iSize = 0;
            foreach (T kItem in m_kItems)
            {
                iSize += codec.CalculateValueSize(kItem);
            }
            return iSize;
        }
    }
}
