namespace Brarovo.Data
{
    /// <summary>A product chosen by its article in an article editor.</summary>
    public class ProductNumCompletionData
    {
        public ProductNumCompletionData(Product product)
        {
            Product = product;
        }

        public Product Product { get; }

        /// <summary>The given data when it is of the product, else new data of the product.</summary>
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
