using System;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    /// <summary>Makes the data models of the program's completion editors.</summary>
    public class BrarovoCompletionModels
    {
        public static readonly BrarovoCompletionModels INSTANCE = new BrarovoCompletionModels();

        /// <summary>The products that a menu can hold, by name.</summary>
        public ProductCompletionModel CreateMenuChangeProduct()
        {
            return new ProductCompletionModel();
        }

        /// <summary>The products, by article.</summary>
        public ProductNumCompletionModel CreateProductCode()
        {
            return new ProductNumCompletionModel();
        }

        /// <summary>The tax categories, the deleted ones too when asked.</summary>
        public ICompletionDataModel CreateTaxCategory(bool withDeleted)
        {
            return new EntityCompletionModel<TaxCategory>(withDeleted);
        }

        /// <summary>The sizes of the product of the edited row that the filter lets through, after "All sizes".</summary>
        public ProductSizeCompletionModel CreateProductSizesForMenuEditor(Func<Product> product, Func<Product, ProductSize, bool> sizeFilter)
        {
            return new ProductSizeCompletionModel(product, sizeFilter);
        }
    }
}
