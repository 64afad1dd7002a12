using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>A scale of sizes that a product is sold in.</summary>
    public class ProductScale : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public List<ProductSize> Sizes { get; set; } = new List<ProductSize>();

        /// <summary>The sizes the product is sold in on this scale.</summary>
        public IEnumerable<ProductSize> GetSizes(Product product)
        {
            return Sizes;
        }
    }
}
