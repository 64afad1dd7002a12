/*
 * Rounds amounts to a multiple of a positive precision, halves away from zero.
 */
using System;
using System.Globalization;

namespace Brarovo.Data
{
    public enum RoundMode
    {
        MATH
    }

    public class RoundRule
    {
        public RoundRule(RoundMode mode, decimal precision)
        {
            Mode = mode;
            Precision = precision;
        }

        public RoundMode Mode { get; }

        public decimal Precision { get; }

        public decimal Round(decimal amount)
        {
            // Amount 12.25 with precision 0.5: 24.5 rounds to 25, times 0.5 gives 12.5; 12.2 gives
            // 24.4, then 24, then 12.
            return Math.Round(amount / Precision, MidpointRounding.AwayFromZero) * Precision;
        }

        public static RoundRule TryParse(RoundMode mode, string text)
        {
            // Text that fails to parse in the current culture, or a precision of zero or below,
            // yields null instead of a rule.
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var precision) && precision > 0
                ? new RoundRule(mode, precision)
                : null;
        }
    }
}
