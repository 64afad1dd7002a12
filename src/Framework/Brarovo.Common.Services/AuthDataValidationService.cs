using System.Linq;

namespace Brarovo.Common.Services
{
    /// <summary>The rules of the logins and passwords the program sends to a service.</summary>
    public static class AuthDataValidationService
    {
        private const int MinLength = 6;

        /// <summary>Whether the text may be a password: at least six characters, none of them a space; empty only where allowed.</summary>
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
