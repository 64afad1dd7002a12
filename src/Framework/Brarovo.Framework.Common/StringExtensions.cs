/*
 * Provides string helpers for emptiness tests, shortening with an ellipsis, and newline
 * normalization.
 */
namespace Brarovo.Framework.Common
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static string TrimWithEllipsis(this string value, int maxLength)
        {
            if (value == null || value.Length <= maxLength)
            {
                return value;
            }
            // The result is exactly maxLength long. For example, "abcdef" with 4 gives "abc…",
            // while a maxLength of 0 throws from Substring.
            return value.Substring(0, maxLength - 1) + "\u2026";
        }

        public static string NormalizeNewLines(this string value)
        {
            // CRLF is collapsed to LF first, so the second Replace does not double the carriage
            // returns.
            return value.Replace("\r\n", "\n").Replace("\n", System.Environment.NewLine);
        }
    }
}
