// Part of the back-office server stand-in: makes the prices of a price category from base prices by a pricing strategy.
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class PricingService
    {
        /// <summary>The category price of each key of a menu order: its base price made by the strategy.</summary>
        public IServiceMethodCall<Dictionary<PriceListItemKey, decimal>> CalculatePricesForCategory(
            Dictionary<PriceListItemKey, decimal> basePrices, PricingStrategy strategy)
        {
            return new InProcessCall<Dictionary<PriceListItemKey, decimal>>(() => CalculatePrices(basePrices, strategy));
        }

        /// <summary>The category price of each product and size of a menu template: its base price made by the strategy.</summary>
        public IServiceMethodCall<Dictionary<ProductSizeKey, decimal>> CalculatePricesForCategoryForMenuTemplate(
            Dictionary<ProductSizeKey, decimal> basePrices, PricingStrategy strategy)
        {
            return new InProcessCall<Dictionary<ProductSizeKey, decimal>>(() => CalculatePrices(basePrices, strategy));
        }

        /// <summary>Each base price made by the strategy, under the same key.</summary>
        private static Dictionary<TKey, decimal> CalculatePrices<TKey>(Dictionary<TKey, decimal> basePrices, PricingStrategy strategy)
        {
            return basePrices.ToDictionary(pair => pair.Key, pair => strategy.Apply(pair.Value));
        }
    }
}
