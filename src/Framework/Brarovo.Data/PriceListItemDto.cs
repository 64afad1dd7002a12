using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    public class PriceListItemDto
    {
        public Guid Id { get; set; }

        public Guid? DocumentId { get; set; }

        public DateTime? DateFrom { get; set; }

        /// <summary>The moment the price stops being in force; DateTime.MaxValue when nothing ends it.</summary>
        public DateTime? DateTo { get; set; }

        public bool Included { get; set; }

        public decimal? Price { get; set; }

        public CachedSwitchable<TaxCategory> TaxCategory { get; set; }

        public IDictionary<Guid, bool> IncludedForCategories { get; set; } = new Dictionary<Guid, bool>();

        public IDictionary<Guid, decimal> PricesForCategories { get; set; } = new Dictionary<Guid, decimal>();

        public decimal GetPriceForCategory(ClientPriceCategory category)
        {
            return category != null && PricesForCategories.TryGetValue(category.Id, out var price) ? price : Price.GetValueOrDefault();
        }

        public bool IsIncludedForCategory(ClientPriceCategory category)
        {
            return category != null && IncludedForCategories.TryGetValue(category.Id, out var included) ? included : Included;
        }
    }
}
