/*
 * Turns a price into another price; subclasses decide how.
 */
namespace Brarovo.Data
{
    public abstract class PricingStrategy
    {
        public abstract decimal Apply(decimal price);
    }
}
