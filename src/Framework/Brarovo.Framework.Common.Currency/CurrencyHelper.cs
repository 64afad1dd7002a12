/*
 * Supplies money display settings: the currency name from the corporation setup, a 0.01 minimum
 * step and two-decimal "n2" formatting.
 */
using Brarovo.Data;

namespace Brarovo.Framework.Common.Currency
{
    public static class CurrencyHelper
    {
        public static string GuiCurrencyName => CompanySetup.Corporation.CurrencyName;

        public static decimal CurrencyMinPrecision()
        {
            return 0.01m;
        }

        public static string GetFormatLayout()
        {
            // For example, string.Format with this layout turns 1234.5m into "1,234.50" under
            // en-US.
            return "{0:n2}";
        }

        public static string GetFormat()
        {
            return "n2";
        }
    }
}
