using Brarovo.Data;

namespace Brarovo.UI
{
    /// <summary>
    /// Implemented by MenuChangesDocumentEditor, whose category tabs open on the base price list
    /// page.
    /// </summary>
    public interface ICategoryProvider
    {
        /// <summary>The category; null for the base price list.</summary>
        ClientPriceCategory PriceCategory { get; }

        bool IsBasePriceList { get; }
    }
}
