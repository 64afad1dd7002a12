using System.Collections.Generic;

namespace Brarovo.Data
{
    public class Product : ProductTreeEntity
    {
        /// <summary>The article.</summary>
        public string Num { get; set; }

        /// <summary>The quick code.</summary>
        public string Code { get; set; }

        public ProductType Type { get; set; }

        /// <summary>The scale of sizes the product is sold in; null when it has no sizes.</summary>
        public ProductScale Scale { get; set; }

        public decimal? DefaultSalePrice { get; set; }

        public bool DefaultIncludedInMenu { get; set; }

        /// <summary>Sold by weight.</summary>
        public bool UseBalanceForSell { get; set; }

        /// <summary>The sizes the product is sold in: one null size when it has no scale.</summary>
        public IEnumerable<ProductSize> ProductSizes => Scale == null ? new ProductSize[] { null } : Scale.Sizes;
    }
}
