namespace Brarovo.UI.MenuManagement
{
    public interface IMenuRecord
    {
        /// <summary>The price was calculated or filled in rather than typed.</summary>
        bool PriceRecalculated { get; }

        bool Included { get; }

        /// <summary>Whether the product is in the menu for the price category of the tab shown; null when the base inclusion holds.</summary>
        bool? IncludedInCategory { get; }

        decimal? Price { get; }

        /// <summary>
        /// When the product is included in the shown category and this is null,
        /// MenuRecordExtensions.GetPriceForCategory uses Price instead.
        /// </summary>
        decimal? CategoryPrice { get; }
    }
}
