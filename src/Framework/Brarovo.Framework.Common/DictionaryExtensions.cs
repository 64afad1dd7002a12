/*
 * Looks up dictionary values, falling back to a default or a newly created value when a key is
 * missing.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Framework.Common
{
    public static class DictionaryExtensions
    {
        public static TValue TryGet<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            // A missing key gives default(TValue), which cannot be told apart from a stored
            // default such as 0 or null.
            return dictionary.TryGetValue(key, out var value) ? value : default(TValue);
        }

        public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            TValue value;
            return dictionary.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>
        /// create runs only on a miss, and its result is stored. For example, GetOrAdd("a", k =&gt;
        /// 0) adds 0 the first time and returns the stored value on later calls.
        /// </summary>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> create)
        {
            TValue value;
            if (!dictionary.TryGetValue(key, out value))
            {
                value = create(key);
                dictionary.Add(key, value);
            }
            return value;
        }
    }
}
