/*
 * A persisted customer price category: code, localizable name, whether users may assign it by
 * hand, and its default pricing strategy, all fixed at construction.
 */
using System;

namespace Brarovo.Data
{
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

        public bool AssignableManually { get; private set; }

        public PricingStrategy DefaultPricingStrategy { get; private set; }

        public object CreateCopy()
        {
            // MemberwiseClone makes a shallow copy. The copy keeps the same Id and shares the Name
            // and DefaultPricingStrategy objects with the original.
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
