/*
 * Holds the form data for registering an organization in braratro.biz and checks it field by field
 * for the DevExpress error provider. The constructor that takes only connection tests prepares a
 * first registration from the company setup. The longer one rebuilds a repeat registration from
 * stored values and marks the rules as accepted. Each property setter stores the value and then
 * calls Changed with the property's name. GetPropertyError maps those same names to resource error
 * messages when the current value breaks its rule. ValidationIsOk returns true only when the base
 * record's collected errors are empty.
 */
using Brarovo.Framework.Common.Email;
using System.Collections.Generic;
using Brarovo.Framework.Common;
using Brarovo.Common;
using Brarovo.Common.Services;
using Brarovo.UI.Common.EditRecords;
using Brarovo.Data;
using Brarovo.Common.Properties;

namespace Brarovo.UI.BraratroBizConnection
{
    // Модель данных представления регистрации организации в braratro.biz
    public class BraratroBizConnectionRegistrationModel : EditRecord
    {
        /// <summary>
        /// Name, address and currency ISO code come from the company setup, and admin name and
        /// password start empty. Email and PasswordConfirmation stay null, and the rules flag stays
        /// false until the user fills them in.
        /// </summary>
        public BraratroBizConnectionRegistrationModel(List<ConnectionTest> connectionTests)
        {
            OrganizationName = CompanySetup.INSTANCE.CompanyName;
            Address = CompanySetup.INSTANCE.LegalAddress;
            Currency = CompanySetup.Corporation.Currency.IsoName;
            AdminName = "";
            Password = "";
            IsFirstRegistration = true;
            ConnectionTests = connectionTests;
        }

        /// <summary>
        /// Only the password has to be typed again here; every other field is taken from the
        /// arguments.
        /// </summary>
        public BraratroBizConnectionRegistrationModel(string organizationName, string organizationAddress,
            string currencyNameIso, string adminName, string email, List<ConnectionTest> connectionTests)
        {
            OrganizationName = organizationName;
            Address = organizationAddress;
            Currency = currencyNameIso;
            AdminName = adminName;
            Email = email;
            Password = "";
            // Reads the backing field that the Password assignment above has just set to empty, so
            // both start as empty strings and match.
            PasswordConfirmation = password; //Попытка визуализации логического бага
            BraratroBizRulesAreSubmitted = true; // Попытка визуализации, потому как правил мы не видели, потому как регистрировались ранее.
            IsFirstRegistration = false;
            ConnectionTests = connectionTests;
        }

        private string organizationName;
        /// <summary>
        /// Every setter assigns first and then calls Changed with the property's exact name, and
        /// these names are the strings GetPropertyError compares against.
        /// </summary>
        public string OrganizationName
        {
            get { return organizationName; }
            set
            {
                organizationName = value;
                Changed("OrganizationName");
            }
        }

        private string address;
        public string Address
        {
            get { return address; }
            set
            {
                address = value;
                Changed("Address");
            }
        }

        private string currency;
        public string Currency
        {
            get { return currency; }
            set
            {
                currency = value;
                Changed("Currency");
            }
        }

        private string adminName;
        public string AdminName
        {
            get { return adminName; }
            set
            {
                adminName = value;
                Changed("AdminName");
            }
        }

        private string email;
        public string Email
        {
            get { return email; }
            set
            {
                email = value;
                Changed("Email");
            }
        }

        private string password;
        public string Password
        {
            get { return password; }
            set
            {
                password = value;
                Changed("Password");
            }
        }

        private string passwordConfirmation;
        public string PasswordConfirmation
        {
            get { return passwordConfirmation; }
            set { passwordConfirmation = value; Changed("PasswordConfirmation"); }
        }

        private bool braratroBizRulesAreSubmitted;
        public bool BraratroBizRulesAreSubmitted
        {
            get { return braratroBizRulesAreSubmitted; }
            set
            {
                braratroBizRulesAreSubmitted = value;
                Changed("BraratroBizRulesAreSubmitted");
            }
        }

        /// <summary>
        /// Plain auto-properties: setting them raises no Changed call, and GetPropertyError has no
        /// rule for them.
        /// </summary>
        public bool IsFirstRegistration { get; set; }
        public List<ConnectionTest> ConnectionTests { get; set; }

        //Установка сообщения об ошибки для ErrorProvider
        public override void GetPropertyError(string propertyName, DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
            // The branches form one else-if chain, so a call sets at most one message, and a
            // property with no failing rule leaves info untouched.
            if (propertyName == "OrganizationName" && string.IsNullOrEmpty(OrganizationName))
            {
                info.ErrorText = string.Format(Resources.EmptyOrganizationName);
            }
            else if (propertyName == "Address" && string.IsNullOrEmpty(Address))
            {
                info.ErrorText = string.Format(Resources.EmptyOrganizationAddress);
            }
            else if (propertyName == "AdminName" && string.IsNullOrEmpty(AdminName))
            {
                info.ErrorText = string.Format(Resources.EmptyAdminName);
            }
            else if (propertyName == "Email" && (Email.IsNullOrEmpty() || !EmailUtils.IsValidEmail(Email)))
            {
                info.ErrorText = string.Format(Resources.InvalidEmailFormat);
            }
            else if (propertyName == "Password" && !AuthDataValidationService.IsValidAuthString(Password, false))
            {
                info.ErrorText = string.Format(Resources.InvalidPassword);
            }
            else if (propertyName == "Password" && Password != PasswordConfirmation)
            {
                info.ErrorText = string.Format(Resources.DifferentPasswords);
            }
            else if (propertyName == "PasswordConfirmation" && Password != PasswordConfirmation)
            {
                info.ErrorText = string.Format(Resources.DifferentPasswords);
            }
            else if (propertyName == "BraratroBizRulesAreSubmitted" && !BraratroBizRulesAreSubmitted)
            {
                // The site name is passed as the format argument of the resource text.
                info.ErrorText = string.Format(Resources.BraratroBizRulesAreNotSubmitted, "braratro.cards");
            }
        }

        public bool ValidationIsOk()
        {
            return GetAllPropertyErrors().Count == 0;
        }
    }
}
