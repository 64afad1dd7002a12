using System;

namespace Brarovo.Data
{
    /// <summary>A category of customers with their own prices.</summary>
    public class ClientPriceCategory : PersistedEntity
    {
        public ClientPriceCategory(Guid id, LocalizableValue name, string code, bool assignableManually, PricingStrategy defaultPricingStrategy)
            : base(id)
        {
            Name = name;
            Code = code;
            AssignableManually = assignableManually;
            DefaultPricingStrategy = defaultPricingStrategy;
        }

        public string Code { get; private set; }

        public LocalizableValue Name { get; private set; }

        public string NameLocal => Name?.ToString();

        /// <summary>The category can be given to a guest by hand at the front.</summary>
        public bool AssignableManually { get; private set; }

        /// <summary>How the category's prices are made from the base prices by default.</summary>
        public PricingStrategy DefaultPricingStrategy { get; private set; }

        public object CreateCopy()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
