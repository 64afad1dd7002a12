/*
 * Orders completion items by a list of string keys.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.UI.Common.Controls.Completion
{
    public class BrarovoCompletionSortingComparer<T> : IComparer<T>
    {
        private readonly List<CompletionDataSorting<T>> sortings;

        public BrarovoCompletionSortingComparer(List<CompletionDataSorting<T>> sortings)
        {
            this.sortings = sortings;
        }

        public int Compare(T x, T y)
        {
            // Nulls sort first, and two nulls are equal.
            if (x == null || y == null)
            {
                return x == null ? (y == null ? 0 : -1) : 1;
            }
            // The sortings are tried in list order, and the first non-zero comparison decides.
            // Equal "Smith" names fall through to the next key, and descending negates the result.
            // An empty list makes all items equal.
            foreach (var sorting in sortings)
            {
                var result = string.Compare(sorting.Key(x), sorting.Key(y), StringComparison.CurrentCulture);
                if (result != 0)
                {
                    return sorting.Ascending ? result : -result;
                }
            }
            return 0;
        }
    }
}
