// Stand-in for the protobuf runtime's MapField<TKey, TValue>: the dictionary behind a map field, written
// as one length-delimited entry per pair (key as field 1, value as field 2), with its nested Codec.
using System.Collections;
using System.Collections.Generic;

namespace Google.Protobuf.Collections
{
    /// <summary>
    /// Keeps the pairs in a Dictionary and writes each one as a length-delimited entry through the
    /// Codec's key and value codecs.
    /// </summary>
    public sealed class MapField<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        /// <summary>
        /// Pairs come back in the Dictionary's order, which after removals need not be the
        /// insertion order that the library's map keeps.
        /// </summary>
        private readonly Dictionary<TKey, TValue> m_kMap = new Dictionary<TKey, TValue>();

        public int Count
        {
            get { return m_kMap.Count; }
        }

        public TValue this[TKey key]
        {
            get { return m_kMap[key]; }
            // A null value is stored here, while the library throws ArgumentNullException.
            set { m_kMap[key] = value; }
        }

        public ICollection<TValue> Values
        {
            get { return m_kMap.Values; }
        }

        public void Add(TKey key, TValue value)
        {
            m_kMap.Add(key, value);
        }

        /// <summary>Adds every entry of another map; a key already present throws, as Add does.</summary>
        public void Add(MapField<TKey, TValue> entries)
        {
            foreach (KeyValuePair<TKey, TValue> kPair in entries)
            {
                m_kMap.Add(kPair.Key, kPair.Value);
            }
        }

        public bool Remove(TKey key)
        {
            return m_kMap.Remove(key);
        }

        public bool ContainsKey(TKey key)
        {
            return m_kMap.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return m_kMap.TryGetValue(key, out value);
        }

        public void Clear()
        {
            m_kMap.Clear();
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return m_kMap.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Reads the one entry whose tag was just read; a key already present takes the new value.</summary>
        public void AddEntriesFrom(CodedInputStream input, Codec codec)
        {
            CodedInputStream kEntry = input.ReadLengthDelimited();
            TKey kKey = codec.KeyCodec.DefaultValue;
            TValue kValue = codec.ValueCodec.EmptyEntryValue();
            uint iTag;
            while ((iTag = kEntry.ReadTag()) != 0)
            {
                if (iTag == codec.KeyCodec.Tag)
                {
                    kKey = codec.KeyCodec.Read(kEntry);
                }
                else if (iTag == codec.ValueCodec.Tag)
                {
                    kValue = codec.ValueCodec.Read(kEntry);
                }
                else
                {
                    kEntry.SkipLastField();
                }
            }
            m_kMap[kKey] = kValue;
        }

        public void WriteTo(CodedOutputStream output, Codec codec)
        {
            foreach (KeyValuePair<TKey, TValue> kPair in m_kMap)
            {
                output.WriteTag(codec.MapTag);
                output.WriteLength(CalculateEntrySize(codec, kPair));
                codec.KeyCodec.WriteTagAndValue(output, kPair.Key);
                codec.ValueCodec.WriteTagAndValue(output, kPair.Value);
            }
        }

        public int CalculateSize(Codec codec)
        {
            int iSize = 0;
            foreach (KeyValuePair<TKey, TValue> kPair in m_kMap)
            {
                iSize += CodedOutputStream.ComputeTagSize(codec.MapTag) +
                    CodedOutputStream.ComputeLengthDelimitedSize(CalculateEntrySize(codec, kPair));
            }
            return iSize;
        }

        private static int CalculateEntrySize(Codec codec, KeyValuePair<TKey, TValue> kPair)
        {
            return codec.KeyCodec.CalculateSizeWithTag(kPair.Key) + codec.ValueCodec.CalculateSizeWithTag(kPair.Value);
        }

        /// <summary>The codecs of a map field's key and value, and the tag of its entries.</summary>
        public sealed class Codec
        {
            internal readonly FieldCodec<TKey> KeyCodec;
            internal readonly FieldCodec<TValue> ValueCodec;
            internal readonly uint MapTag;

            public Codec(FieldCodec<TKey> keyCodec, FieldCodec<TValue> valueCodec, uint mapTag)
            {
                KeyCodec = keyCodec;
                ValueCodec = valueCodec;
                MapTag = mapTag;
            }
        }
    }
}
