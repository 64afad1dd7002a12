/*
 * Identifies a product, optionally in a size, and as part of a combo with its own size and group;
 * equal by value over all four parts, each of which may be null. It is the product part of
 * PriceListItemKey, so changing equality here changes how prices are matched.
 */
namespace Brarovo.Data
{
    public class ProductSizeComboKey
    {
        public ProductSizeComboKey(Product product, ProductSize productSize = null, ProductSize comboSize = null,
            ComboGroup comboGroup = null)
        {
            Product = product;
            ProductSize = productSize;
            ComboSize = comboSize;
            ComboGroup = comboGroup;
        }

        /// <summary>
        /// Product and ProductSize are settable although Equals and GetHashCode use them; changing
        /// them on a key inside a dictionary or set leaves it under its old hash.
        /// </summary>
        public Product Product { get; set; }

        public ProductSize ProductSize { get; set; }

        public ProductSize ComboSize { get; }

        public ComboGroup ComboGroup { get; }

        /// <summary>
        /// Combo size and group are left null, so the result equals only keys with no combo parts.
        /// </summary>
        public static ProductSizeComboKey FromProductSizeKey(ProductSizeKey key)
        {
            return new ProductSizeComboKey(key.Product, key.ProductSize);
        }

        /// <summary>
        /// Combo size and group are not shown, so keys that differ only in them print the same
        /// text.
        /// </summary>
        public override string ToString()
        {
            return ProductSizeKey.AsString(Product, ProductSize);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ProductSizeComboKey;
            return other != null && Equals(other.Product, Product) && Equals(other.ProductSize, ProductSize)
                   && Equals(other.ComboSize, ComboSize) && Equals(other.ComboGroup, ComboGroup);
        }

        /// <summary>
        /// Each part is folded in by multiplying by 397 and XOR-ing, so order matters; unchecked
        /// lets the product wrap. Example: a product hashing to 1 with the rest null gives 1, 397,
        /// 157609, 62570773.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = Product?.GetHashCode() ?? 0;
                hash = hash * 397 ^ (ProductSize?.GetHashCode() ?? 0);
                hash = hash * 397 ^ (ComboSize?.GetHashCode() ?? 0);
                return hash * 397 ^ (ComboGroup?.GetHashCode() ?? 0);
            }
        }
    }
}
