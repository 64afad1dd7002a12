/*
 * Orders products by type: goods first, then prepared, dish and modifier; any other type ranks
 * after these.
 */
using System;
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    public class GoodPreparedDishModiferSortOrder : IComparer<Product>
    {
        private static readonly ProductType[] Order = { ProductType.GOODS, ProductType.PREPARED, ProductType.DISH, ProductType.MODIFIER };

        public int Compare(Product x, Product y)
        {
            return Rank(x).CompareTo(Rank(y));
        }

        private static int Rank(Product product)
        {
            var index = Array.IndexOf(Order, product.Type);
            // Types not in Order get rank 4, so a DISH (rank 2) sorts before an OUTER product.
            return index < 0 ? Order.Length : index;
        }
    }
}
