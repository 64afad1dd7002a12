/*
 * Wraps a product as a completion entry shown by its Num.
 */
namespace Brarovo.Data
{
    public class ProductNumCompletionData
    {
        public ProductNumCompletionData(Product product)
        {
            Product = product;
        }

        public Product Product { get; }

        /// <summary>
        /// Keeps the existing instance when it already wraps an equal product, judged by
        /// PersistedEntity Id equality; a null data always yields a new instance.
        /// </summary>
        public static ProductNumCompletionData SameOrNew(ProductNumCompletionData data, Product product)
        {
            return data != null && Equals(data.Product, product) ? data : new ProductNumCompletionData(product);
        }

        public override string ToString()
        {
            return Product.Num;
        }
    }
}
