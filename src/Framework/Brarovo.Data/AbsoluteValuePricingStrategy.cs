/*
 * A pricing strategy that adds a fixed amount to a price; for example, a Delta of -15 turns 100
 * into 85.
 */
using System.Globalization;

namespace Brarovo.Data
{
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

        /// <summary>
        /// Parses using the current culture's separators. Text that cannot be parsed gives null
        /// rather than an exception.
        /// </summary>
        public static AbsoluteValuePricingStrategy TryParse(string text)
        {
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var delta)
                ? new AbsoluteValuePricingStrategy(delta)
                : null;
        }
    }
}
