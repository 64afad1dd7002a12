using System.Globalization;

namespace Brarovo.Data
{
    /// <summary>Adds a fixed amount to the price.</summary>
    public class AbsoluteValuePricingStrategy : PricingStrategy
    {
        public AbsoluteValuePricingStrategy(decimal delta)
        {
            Delta = delta;
        }

        public decimal Delta { get; }

        public override decimal Apply(decimal price)
        {
            return price + Delta;
        }

        /// <summary>The strategy of a typed amount; null when the text is not an amount.</summary>
        public static AbsoluteValuePricingStrategy TryParse(string text)
        {
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var delta)
                ? new AbsoluteValuePricingStrategy(delta)
                : null;
        }
    }
}
