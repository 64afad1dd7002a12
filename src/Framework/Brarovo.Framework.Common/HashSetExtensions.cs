/*
 * Builds a key set from a sequence and compares a set with a sequence, ignoring order and
 * duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Framework.Common
{
    public static class HashSetExtensions
    {
        public static HashSet<TKey> ToHashSet<T, TKey>(this IEnumerable<T> sequence, Func<T, TKey> key)
        {
            // Keys that repeat collapse into a single entry.
            return new HashSet<TKey>(sequence.Select(key));
        }

        public static bool SetEqual<T>(this HashSet<T> set, IEnumerable<T> other)
        {
            // For example, {1,2} equals [2,1,1].
            return set.SetEquals(other);
        }
    }
}
