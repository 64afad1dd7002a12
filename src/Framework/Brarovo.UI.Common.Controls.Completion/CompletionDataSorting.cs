/*
 * Describes one completion sort key: a function from item to string, a sort order and a direction.
 */
using System;

namespace Brarovo.UI.Common.Controls.Completion
{
    public class CompletionDataSorting<T>
    {
        public CompletionDataSorting(Func<object, string> key, CompletionSortOrder sortOrder, bool ascending)
        {
            Key = key;
            SortOrder = sortOrder;
            Ascending = ascending;
        }

        public Func<object, string> Key { get; }

        public CompletionSortOrder SortOrder { get; }

        public bool Ascending { get; }
    }
}
