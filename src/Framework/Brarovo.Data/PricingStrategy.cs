namespace Brarovo.Data
{
    /// <summary>How a price is made from another price.</summary>
    public abstract class PricingStrategy
    {
        /// <summary>The price made from a price by this strategy.</summary>
        public abstract decimal Apply(decimal price);
    }
}
