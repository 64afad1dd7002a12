/*
 * Shows a dialog where an organization either registers with the braratro.cards service or views
 * its existing registration. Editors are bound through bindingSource to the model passed in. Each
 * text edit and the rules checkbox re-run the model's validation to enable or disable the register
 * button. The constructor picks the title and button text from the model's back API connection
 * test. For an organization that is already registered, it turns the form into a read-only view.
 * Registering sends the model's fields through AsyncCallHelper; on success it hands the model to
 * the controller and closes with OK.
 */
using DevExpress.XtraEditors;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.Common;
using Brarovo.Data.Management.ConnectionSettings;
using Brarovo.Data;
using Brarovo.Framework;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brarovo.Common.Properties;

namespace Brarovo.UI.BraratroBizConnection
{
    public partial class BraratroBizConnectionRegistrationForm : XtraForm
    {
        private readonly BraratroBizConnectionRegistrationModel model;
        private readonly BraratroBizConnectionStatusController controller;

        /// <summary>
        /// Set on the first register click, which only shows the e-mail warning, so the request
        /// goes out on a later click. It is never reset, so the warning appears once per form
        /// instance.
        /// </summary>
        private bool warningShown;

        public BraratroBizConnectionRegistrationForm(BraratroBizConnectionRegistrationModel model, BraratroBizConnectionStatusController controller)
        {
            InitializeComponent();
            // The caption resource is used as a format string, and the service name fills its {0}
            // slot if the caption has one.
            checkEditConfirmRules.Text = string.Format(checkEditConfirmRules.Text, "braratro.cards");
            this.model = model;
            this.controller = controller;
            // Replaces the type set in the designer with the live instance, so the bindings and
            // the error provider read and write this model.
            bindingSource.DataSource = model;
            UpdatePasswordVisibility();

            // False means the back API test timed out; then the title and button keep their
            // designer text and no fields are hidden.
            if (UpdateFormAndButtonText())
            {
                if (!model.IsFirstRegistration)
                    HideUnnecessaryFields();
            }
        }

        /// <summary>
        /// Used for an organization that is already registered. The password rows, the rules
        /// checkbox and the register button are hidden, and the remaining fields become read-only.
        /// Setting ContentVisible on the layout items hides those rows in the layout controls, not
        /// just the editors.
        /// </summary>
        private void HideUnnecessaryFields()
        {
            lblPasswordStatic.Visible = false;
            lblPasswordConfirmationStatic.Visible = false;
            textEditPassword.Visible = false;
            textEditPasswordConfirmation.Visible = false;
            checkEditConfirmRules.Visible = false;
            textEditEmail.Properties.ReadOnly = true;
            checkEditShowSymbols.Visible = false;
            layoutControlItemPassword.ContentVisible = false;
            layoutControlItemShowSymbols.ContentVisible = false;
            layoutControlSubmitRules.ContentVisible = false;
            simpleButtonRegister.Visible = false;
            textEditAdminName.Properties.ReadOnly = true;
            textEditOrganizationName.Properties.ReadOnly = true;
            textEditAddress.Properties.ReadOnly = true;
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void simpleButtonRegister_Click(object sender, EventArgs e)
        {
            if (!warningShown)
            {
                warningShown = true;
                GuiUtil.ShowInfoMessage(this, Brarovo.UI.Properties.Resources.WarnAboutCorrectEmailMessageText);
                return;
            }
            var connectionRegistrationDto = new BraratroBizRegistrationDto(model.OrganizationName, model.Address, model.AdminName, model.Email, model.Password,
                model.Currency);
            var registrationResultCall = ServiceClientFactory.BraratroBizRegistrationService.SendRegistrationRequest(connectionRegistrationDto);
            var connectionRegistrationCallHelper = new AsyncCallHelper<BraratroBizRegistrationStatus>(Brarovo.Framework.Common.MainFormInstance.MainForm);
            var registrationIsSuccessful = connectionRegistrationCallHelper.Call(registrationResultCall);
            // Status is looked at only when the call completed and this is a first registration;
            // otherwise this method shows nothing further and the form stays open.
            if (registrationIsSuccessful && model.IsFirstRegistration)
            {
                switch (connectionRegistrationCallHelper.Value)
                {
                    case BraratroBizRegistrationStatus.SUCCESS:
                        GuiUtil.ShowInfoMessage(this, string.Format(Resources.RegistrationSuccess, model.OrganizationName, model.Email, model.Password));
                        controller.ConnectionRegistrationModel = model;
                        // Setting DialogResult on a modal form closes it with OK.
                        DialogResult = DialogResult.OK;
                        break;
                    // The known failure statuses leave the form open so the user can correct the
                    // fields; any other status shows a generic message and closes the form.
                    case BraratroBizRegistrationStatus.UNSUPPORTED_CURRENCY:
                        GuiUtil.ShowInfoMessage(this, String.Format(Resources.RegistrationFailedUnsupportedCurrency, "braratro.cards"));
                        break;
                    case BraratroBizRegistrationStatus.INVALID_PASSWORD_FOR_EXISTING_USER:
                        GuiUtil.ShowInfoMessage(this, String.Format(Resources.RegistrationFailedInvalidPasswordForExistingUser, "braratro.cards"));
                        break;
                    case BraratroBizRegistrationStatus.RESERVED_NAME:
                        GuiUtil.ShowInfoMessage(this, String.Format(Resources.RegistrationFailedNameReserved, model.OrganizationName));
                        break;
                    default:
                        GuiUtil.ShowInfoMessage(this, string.Format(Resources.RegistrationFailed));
                        Close();
                        break;
                }
            }
        }

        private void checkEditShowSymbols_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePasswordVisibility();
        }

        private void UpdatePasswordVisibility()
        {
            // Only the password editor is toggled, and '\0' turns its masking off; the
            // confirmation editor keeps the mask set in the designer.
            if (checkEditShowSymbols.Checked)
                textEditPassword.Properties.PasswordChar = '\0';
            else
                textEditPassword.Properties.PasswordChar = '*';
        }

        private bool UpdateFormAndButtonText()
        {
            // Find picks the BACK_API_TEST entry. Example: Success false with
            // ORGANIZATION_IS_NOT_REGISTERED gives the register texts. Success true, or a failure
            // for any reason other than timeout, puts the settings text on both the title and the
            // button.
            var connectivityTest = model.ConnectionTests.Find(x => x.ConnectionTestType == ConnectionTestType.BACK_API_TEST);

            if (!connectivityTest.Success && connectivityTest.ConnectionFailReason == ConnectionFailReason.TIMEOUT)
                return false;

            if (!connectivityTest.Success && connectivityTest.ConnectionFailReason == ConnectionFailReason.ORGANIZATION_IS_NOT_REGISTERED)
            {
                simpleButtonRegister.Text = Resources.Register;
                Text = string.Format(Resources.Registration, "braratro.cards");
            }

            else
                Text = simpleButtonRegister.Text = string.Format(Resources.BraratroBizOrgnanizationSettings, "braratro.cards");
            return true;
        }

        private void UpdateButtonRegisterEnabled()
        {
            // Called from the text and rules handlers, so the button keeps its initial state until
            // the first such event.
            simpleButtonRegister.Enabled = model.ValidationIsOk();
        }

        private void checkEditConfirmRules_CheckedChanged(object sender, EventArgs e)
        {
            UpdateButtonRegisterEnabled();
        }

        private void textEditPasswordConfirmation_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonRegisterEnabled();
        }

        private void textEditPassword_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonRegisterEnabled();
        }

        private void textEditEmail_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonRegisterEnabled();
        }

        private void textEditAdminName_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonRegisterEnabled();
        }

        private void textEditAddress_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonRegisterEnabled();
        }

        private void textEditOrganizationName_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonRegisterEnabled();
        }
    }
}
