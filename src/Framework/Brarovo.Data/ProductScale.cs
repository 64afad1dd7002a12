/*
 * A stored scale holding an ordered list of product sizes.
 */
using System.Collections.Generic;

namespace Brarovo.Data
{
    public class ProductScale : PersistedEntity
    {
        public List<ProductSize> Sizes { get; set; } = new List<ProductSize>();

        /// <summary>
        /// The product is not used; every product gets the scale's full list.
        /// </summary>
        public IEnumerable<ProductSize> GetSizes(Product product)
        {
            return Sizes;
        }
    }
}
