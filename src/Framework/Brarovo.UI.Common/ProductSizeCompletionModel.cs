/*
 * Supplies size choices for the product returned by a delegate. The list starts with a shared
 * all-sizes entry, followed by the sizes from that product's schema that pass the size filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.Completion;
using Brarovo.UI.GuiCommon.Properties;

namespace Brarovo.UI.Common
{
    public class ProductSizeCompletionModel : ICompletionDataModel
    {
        /// <summary>
        /// A single static instance, so every list offers the same object as its all-sizes value.
        /// </summary>
        public static readonly ProductSize AllSizes = new ProductSize { Name = new LocalizableValue(Resources.ProductSizeCompletionModelAllSizes) };

        private readonly Func<Product> product;
        private readonly Func<Product, ProductSize, bool> sizeFilter;

        public ProductSizeCompletionModel(Func<Product> product, Func<Product, ProductSize, bool> sizeFilter)
        {
            this.product = product;
            this.sizeFilter = sizeFilter;
        }

        public IEnumerable<ValueWithDescription<object>> GetItems()
        {
            var currentProduct = product();
            if (currentProduct == null || currentProduct.ScaleOfProductOrModifierSchema == null)
            {
                // With no product or no size schema nothing is offered, not even the all-sizes
                // entry.
                return new ValueWithDescription<object>[0];
            }
            return AllSizes.AsSequence().Concat(currentProduct.ScaleOfProductOrModifierSchema.GetSizes(currentProduct)
                    .Where(size => sizeFilter(currentProduct, size)))
                .Select(size => new ValueWithDescription<object>(size.NameLocal, size)).ToList();
        }
    }
}
