/*
 * Holds one row of a printed price list: the product with its group, price and nutrition amounts,
 * plus allergen, department, legal person, signer and schedule texts, all freely settable.
 * ProductType is the only read-only member; it returns the protected productType field, which only
 * a subclass can set, so on this class itself it keeps its default value.
 */
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Documents.PriceList
{
    public class PriceListTemplateItem
    {
        protected ProductType productType;

        public string Group { get; set; }

        public string GroupCode { get; set; }

        public string Product { get; set; }

        public decimal? PriceD { get; set; }

        public string ProductOut { get; set; }

        public string Description { get; set; }

        public ProductType ProductType => productType;

        public decimal EnergyAmount { get; set; }

        public decimal FatAmount { get; set; }

        public decimal FiberAmount { get; set; }

        public decimal CarbohydrateAmount { get; set; }

        public string AllergenGroups { get; set; }

        public string AllergenGroupsFull { get; set; }

        public string Department { get; set; }

        public string JurPerson { get; set; }

        public string DecisionMakerName { get; set; }

        public string DecisionMakerSignature { get; set; }

        public string ScheduleName { get; set; }

        public string GroupingId { get; set; }
    }
}
