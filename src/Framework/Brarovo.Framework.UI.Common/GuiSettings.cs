/*
 * Publishes the money format string used by grids and editors.
 */
using Brarovo.Framework.Common.Currency;

namespace Brarovo.Framework.UI.Common
{
    public static class GuiSettings
    {
        public static string MoneyFormatString => CurrencyHelper.GetFormat();
    }
}
