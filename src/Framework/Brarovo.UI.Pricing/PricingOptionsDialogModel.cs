using Brarovo.Data;

namespace Brarovo.UI.Pricing
{
    /// <summary>How prices are calculated from the products' costs: the markup over the cost and the rounding.</summary>
    public class PricingOptionsDialogModel
    {
        /// <summary>The markup over the cost, in percent, for every product; null: each product's planned markup.</summary>
        public decimal? MarkupPercent { get; set; }

        /// <summary>How the prices are rounded; null: they are not.</summary>
        public RoundRule RoundRule { get; set; }
    }
}
