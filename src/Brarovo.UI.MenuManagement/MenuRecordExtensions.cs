using Brarovo.Data;

namespace Brarovo.UI.MenuManagement
{
    public static class MenuRecordExtensions
    {
        /// <summary>
        /// The price the record sets for the price category of the tab shown (the base price for null); null when the product
        /// is not in the menu for it. A category without its own inclusion takes the base price.
        /// </summary>
        public static decimal? GetPriceForCategory(this IMenuRecord record, ClientPriceCategory category)
        {
            if (category == null)
            {
                return record.Included ? record.Price : null;
            }
            // A category without its own inclusion follows the base Included flag.
            if (!(record.IncludedInCategory ?? record.Included))
            {
                return null;
            }
            // With IncludedInCategory true, CategoryPrice null and Price 10, this gives 10. When
            // the inclusion is inherited, the base price is used.
            return record.IncludedInCategory == true ? record.CategoryPrice ?? record.Price : record.Price;
        }
    }
}
