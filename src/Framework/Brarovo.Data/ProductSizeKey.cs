/*
 * A product with an optional size, equal by value and shown as the product name with the size in
 * brackets.
 */
namespace Brarovo.Data
{
    public class ProductSizeKey
    {
        public ProductSizeKey(Product product, ProductSize productSize)
        {
            Product = product;
            ProductSize = productSize;
        }

        public Product Product { get; }

        public ProductSize ProductSize { get; }

        public static string AsString(Product product, ProductSize productSize)
        {
            // A product named Pizza with a size named Large gives "Pizza (Large)"; with a null
            // size just "Pizza".
            return productSize == null ? product.NameLocal : string.Format("{0} ({1})", product.NameLocal, productSize.NameLocal);
        }

        public override string ToString()
        {
            return AsString(Product, ProductSize);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ProductSizeKey;
            return other != null && Equals(other.Product, Product) && Equals(other.ProductSize, ProductSize);
        }

        public override int GetHashCode()
        {
            // XOR of the two parts; a null part counts as 0, so a key with a null size hashes as
            // its product.
            return (Product?.GetHashCode() ?? 0) ^ (ProductSize?.GetHashCode() ?? 0);
        }
    }
}
