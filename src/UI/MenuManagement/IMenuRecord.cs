namespace Brarovo.UI.MenuManagement
{
    /// <summary>A record of the prices of a menu order: a product's, or a department's for the product.</summary>
    public interface IMenuRecord
    {
        /// <summary>The price was calculated or filled in rather than typed.</summary>
        bool PriceRecalculated { get; }

        /// <summary>Whether the product is in the menu.</summary>
        bool Included { get; }

        /// <summary>Whether the product is in the menu for the price category of the tab shown; null when the base inclusion holds.</summary>
        bool? IncludedInCategory { get; }

        /// <summary>The base price; null when there is none.</summary>
        decimal? Price { get; }

        /// <summary>The price for the price category of the tab shown; null when there is none.</summary>
        decimal? CategoryPrice { get; }
    }
}
