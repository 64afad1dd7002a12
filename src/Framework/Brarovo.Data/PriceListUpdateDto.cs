using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>The price list in force on a day, the next changes, and the menu orders they come from.</summary>
    public class PriceListUpdateDto
    {
        public Dictionary<PriceListItemKey, PriceListItemDto> CurrentPrices { get; } = new Dictionary<PriceListItemKey, PriceListItemDto>();

        /// <summary>For each key, the price that comes into force next after the day.</summary>
        public Dictionary<PriceListItemKey, PriceListItemDto> NextPrices { get; } = new Dictionary<PriceListItemKey, PriceListItemDto>();

        /// <summary>The headers of the menu orders the prices come from, by Id.</summary>
        public Dictionary<Guid, TreeMenuChangeDocumentHeaderDto> Documents { get; } = new Dictionary<Guid, TreeMenuChangeDocumentHeaderDto>();
    }
}
