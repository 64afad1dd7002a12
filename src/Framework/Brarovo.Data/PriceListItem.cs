using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    public class PriceListItem
    {
        public DepartmentEntity Department { get; set; }

        public DateTime? DateFrom { get; set; }

        public bool Included { get; set; }

        public decimal? Price { get; set; }

        /// <summary>The inclusion by price category Id, where it differs from <see cref="Included"/>.</summary>
        public IDictionary<Guid, bool> IncludedForCategories { get; set; } = new Dictionary<Guid, bool>();

        /// <summary>The price by price category Id, where it differs from <see cref="Price"/>.</summary>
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
