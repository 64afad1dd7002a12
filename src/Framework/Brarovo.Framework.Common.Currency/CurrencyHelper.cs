using Brarovo.Data;

namespace Brarovo.Framework.Common.Currency
{
    /// <summary>The corporation's currency: its name and how amounts of it are written.</summary>
    public static class CurrencyHelper
    {
        public static string GuiCurrencyName => CompanySetup.Corporation.CurrencyName;

        /// <summary>The smallest amount of the currency.</summary>
        public static decimal CurrencyMinPrecision()
        {
            return 0.01m;
        }

        /// <summary>The layout of an amount for string.Format.</summary>
        public static string GetFormatLayout()
        {
            return "{0:n2}";
        }

        /// <summary>The format of an amount.</summary>
        public static string GetFormat()
        {
            return "n2";
        }
    }
}
