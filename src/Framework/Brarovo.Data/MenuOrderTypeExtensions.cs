/*
 * Text helpers for menu change kinds. GetLocalName returns the enum name itself.
 */
namespace Brarovo.Data
{
    public static class MenuOrderTypeExtensions
    {
        public static string GetLocalName(this MenuOrderType type)
        {
            return type.ToString();
        }

        public static string GetDescription(this MenuOrderType type, ClientPriceCategory category)
        {
            var heading = type == MenuOrderType.Included ? "Products added to the menu"
                : type == MenuOrderType.Excluded ? "Products removed from the menu" : "New prices";
            // A category name is appended in brackets, so PriceChanged with category Staff gives
            // "New prices (Staff)".
            return category == null ? heading : string.Format("{0} ({1})", heading, category.NameLocal);
        }
    }
}
