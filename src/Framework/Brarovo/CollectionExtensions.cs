using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo
{
    /// <summary>Small helpers on sequences, collections and nullable values, visible to all of the program.</summary>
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

        /// <summary>Replaces the items of the collection with the items given.</summary>
        public static void Set<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            var newItems = items.ToList();
            collection.Clear();
            collection.AddRange(newItems);
        }

        /// <summary>Removes the items that match the condition.</summary>
        public static void RemoveAll<T>(this ICollection<T> collection, Func<T, bool> match)
        {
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

        /// <summary>A sequence of the one item.</summary>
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

        /// <summary>The items as a list of lines that begin with a dash; past the count given, the list ends with an ellipsis.</summary>
        public static string JoinWithDash(this IEnumerable<string> sequence, int maxCount)
        {
            var items = sequence.ToList();
            var lines = items.Take(maxCount).Select(item => "- " + item).ToList();
            if (items.Count > maxCount)
            {
                lines.Add("- ...");
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>The value, or the default of its type when there is none.</summary>
        public static T GetValueOrFakeDefault<T>(this T? value) where T : struct
        {
            return value.GetValueOrDefault();
        }
    }
}
