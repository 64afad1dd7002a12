using Brarovo.Framework.Common.Currency;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>The program's settings of how values are shown.</summary>
    public static class GuiSettings
    {
        /// <summary>The display format of an amount of money.</summary>
        public static string MoneyFormatString => CurrencyHelper.GetFormat();
    }
}
