using System;
using System.Globalization;

namespace Brarovo.Data
{
    public enum RoundMode
    {
        /// <summary>To the nearest multiple, halves away from zero.</summary>
        MATH
    }

    /// <summary>Rounds an amount to a multiple of a precision.</summary>
    public class RoundRule
    {
        public RoundRule(RoundMode mode, decimal precision)
        {
            Mode = mode;
            Precision = precision;
        }

        public RoundMode Mode { get; }

        public decimal Precision { get; }

        /// <summary>The amount rounded to the nearest multiple of the precision.</summary>
        public decimal Round(decimal amount)
        {
            return Math.Round(amount / Precision, MidpointRounding.AwayFromZero) * Precision;
        }

        /// <summary>The rule of a typed precision; null when the text is not a positive amount.</summary>
        public static RoundRule TryParse(RoundMode mode, string text)
        {
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var precision) && precision > 0
                ? new RoundRule(mode, precision)
                : null;
        }
    }
}
