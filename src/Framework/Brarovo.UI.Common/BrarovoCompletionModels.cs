/*
 * Single shared factory for the completion models used by editors; each call builds a new model,
 * so callers share no model state.
 */
using System;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    public class BrarovoCompletionModels
    {
        public static readonly BrarovoCompletionModels INSTANCE = new BrarovoCompletionModels();

        public ProductCompletionModel CreateMenuChangeProduct()
        {
            return new ProductCompletionModel();
        }

        public ProductNumCompletionModel CreateProductCode()
        {
            return new ProductNumCompletionModel();
        }

        public ICompletionDataModel CreateTaxCategory(bool withDeleted)
        {
            // withDeleted is handed straight to the entity model.
            return new EntityCompletionModel<TaxCategory>(withDeleted);
        }

        public ProductSizeCompletionModel CreateProductSizesForMenuEditor(Func<Product> product, Func<Product, ProductSize, bool> sizeFilter)
        {
            // The delegates are handed over as they are; the product is not read here.
            return new ProductSizeCompletionModel(product, sizeFilter);
        }
    }
}
