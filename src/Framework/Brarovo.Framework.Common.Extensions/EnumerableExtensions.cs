/*
 * Removes duplicates by a key and keeps the first element of each key, in first-seen order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Framework.Common.Extensions
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<T> Distinct<T, TKey>(this IEnumerable<T> sequence, Func<T, TKey> key)
        {
            // For example, keys 1,2,1 on a,b,c give a,b.
            return sequence.GroupBy(key).Select(g => g.First());
        }
    }
}
