/*
 * Opens the BraratroBiz connection status tab. It first tests the connection, then either
 * registers the organization or loads its stored registration, and only after that shows the
 * status control. Every service call goes through AsyncCallHelper with the main form as owner, and
 * a failed call ends Open without a tab. ConnectionRegistrationModel is the shared state:
 * LoadRegistration replaces it, and PerformRefreshStatus reads its organization and email and
 * writes fresh test results back into it. Open runs TestConnection twice, once to choose the
 * registration path and once more inside PerformRefreshStatus.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Data.Management.ConnectionSettings;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;

namespace Brarovo.UI.BraratroBizConnection
{
    public class BraratroBizConnectionStatusController
    {
        public const string Caption = "BraratroBiz connection";

        /// <summary>
        /// Key under which TabManager finds the tab; Open uses it both to detect an open tab and to
        /// add a new one.
        /// </summary>
        public const string TabId = "braratroBizConnectionStatus";

        /// <summary>
        /// Replaced by LoadRegistration and null when no registration is stored or none has been
        /// loaded; PerformRefreshStatus copies from it only when it is not null.
        /// </summary>
        public BraratroBizConnectionRegistrationModel ConnectionRegistrationModel { get; set; }

        public void Open()
        {
            // An already open tab is only brought to front, and no connection test is run.
            if (TabManager.INSTANCE.ContainsTab(TabId))
            {
                TabManager.INSTANCE.AddOrSelectPage(TabManager.INSTANCE.GetControlById(TabId), Caption, TabId);
                return;
            }
            var result = TestConnection();
            // A failed service call ends here with no tab and no registration step.
            if (!result.Success)
            {
                return;
            }
            var backApiTest = result.ConnectionTests.Find(t => t.ConnectionTestType == ConnectionTestType.BACK_API_TEST);
            // Only an unregistered organization leads to the registration form; every other
            // outcome, including other back API failures, loads the stored registration instead.
            if (!backApiTest.Success && backApiTest.ConnectionFailReason == ConnectionFailReason.ORGANIZATION_IS_NOT_REGISTERED)
            {
                using (var form = new BraratroBizConnectionRegistrationForm(new BraratroBizConnectionRegistrationModel(result.ConnectionTests), this))
                {
                    // Closing the dialog with anything but OK leaves without opening the tab.
                    if (form.ShowDialog(MainFormInstance.MainForm) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (!LoadRegistration(result.ConnectionTests))
            {
                return;
            }
            // Tests the connection again, so the tab shows results from after any registration; an
            // unsuccessful call opens no tab.
            var status = PerformRefreshStatus();
            if (status.IsSuccess)
            {
                TabManager.INSTANCE.AddOrSelectPage(new BraratroBizConnectionStatusControl(status, ConnectionRegistrationModel, this), Caption, TabId);
            }
        }

        /// <summary>
        /// Returns a failed result when the call does not complete, otherwise wraps the returned
        /// test list.
        /// </summary>
        public BraratroBizConnectionServiceCallResult TestConnection()
        {
            var call = new AsyncCallHelper<List<ConnectionTest>>(MainFormInstance.MainForm);
            if (!call.Call(ServiceClientFactory.BraratroBizRegistrationService.TestConnection()))
            {
                return BraratroBizConnectionServiceCallResult.CreateFailed();
            }
            return BraratroBizConnectionServiceCallResult.CreateSuccess(call.Value);
        }

        /// <summary>
        /// Builds a status model from a fresh connection test, with organization and email taken
        /// from the registration when there is one. On success the registration's test list is
        /// replaced, so both objects hold the same results.
        /// </summary>
        public BraratroBizConnectionStatusModel PerformRefreshStatus()
        {
            var model = new BraratroBizConnectionStatusModel(TestConnection());
            if (ConnectionRegistrationModel != null)
            {
                model.Organization = ConnectionRegistrationModel.OrganizationName;
                model.Email = ConnectionRegistrationModel.Email;
                if (model.IsSuccess)
                {
                    ConnectionRegistrationModel.ConnectionTests = model.ConnectionTests;
                }
            }
            return model;
        }

        public bool RestartConsumers()
        {
            // Returns false when the service call fails.
            return new AsyncCallHelper(MainFormInstance.MainForm).Call(ServiceClientFactory.BraratroBizRegistrationService.RestartConsumers());
        }

        /// <summary>
        /// Returns false only when the call fails. A null registration still returns true and
        /// clears ConnectionRegistrationModel, so the tab then opens without organization and
        /// email.
        /// </summary>
        private bool LoadRegistration(List<ConnectionTest> connectionTests)
        {
            var call = new AsyncCallHelper<BraratroBizRegistrationDto>(MainFormInstance.MainForm);
            if (!call.Call(ServiceClientFactory.BraratroBizRegistrationService.GetRegistrationData()))
            {
                return false;
            }
            var registration = call.Value;
            ConnectionRegistrationModel = registration == null ? null : new BraratroBizConnectionRegistrationModel(registration.OrganizationName,
                registration.Address, registration.Currency, registration.AdminName, registration.Email, connectionTests);
            return true;
        }
    }
}
