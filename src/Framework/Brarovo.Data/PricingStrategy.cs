namespace Brarovo.Data
{
    /// <summary>How a price is made from another price.</summary>
    public abstract class PricingStrategy
    {
    }
}
