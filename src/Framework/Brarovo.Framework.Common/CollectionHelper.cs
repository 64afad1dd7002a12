using System.Collections.Generic;

namespace Brarovo.Framework.Common
{
    public static class CollectionHelper
    {
        public static void AddRange<T>(ICollection<T> collection, IEnumerable<T> items)
        {
            collection.AddRange(items);
        }
    }
}
