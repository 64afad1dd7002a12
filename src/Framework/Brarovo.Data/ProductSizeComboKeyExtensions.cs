/*
 * Null-tolerant helpers for ProductSizeComboKey.
 */
namespace Brarovo.Data
{
    public static class ProductSizeComboKeyExtensions
    {
        /// <summary>
        /// A null key and a key without a product both count as empty.
        /// </summary>
        public static bool IsEmpty(this ProductSizeComboKey key)
        {
            return key?.Product == null;
        }

        /// <summary>
        /// A new key holding the same four references; null stays null.
        /// </summary>
        public static ProductSizeComboKey Copy(this ProductSizeComboKey key)
        {
            return key == null ? null : new ProductSizeComboKey(key.Product, key.ProductSize, key.ComboSize, key.ComboGroup);
        }
    }
}
