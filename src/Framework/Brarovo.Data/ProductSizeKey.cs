namespace Brarovo.Data
{
    /// <summary>A product in one of its sizes (the size is null for a product without sizes); equal by value.</summary>
    public class ProductSizeKey
    {
        public ProductSizeKey(Product product, ProductSize productSize)
        {
            Product = product;
            ProductSize = productSize;
        }

        public Product Product { get; }

        public ProductSize ProductSize { get; }

        public override bool Equals(object obj)
        {
            return obj is ProductSizeKey other && Equals(other.Product, Product) && Equals(other.ProductSize, ProductSize);
        }

        public override int GetHashCode()
        {
            return (Product?.GetHashCode() ?? 0) ^ (ProductSize?.GetHashCode() ?? 0);
        }
    }
}
