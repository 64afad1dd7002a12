/*
 * Immutable carrier of the six values a registration request needs. The constructor takes them in
 * the same order as the properties, so swapping two string arguments still compiles.
 */
namespace Brarovo.Data.Management.ConnectionSettings
{
    public class BraratroBizRegistrationDto
    {
        public BraratroBizRegistrationDto(string organizationName, string address, string adminName, string email, string password,
            string currency)
        {
            OrganizationName = organizationName;
            Address = address;
            AdminName = adminName;
            Email = email;
            Password = password;
            Currency = currency;
        }

        public string OrganizationName { get; }

        public string Address { get; }

        public string AdminName { get; }

        public string Email { get; }

        public string Password { get; }

        public string Currency { get; }
    }
}
