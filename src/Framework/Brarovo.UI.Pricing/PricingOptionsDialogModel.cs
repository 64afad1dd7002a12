using Brarovo.Data;

namespace Brarovo.UI.Pricing
{
    public class PricingOptionsDialogModel
    {
        /// <summary>The markup over the cost, in percent, for every product; null: each product's planned markup.</summary>
        public decimal? MarkupPercent { get; set; }

        public RoundRule RoundRule { get; set; }
    }
}
