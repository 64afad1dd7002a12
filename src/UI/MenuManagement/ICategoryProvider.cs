using Brarovo.Data;

namespace Brarovo.UI
{
    /// <summary>The price category whose prices a menu record shows and edits.</summary>
    public interface ICategoryProvider
    {
        /// <summary>The category; null for the base price list.</summary>
        ClientPriceCategory PriceCategory { get; }

        bool IsBasePriceList { get; }
    }
}
