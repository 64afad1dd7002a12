namespace Brarovo.Data
{
    public static class ProductSizeComboKeyExtensions
    {
        /// <summary>Whether the key names no product (an empty row); true for null.</summary>
        public static bool IsEmpty(this ProductSizeComboKey key)
        {
            return key?.Product == null;
        }
    }
}
