/*
 * Applies a markup or discount, given in percent between -100 and 1,000,000, to a price.
 */
using System.Globalization;

namespace Brarovo.Data
{
    public class PercentPricingStrategy : PricingStrategy
    {
        public const decimal MinPercent = -100m;
        public const decimal MaxPercent = 1000000m;

        public PercentPricingStrategy(decimal percent)
        {
            Percent = percent;
        }

        public decimal Percent { get; }

        public override decimal Apply(decimal price)
        {
            // Example: a price of 200 at 15 percent gives 230, and -100 percent gives zero.
            return price + price * Percent / 100m;
        }

        public static PercentPricingStrategy TryParse(string text)
        {
            // Text that is not a number in the current culture, or that falls outside the range,
            // gives null.
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var percent) &&
                   percent >= MinPercent && percent <= MaxPercent
                ? new PercentPricingStrategy(percent)
                : null;
        }
    }
}
