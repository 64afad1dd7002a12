/*
 * Holds the English texts for the organisation registration screens: field-check messages,
 * registration outcomes and captions. Texts with {0}, {1} or {2} are composite-format templates
 * for string.Format.
 */
namespace Brarovo.Common.Properties
{
    public static class Resources
    {
        public static string ProductGroupHighLevelGroup => "Top level";

        public static string Register => "Register";

        public static string Registration => "Registration in {0}";

        public static string BraratroBizOrgnanizationSettings => "Organisation settings in {0}";

        /// <summary>
        /// Takes three arguments in this order: organisation name, administrator login, password.
        /// The \n characters split the message into three lines.
        /// </summary>
        public static string RegistrationSuccess =>
            "The organisation \"{0}\" is registered in BraratroBiz.\nAdministrator's login: {1}\nPassword: {2}";

        public static string RegistrationFailedUnsupportedCurrency => "{0} does not work with the currency of the organisation.";

        public static string RegistrationFailedInvalidPasswordForExistingUser =>
            "A user with this e-mail is already registered in {0} with another password. Enter the password of that user.";

        /// <summary>
        /// {0} is the organisation name that was entered.
        /// </summary>
        public static string RegistrationFailedNameReserved => "The name \"{0}\" is reserved by another organisation. Enter another name.";

        public static string RegistrationFailed => "The registration failed.";

        public static string EmptyOrganizationName => "Enter the name of the organisation.";

        public static string EmptyOrganizationAddress => "Enter the address of the organisation.";

        public static string EmptyAdminName => "Enter the name of the administrator.";

        public static string InvalidEmailFormat => "Enter a valid e-mail address.";

        /// <summary>
        /// Mirrors AuthDataValidationService, which also requires at least 6 characters and
        /// additionally rejects any whitespace or control character.
        /// </summary>
        public static string InvalidPassword => "The password must have at least 6 characters and no spaces.";

        public static string DifferentPasswords => "The passwords do not match.";

        public static string BraratroBizRulesAreNotSubmitted => "Accept the rules of {0}.";
    }
}
