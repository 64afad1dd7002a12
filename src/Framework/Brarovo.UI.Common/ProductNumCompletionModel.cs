/*
 * Supplies completion items for products that have a number and are neither deleted nor OUTER.
 * Each item is described by the product number and the items are ordered by it.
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
    public class ProductNumCompletionModel : ICompletionDataModel
    {
        private readonly List<Func<object, bool>> filters = new List<Func<object, bool>>();

        [Obsolete("Filters the items, not the products.")]
        public void AddHardFilter(Func<object, bool> filter)
        {
            filters.Add(filter);
        }

        public IEnumerable<ValueWithDescription<object>> GetItems()
        {
            // Each product is wrapped in ProductNumCompletionData before the filters run. The
            // filters therefore receive that wrapper, which also becomes the item's value.
            return EntityManager.INSTANCE.GetAllNotDeleted<Product>()
                .Where(product => product.Type != ProductType.OUTER && !string.IsNullOrEmpty(product.Num))
                .Select(product => new ProductNumCompletionData(product))
                .Where(data => filters.All(filter => filter(data)))
                .OrderBy(data => data.Product.Num)
                .Select(data => new ValueWithDescription<object>(data.Product.Num, data));
        }
    }
}
