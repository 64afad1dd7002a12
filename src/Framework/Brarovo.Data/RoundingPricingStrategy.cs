/*
 * Wraps another pricing strategy and rounds its result with a round rule.
 */
namespace Brarovo.Data
{
    public class RoundingPricingStrategy : PricingStrategy
    {
        public RoundingPricingStrategy(PricingStrategy strategy, RoundRule roundRule)
        {
            Strategy = strategy;
            RoundRule = roundRule;
        }

        public PricingStrategy Strategy { get; }

        public RoundRule RoundRule { get; }

        public override decimal Apply(decimal price)
        {
            // The inner strategy runs first; rounding applies to its output, never to the raw
            // price.
            return RoundRule.Round(Strategy.Apply(price));
        }
    }
}
