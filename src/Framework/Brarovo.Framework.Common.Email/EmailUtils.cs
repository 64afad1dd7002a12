using System.Text.RegularExpressions;

namespace Brarovo.Framework.Common.Email
{
    public static class EmailUtils
    {
        private static readonly Regex Email = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s.]+$");

        public static bool IsValidEmail(string email)
        {
            // Null returns false without reaching the regex.
            return email != null && Email.IsMatch(email);
        }
    }
}
