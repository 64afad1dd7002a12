namespace Brarovo.Data
{
    public static class ProductSizeComboKeyExtensions
    {
        /// <summary>Whether the key names no product (an empty row); true for null.</summary>
        public static bool IsEmpty(this ProductSizeComboKey key)
        {
            return key?.Product == null;
        }

        /// <summary>A copy of the key; null for null (the key of an empty row).</summary>
        public static ProductSizeComboKey Copy(this ProductSizeComboKey key)
        {
            return key == null ? null : new ProductSizeComboKey(key.Product, key.ProductSize, key.ComboSize, key.ComboGroup);
        }
    }
}
