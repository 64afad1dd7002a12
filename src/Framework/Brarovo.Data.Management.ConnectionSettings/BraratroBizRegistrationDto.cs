namespace Brarovo.Data.Management.ConnectionSettings
{
    /// <summary>The organisation and its administrator, as registered in the BraratroBiz cloud.</summary>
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

        /// <summary>The ISO name of the organisation's currency.</summary>
        public string Currency { get; }
    }
}
