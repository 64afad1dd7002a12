using System.Globalization;

namespace Brarovo.Data
{
    /// <summary>Adds a percentage of the price: from -100 % to 1 000 000 %.</summary>
    public class PercentPricingStrategy : PricingStrategy
    {
        private const decimal MinPercent = -100m;
        private const decimal MaxPercent = 1000000m;

        public PercentPricingStrategy(decimal percent)
        {
            Percent = percent;
        }

        public decimal Percent { get; }

        public override decimal Apply(decimal price)
        {
            return price + price * Percent / 100m;
        }

        /// <summary>The strategy of a typed percentage; null when the text is not a percentage in the range.</summary>
        public static PercentPricingStrategy TryParse(string text)
        {
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var percent) &&
                   percent >= MinPercent && percent <= MaxPercent
                ? new PercentPricingStrategy(percent)
                : null;
        }
    }
}
