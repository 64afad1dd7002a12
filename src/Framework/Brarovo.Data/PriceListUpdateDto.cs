/*
 * Carries a price list update: current and next prices, each keyed by what they price, plus the
 * headers of the menu orders they refer to.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    public class PriceListUpdateDto
    {
        /// <summary>
        /// The key includes the scheduled document id, so a scheduled and an unscheduled price for
        /// one product and department can both be present.
        /// </summary>
        public Dictionary<PriceListItemKey, PriceListItemDto> CurrentPrices { get; } = new Dictionary<PriceListItemKey, PriceListItemDto>();

        public Dictionary<PriceListItemKey, PriceListItemDto> NextPrices { get; } = new Dictionary<PriceListItemKey, PriceListItemDto>();

        /// <summary>
        /// Keyed by document id, the value a PriceListItemDto carries in DocumentId.
        /// </summary>
        public Dictionary<Guid, TreeMenuChangeDocumentHeaderDto> Documents { get; } = new Dictionary<Guid, TreeMenuChangeDocumentHeaderDto>();
    }
}
