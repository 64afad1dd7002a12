using System;

namespace Brarovo.Data
{
    /// <summary>A size of a scale of sizes (small, medium, large).</summary>
    public class ProductSize : PersistedEntity
    {
        public ProductSize()
        {
        }

        /// <summary>A size of a scale; its short name, place in the scale and scale are not kept by this module.</summary>
        public ProductSize(Guid id, LocalizableValue name, string shortName, int priority, ProductScale scale) : base(id)
        {
            Name = name;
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
