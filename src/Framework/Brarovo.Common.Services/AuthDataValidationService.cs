/*
 * Checks an authentication string. An empty or null string is accepted only when allowEmpty is
 * set; otherwise the string needs at least 6 characters and no whitespace or control characters,
 * so "abc 1234" fails on the space.
 */
using System.Linq;

namespace Brarovo.Common.Services
{
    public static class AuthDataValidationService
    {
        private const int MinLength = 6;

        public static bool IsValidAuthString(string authString, bool allowEmpty)
        {
            if (string.IsNullOrEmpty(authString))
            {
                return allowEmpty;
            }
            return authString.Length >= MinLength && !authString.Any(char.IsWhiteSpace) && !authString.Any(char.IsControl);
        }
    }
}
