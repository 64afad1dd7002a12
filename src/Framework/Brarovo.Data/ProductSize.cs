using System;

namespace Brarovo.Data
{
    /// <summary>A size of a scale of sizes (small, medium, large).</summary>
    public class ProductSize : PersistedEntity
    {
        public ProductSize()
        {
        }

        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        /// <summary>The place of the size in lists of sizes: the lower first.</summary>
        public int Priority { get; set; }

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
