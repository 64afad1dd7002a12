namespace Brarovo.Common.Properties
{
    /// <summary>The texts of the common library that this module uses.</summary>
    public static class Resources
    {
        /// <summary>The name shown for the top of the nomenclature tree.</summary>
        public static string ProductGroupHighLevelGroup => "Top level";

        public static string Register => "Register";

        /// <summary>The registration dialog's title; {0} is the cloud's site.</summary>
        public static string Registration => "Registration in {0}";

        /// <summary>The title of the dialog that shows the registration; {0} is the cloud's site.</summary>
        public static string BraratroBizOrgnanizationSettings => "Organisation settings in {0}";

        /// <summary>{0} is the organisation, {1} the administrator's e-mail, {2} the password.</summary>
        public static string RegistrationSuccess =>
            "The organisation \"{0}\" is registered in BraratroBiz.\nAdministrator's login: {1}\nPassword: {2}";

        /// <summary>{0} is the cloud's site.</summary>
        public static string RegistrationFailedUnsupportedCurrency => "{0} does not work with the currency of the organisation.";

        /// <summary>{0} is the cloud's site.</summary>
        public static string RegistrationFailedInvalidPasswordForExistingUser =>
            "A user with this e-mail is already registered in {0} with another password. Enter the password of that user.";

        /// <summary>{0} is the organisation.</summary>
        public static string RegistrationFailedNameReserved => "The name \"{0}\" is reserved by another organisation. Enter another name.";

        public static string RegistrationFailed => "The registration failed.";

        public static string EmptyOrganizationName => "Enter the name of the organisation.";

        public static string EmptyOrganizationAddress => "Enter the address of the organisation.";

        public static string EmptyAdminName => "Enter the name of the administrator.";

        public static string InvalidEmailFormat => "Enter a valid e-mail address.";

        public static string InvalidPassword => "The password must have at least 6 characters and no spaces.";

        public static string DifferentPasswords => "The passwords do not match.";

        /// <summary>{0} is the cloud's site.</summary>
        public static string BraratroBizRulesAreNotSubmitted => "Accept the rules of {0}.";
    }
}
