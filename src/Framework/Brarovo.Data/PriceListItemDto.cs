using System;

namespace Brarovo.Data
{
    public class PriceListItemDto : PriceListItem
    {
        public Guid Id { get; set; }

        public Guid? DocumentId { get; set; }

        /// <summary>The moment the price stops being in force; DateTime.MaxValue when nothing ends it.</summary>
        public DateTime? DateTo { get; set; }

        public CachedSwitchable<TaxCategory> TaxCategory { get; set; }
    }
}
