/*
 * Maps each key to a HashSet of values, so one key holds many values but each value only once;
 * adding the same pair a second time changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    class Multimap<KeyType, ValueType>
    {
        Dictionary<KeyType, HashSet<ValueType>> multimap;

        public Multimap()
        {
            this.multimap = new Dictionary<KeyType, HashSet<ValueType>>();
        }

        public void Add(KeyType key, ValueType value)
        {
            if (!multimap.ContainsKey(key))
            {
                HashSet<ValueType> valueSet = new HashSet<ValueType>();
                valueSet.Add(value);
                multimap.Add(key, valueSet);
            }
            else
            {
                multimap[key].Add(value);
            }
        }

        public bool Contains(KeyType key, ValueType value)
        {
            if(multimap.ContainsKey(key) && multimap[key].Contains(value))
                return true;
            return false;
        }

        /// <summary>
        /// Returns the stored set itself, not a copy, so adding to it changes the map; an unknown
        /// key gives null rather than an empty set.
        /// </summary>
        public HashSet<ValueType> getValueSetByKey(KeyType key)
        {
            if (multimap.ContainsKey(key))
            {
                return multimap[key];
            }
            return null;
        }
        public void Sort()
        {
            if (0 >= multimap.Count)
                return;

            // Rebuilds the dictionary with keys inserted in ascending order under the default
            // comparer; the value sets carry over unchanged, and keys the default comparer cannot
            // order make this throw.
            multimap = multimap.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
        }
        /// <summary>
        /// Flattens every set into one list; a value stored under two keys appears twice, and an
        /// empty map gives an empty list.
        /// </summary>
        public List<ValueType> GetAllValue()
        {
            List<ValueType> result = new List<ValueType>();
            foreach (var i in multimap)
            {
                foreach (var j in multimap[i.Key])
                {
                    result.Add(j);
                }
            }
            return result;           
        }
    }
}
