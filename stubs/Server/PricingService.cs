// Part of the back-office server stand-in: makes the prices of a price category from base prices by a pricing strategy.
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class PricingService
    {
        public IServiceMethodCall<Dictionary<PriceListItemKey, decimal>> CalculatePricesForCategory(
            Dictionary<PriceListItemKey, decimal> basePrices, PricingStrategy strategy)
        {
            return new InProcessCall<Dictionary<PriceListItemKey, decimal>>(() => CalculatePrices(basePrices, strategy));
        }

        public IServiceMethodCall<Dictionary<ProductSizeKey, decimal>> CalculatePricesForCategoryForMenuTemplate(
            Dictionary<ProductSizeKey, decimal> basePrices, PricingStrategy strategy)
        {
            return new InProcessCall<Dictionary<ProductSizeKey, decimal>>(() => CalculatePrices(basePrices, strategy));
        }

        private static Dictionary<TKey, decimal> CalculatePrices<TKey>(Dictionary<TKey, decimal> basePrices, PricingStrategy strategy)
        {
            return basePrices.ToDictionary(pair => pair.Key, pair => strategy.Apply(pair.Value));
        }
    }
}
