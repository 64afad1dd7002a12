using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>A line of a menu template: a product (size), its base price and its prices per category.</summary>
    public class MenuTemplateItem
    {
        public Product Product { get; set; }

        public ProductSize ProductSize { get; set; }

        public decimal? PriceForBaseCategory { get; set; }

        public Dictionary<ClientPriceCategory, decimal> PricesForCategories { get; set; }
    }
}
