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

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
