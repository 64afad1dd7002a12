/*
 * Tests the back office's connection screens through a started program and its real forms: the
 * registration dialog met on a first opening, the status tab with its connection tests, the
 * read-only view of the registration, the organisation web link, and the field checks of the
 * registration model. Each UI test starts the program on the test data file and finds controls by
 * their designer names. Five tests register through the service first, so that they reach the
 * status tab rather than the registration dialog. Message boxes are answered through the static
 * XtraMessageBox.TestAnswer, which each test that sets it puts back to null.
 * XtraMessageBox.LastText is read to check what the user was told.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common.Properties;
using Brarovo.Data;
using Brarovo.Data.Management.ConnectionSettings;
using Brarovo.UI;
using Brarovo.UI.BraratroBizConnection;
using Brarovo.UI.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Xunit;

namespace Brarovo.Office.Tests
{
    public class BraratroBizConnectionTest
    {
        /// <summary>
        /// Clicks the entry with the controller's caption in the drop-down of the first top-level
        /// menu; First throws if no such entry exists, so a moved menu item fails the test here.
        /// </summary>
        private static void OpenConnection(MainForm mainForm)
        {
            mainForm.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First().DropDownItems.OfType<ToolStripItem>()
                .First(i => i.Text == BraratroBizConnectionStatusController.Caption).PerformClick();
        }

        /// <summary>
        /// Builds and shows the registration dialog on its own, without the main form, from the
        /// controller's connection tests; the caller disposes it.
        /// </summary>
        private static BraratroBizConnectionRegistrationForm RegistrationForm()
        {
            var controller = new BraratroBizConnectionStatusController();
            var form = new BraratroBizConnectionRegistrationForm(
                new BraratroBizConnectionRegistrationModel(controller.TestConnection().ConnectionTests), controller);
            form.Show();
            return form;
        }

        /// <summary>
        /// Fills every field of the registration dialog and ticks the rules box, so that only the
        /// arguments a test passes decide whether the dialog accepts; the administrator's name is
        /// always the same.
        /// </summary>
        private static void Fill(Form dialog, string organization, string email, string password, string confirmation)
        {
            Ui.Find<TextEdit>(dialog, "textEditOrganizationName").Text = organization;
            Ui.Find<TextEdit>(dialog, "textEditAdminName").Text = "Maria Lopez";
            Ui.Find<TextEdit>(dialog, "textEditEmail").Text = email;
            Ui.Find<TextEdit>(dialog, "textEditPassword").Text = password;
            Ui.Find<TextEdit>(dialog, "textEditPasswordConfirmation").Text = confirmation;
            Ui.Find<CheckEdit>(dialog, "checkEditConfirmRules").Checked = true;
        }

        /// <summary>Registers this back office on the server, as a first opening of the connection does.</summary>
        internal static void Register()
        {
            // CallSync waits for the request, so the registration exists on the server before a
            // test opens the connection.
            ServiceClientFactory.BraratroBizRegistrationService.SendRegistrationRequest(new BraratroBizRegistrationDto("Brarovo Restaurants",
                "12 Harbour Street, Portsmouth", "Maria Lopez", "maria@brarovo.example", "secret12", "EUR")).CallSync();
        }

        private static BraratroBizConnectionStatusControl OpenStatus(MainForm mainForm)
        {
            // Registering first makes the connection command open the status tab, not the
            // registration dialog that the first test meets; the cast fails if the tab holds
            // another control.
            Register();
            mainForm.Show();
            OpenConnection(mainForm);
            return (BraratroBizConnectionStatusControl)TabManager.INSTANCE.GetControlById(BraratroBizConnectionStatusController.TabId);
        }

        [Fact]
        public void TheFirstOpeningRegistersTheOrganisationAndShowsItsStatus()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                mainForm.Show();
                // OK answers each message box shown while the dialog is open, the e-mail warning
                // included.
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Ui.WithDialog<BraratroBizConnectionRegistrationForm>(() => OpenConnection(mainForm), dialog =>
                {
                    Assert.Equal("Registration in braratro.cards", dialog.Text);
                    Assert.Equal("Brarovo Restaurants", Ui.Find<TextEdit>(dialog, "textEditOrganizationName").Text);
                    Assert.Equal("12 Harbour Street, Portsmouth", Ui.Find<TextEdit>(dialog, "textEditAddress").Text);
                    Assert.Equal("EUR", Ui.Find<LabelControl>(dialog, "lblCurrency").Text);
                    // The e-mail address passed here has no domain ending, and the register button
                    // stays disabled until the address is completed below.
                    Fill(dialog, "Brarovo Restaurants", "maria@brarovo", "secret12", "secret12");
                    var register = Ui.Find<SimpleButton>(dialog, "simpleButtonRegister");
                    Assert.False(register.Enabled);
                    Ui.Find<TextEdit>(dialog, "textEditEmail").Text = "maria@brarovo.example";
                    Assert.True(register.Enabled);
                    // The first click only warns the user to check the e-mail address and keeps
                    // the dialog open (DialogResult None); the second click registers and reports
                    // the organisation, e-mail and password.
                    register.PerformClick();
                    Assert.Equal(UI.Properties.Resources.WarnAboutCorrectEmailMessageText, XtraMessageBox.LastText);
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    register.PerformClick();
                    Assert.Equal(string.Format(Resources.RegistrationSuccess, "Brarovo Restaurants", "maria@brarovo.example", "secret12"),
                        XtraMessageBox.LastText);
                });
                // TestAnswer is static, so it is reset before the checks on the status tab and
                // before any other test runs.
                XtraMessageBox.TestAnswer = null;
                // After the registration succeeds, the status tab is open and shows the
                // organisation and e-mail just entered.
                var status = (BraratroBizConnectionStatusControl)TabManager.INSTANCE.GetControlById(BraratroBizConnectionStatusController.TabId);
                Assert.Equal("Brarovo Restaurants", Ui.Find<LinkLabel>(status, "linkLabelOrganization").Text);
                Assert.Equal("maria@brarovo.example", Ui.Find<LabelControl>(status, "lblEmail").Text);
            }
        }

        [Fact]
        public void ARefusedRegistrationIsToldAndTheDialogStays()
        {
            // The dialog is shown without the main form; the program and the dialog are both
            // disposed when the using blocks end.
            using (Program.Start(TestData.DataFile))
            using (var dialog = RegistrationForm())
            {
                Fill(dialog, "Green Garden Cafe", "maria@brarovo.example", "secret12", "secret12");
                XtraMessageBox.TestAnswer = DialogResult.OK;
                // As in the first test, the first click brings the e-mail warning and the second
                // sends the request, which the server refuses for this organisation name.
                Ui.Find<SimpleButton>(dialog, "simpleButtonRegister").PerformClick();
                Ui.Find<SimpleButton>(dialog, "simpleButtonRegister").PerformClick();
                XtraMessageBox.TestAnswer = null;
                Assert.Equal("The name \"Green Garden Cafe\" is reserved by another organisation. Enter another name.", XtraMessageBox.LastText);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                // A null registration shows that the refusal left nothing stored on the server.
                Assert.Null(ServiceClientFactory.BraratroBizRegistrationService.GetRegistrationData().CallSync());
            }
        }

        [Fact]
        public void TheStatusPanelShowsEachTestInItsColour()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                // The texts and colours below are those of the status the server reports for the
                // test data file; the failing consumers test comes with a visible restart button.
                var status = OpenStatus(mainForm);
                Assert.Equal("Brarovo Restaurants", Ui.Find<LinkLabel>(status, "linkLabelOrganization").Text);
                Assert.Equal("maria@brarovo.example", Ui.Find<LabelControl>(status, "lblEmail").Text);
                Assert.Equal("OK", Ui.Find<LabelControl>(status, "lblCrmIdResult").Text);
                Assert.Equal(Color.Lime, Ui.Find<LabelControl>(status, "lblCrmIdResult").ForeColor);
                Assert.Equal("Failed", Ui.Find<LabelControl>(status, "lblConsumersHealthResult").Text);
                Assert.Equal(Color.Red, Ui.Find<LabelControl>(status, "lblConsumersHealthResult").ForeColor);
                Assert.Equal("Consumers stopped", Ui.Find<Label>(status, "lblConsumersHealth").Text);
                Assert.Equal("No data", Ui.Find<LabelControl>(status, "lblNomenclatureResult").Text);
                Assert.True(Ui.Find<SimpleButton>(status, "btnRestartConsumers").Visible);
            }
        }

        [Fact]
        public void RestartConsumersMendsTheConsumersTest()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var status = OpenStatus(mainForm);
                // Restarting the consumers mends the consumers test at once, while the
                // nomenclature test still has no data.
                Ui.Find<SimpleButton>(status, "btnRestartConsumers").PerformClick();
                Assert.Equal("Consumers running", Ui.Find<Label>(status, "lblConsumersHealth").Text);
                Assert.Equal("OK", Ui.Find<LabelControl>(status, "lblConsumersHealthResult").Text);
                Assert.Equal(Color.Lime, Ui.Find<LabelControl>(status, "lblConsumersHealthResult").ForeColor);
                Assert.Equal("No data", Ui.Find<LabelControl>(status, "lblNomenclatureResult").Text);
                // After a forced upload of the hierarchy and a refresh of the panel, the
                // nomenclature test turns to OK.
                ServiceClientFactory.ExternalHierarchyService.ForceUploadToBraratroBiz().CallSync();
                Ui.Find<SimpleButton>(status, "btnRefresh").PerformClick();
                Assert.Equal("OK", Ui.Find<LabelControl>(status, "lblNomenclatureResult").Text);
            }
        }

        [Fact]
        public void ChangeRegistrationDataShowsTheRegistrationReadOnly()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var status = OpenStatus(mainForm);
                // The same form class opens for changing the registration data, now with a
                // settings title, read-only identity fields, no register button and no password
                // field.
                Ui.WithDialog<BraratroBizConnectionRegistrationForm>(() => Ui.Find<SimpleButton>(status, "btnChangeRegistrationData").PerformClick(),
                    dialog =>
                    {
                        Assert.Equal("Organisation settings in braratro.cards", dialog.Text);
                        Assert.Equal("maria@brarovo.example", Ui.Find<TextEdit>(dialog, "textEditEmail").Text);
                        Assert.True(Ui.Find<TextEdit>(dialog, "textEditEmail").ReadOnly);
                        Assert.True(Ui.Find<TextEdit>(dialog, "textEditOrganizationName").ReadOnly);
                        Assert.False(Ui.Find<SimpleButton>(dialog, "simpleButtonRegister").Visible);
                        Assert.False(Ui.Find<TextEdit>(dialog, "textEditPassword").Visible);
                    });
            }
        }

        [Fact]
        public void WithoutARegistrationModelChangeRegistrationDataIsOff()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                Register();
                mainForm.Show();
                var controller = new BraratroBizConnectionStatusController();
                // The status control is built by hand with null as its second argument, instead of
                // being opened through the menu, and the TabManager places it in a tab.
                var status = new BraratroBizConnectionStatusControl(controller.PerformRefreshStatus(), null, controller);
                TabManager.INSTANCE.AddOrSelectPage(status, BraratroBizConnectionStatusController.Caption, BraratroBizConnectionStatusController.TabId);
                Ui.Find<SimpleButton>(status, "btnChangeRegistrationData").PerformClick();
                // With that null argument, a click on btnChangeRegistrationData leaves the button
                // disabled.
                Assert.False(Ui.Find<SimpleButton>(status, "btnChangeRegistrationData").Enabled);
            }
        }

        [Fact]
        public void TheWebLinkWithoutABrowserTellsItsAddress()
        {
            // PATH is process-wide, so its value is kept here to be restored in the finally block,
            // whatever the click does.
            var path = Environment.GetEnvironmentVariable("PATH");
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var link = Ui.Find<LinkLabel>(OpenStatus(mainForm), "linkLabelOrganization");
                XtraMessageBox.TestAnswer = DialogResult.OK;
                // The test relies on an empty PATH making the start of a browser fail, so the link
                // falls back to telling its address in a message box.
                Environment.SetEnvironmentVariable("PATH", string.Empty);
                try
                {
                    // LinkLabel has no public way to raise a link click, so its protected
                    // OnLinkClicked is invoked by reflection with the first link; an exception
                    // inside it comes out wrapped in a TargetInvocationException.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                    XtraMessageBox.TestAnswer = null;
                }
                Assert.Equal("No web browser could open https://cards.example.", XtraMessageBox.LastText);
            }
        }

        [Theory]
        [InlineData("OrganizationName", "", "Enter the name of the organisation.")]
        [InlineData("Address", "", "Enter the address of the organisation.")]
        [InlineData("AdminName", "", "Enter the name of the administrator.")]
        [InlineData("Email", "maria@brarovo", "Enter a valid e-mail address.")]
        [InlineData("Password", "short", "The password must have at least 6 characters and no spaces.")]
        [InlineData("PasswordConfirmation", "secret13", "The passwords do not match.")]
        [InlineData("BraratroBizRulesAreSubmitted", false, "Accept the rules of braratro.cards.")]
        public void TheRegistrationModelChecksEachField(string property, object value, string message)
        {
            // Each row starts from a model that passes validation and then breaks exactly one of
            // its properties.
            var model = new BraratroBizConnectionRegistrationModel("Brarovo Restaurants", "12 Harbour Street, Portsmouth", "EUR", "Maria Lopez",
                "maria@brarovo.example", null);
            // "secret" has 6 characters, exactly the minimum named in the password error text, so
            // the model starts valid; the row with "short", at 5 characters, falls below that
            // minimum.
            model.Password = "secret";
            model.PasswordConfirmation = "secret";
            Assert.True(model.ValidationIsOk());
            // The property is set by its name through reflection, and InlineData's object
            // parameter carries both the strings and the false of the rules row. A name the model
            // lacks makes GetProperty return null, so SetValue then throws.
            typeof(BraratroBizConnectionRegistrationModel).GetProperty(property).SetValue(model, value);
            var info = new ErrorInfo();
            // GetPropertyError writes the message for that one property into info, and
            // ValidationIsOk then has to fail for the model as a whole.
            model.GetPropertyError(property, info);
            Assert.Equal(message, info.ErrorText);
            Assert.False(model.ValidationIsOk());
        }
    }
}
