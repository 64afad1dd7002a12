using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>The price list in force on a day, the next changes, and the menu orders they come from.</summary>
    public class PriceListUpdateDto
    {
        public PriceListUpdateType UpdateType { get; set; }

        /// <summary>The revision of the price list the update brings the client to.</summary>
        public int RevisionTo { get; set; }

        /// <summary>The day the prices are in force on.</summary>
        public DateTime TargetDay { get; set; }

        public Dictionary<PriceListItemKey, PriceListItemDto> CurrentPrices { get; } = new Dictionary<PriceListItemKey, PriceListItemDto>();

        /// <summary>For each key, the price that comes into force next after the day.</summary>
        public Dictionary<PriceListItemKey, PriceListItemDto> NextPrices { get; } = new Dictionary<PriceListItemKey, PriceListItemDto>();

        /// <summary>Prices the client knows that are no longer in force.</summary>
        public Dictionary<PriceListItemKey, PriceListItemDto> ExpiredPrices { get; } = new Dictionary<PriceListItemKey, PriceListItemDto>();

        /// <summary>Ids of price items the client knows that were deleted.</summary>
        public List<Guid> DeletedItemIds { get; } = new List<Guid>();

        /// <summary>The headers of the menu orders the prices come from, by Id.</summary>
        public Dictionary<Guid, TreeMenuChangeDocumentHeaderDto> Documents { get; } = new Dictionary<Guid, TreeMenuChangeDocumentHeaderDto>();
    }
}
