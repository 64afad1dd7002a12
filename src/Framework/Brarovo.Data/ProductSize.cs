using System;

namespace Brarovo.Data
{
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

        public int Priority { get; set; }

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
