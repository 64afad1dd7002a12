/*
 * Compares and hashes dictionaries by content, in a way that does not depend on enumeration order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Framework.Common
{
    public static class CollectionHelper
    {
        public static void AddRange<T>(ICollection<T> collection, IEnumerable<T> items)
        {
            collection.AddRange(items);
        }

        public static bool Equals<TKey, TValue>(IDictionary<TKey, TValue> first, IDictionary<TKey, TValue> second)
        {
            // With equal counts and unique keys, matching every pair of the first dictionary in
            // the second proves both hold the same pairs.
            if (first.Count != second.Count)
            {
                return false;
            }
            TValue value;
            // The default comparer treats two null values as equal.
            return first.All(pair => second.TryGetValue(pair.Key, out value) && EqualityComparer<TValue>.Default.Equals(pair.Value, value));
        }

        public static int GetHashCode<TKey, TValue>(IDictionary<TKey, TValue> dictionary)
        {
            // XOR combines the per-pair hashes, so the result does not depend on order, and an
            // empty dictionary hashes to 0.
            return dictionary.Aggregate(0, (hash, pair) => hash ^ (EqualityComparer<TKey>.Default.GetHashCode(pair.Key) * 397
                                                                   + EqualityComparer<TValue>.Default.GetHashCode(pair.Value)));
        }
    }
}
