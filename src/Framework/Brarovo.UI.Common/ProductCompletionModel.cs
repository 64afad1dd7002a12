/*
 * Supplies completion items for products that are not deleted and not OUTER. Items are filtered by
 * all registered filters and ordered by the registered comparers, then by local name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    public class ProductCompletionModel : ICompletionDataModel
    {
        private readonly Dictionary<string, Func<Product, bool>> filters = new Dictionary<string, Func<Product, bool>>();
        private readonly List<IComparer<Product>> sortOrders = new List<IComparer<Product>>();

        public void AddSoftFilter(string key, Func<Product, bool> filter)
        {
            // Filters are keyed, so adding one under an existing key replaces that filter instead
            // of adding a second one.
            filters[key] = filter;
        }

        public void AddSortOrder(IComparer<Product> sortOrder)
        {
            sortOrders.Add(sortOrder);
        }

        public IEnumerable<ValueWithDescription<object>> GetItems()
        {
            return EntityManager.INSTANCE.GetAllNotDeleted<Product>()
                .Where(product => product.Type != ProductType.OUTER && filters.Values.All(filter => filter(product)))
                .OrderBy(product => product, Comparer<Product>.Create(Compare))
                .Select(product => new ValueWithDescription<object>(product.NameLocal, product));
        }

        /// <summary>
        /// Comparers are tried in the order they were added, and the first non-zero result wins.
        /// For example, with GoodPreparedDishModiferSortOrder added, goods come before dishes, and
        /// products of the same type fall back to current-culture name order.
        /// </summary>
        private int Compare(Product x, Product y)
        {
            foreach (var sortOrder in sortOrders)
            {
                var result = sortOrder.Compare(x, y);
                if (result != 0)
                {
                    return result;
                }
            }
            return string.Compare(x.NameLocal, y.NameLocal, StringComparison.CurrentCulture);
        }
    }
}
