/*
 * Small LINQ-style helpers for sequences and collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo
{
    public static class CollectionExtensions
    {
        public static bool IsEmpty<T>(this IEnumerable<T> sequence)
        {
            return !sequence.Any();
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }

        public static void Set<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            // The items are copied before Clear, so passing the collection itself, or a query over
            // it, refills the collection with its old content instead of emptying it.
            var newItems = items.ToList();
            collection.Clear();
            collection.AddRange(newItems);
        }

        public static void RemoveAll<T>(this ICollection<T> collection, Func<T, bool> match)
        {
            // The matches are listed first, because removing items while Where is still walking
            // the collection would break the enumeration.
            foreach (var item in collection.Where(match).ToList())
            {
                collection.Remove(item);
            }
        }

        public static void ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (var item in sequence)
            {
                action(item);
            }
        }

        /// <summary>
        /// Yields exactly one element, even when item is null.
        /// </summary>
        public static IEnumerable<T> AsSequence<T>(this T item)
        {
            yield return item;
        }

        public static string Join(this IEnumerable<string> sequence, string separator)
        {
            return string.Join(separator, sequence);
        }

        public static string JoinWithComma(this IEnumerable<string> sequence)
        {
            return string.Join(", ", sequence);
        }

        public static string JoinWithDash(this IEnumerable<string> sequence, int maxCount)
        {
            // With maxCount 2 and the items a, b, c, the result is "- a", "- b" and "- ..." on
            // three lines; exactly 2 items get no ellipsis line.
            var items = sequence.ToList();
            var lines = items.Take(maxCount).Select(item => "- " + item).ToList();
            if (items.Count > maxCount)
            {
                lines.Add("- ...");
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// Returns the value, or default(T) (0 for numbers) when it is null.
        /// </summary>
        public static T GetValueOrFakeDefault<T>(this T? value) where T : struct
        {
            return value.GetValueOrDefault();
        }
    }
}
