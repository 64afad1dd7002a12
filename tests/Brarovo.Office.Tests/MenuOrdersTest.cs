/*
 * Drives the menu-order list and editor as a user would, using MenuOrdersScreen's helpers. Each
 * test starts the program on the test data file and disposes the main form at the end. Results are
 * checked three ways: the list's numbers, the editor's records as text, and the menu report's rows
 * read through ReportRow. Editor() returns whatever tab is current, so tests call it again after
 * any click that opens or switches a tab. Message boxes are answered through
 * XtraMessageBox.TestAnswer, which has to be reset to null after use so later boxes are not
 * answered silently.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Devices;
using Brarovo.Framework.Common;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.ReportUtils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;
using static Brarovo.Office.Tests.MenuOrdersScreen;

namespace Brarovo.Office.Tests
{
    /// <summary>The menu orders of the RMS edition: the list and the editor, on the orders of data.json.</summary>
    public class MenuOrdersTest
    {
        /// <summary>
        /// Read once when the class loads. New and copied orders start on this date, as the
        /// assertions on GetDateAppliedFrom show.
        /// </summary>
        private static readonly DateTime Tomorrow = DateTime.Today.AddDays(1);

        /// <summary>A period with all the orders of data.json and those dated tomorrow.</summary>
        private static MenuChangesDocumentManager OpenAll(Form mainForm)
        {
            var manager = Open(mainForm);
            // The upper bound is a year after today. Orders dated tomorrow therefore stay inside
            // the list's period whatever day the tests run.
            ShowPeriod(manager, new DateTime(2026, 10, 1), DateTime.Today.AddYears(1));
            return manager;
        }

        /// <summary>
        /// Returns the product's row without a schedule, or null when the report has no such row on
        /// that date. Tests treat null as "not on sale that day". SingleOrDefault throws if two
        /// rows match.
        /// </summary>
        private static MenuReportRecord ReportRow(DateTime date, string product)
        {
            // This makes the report the current tab, so Editor() cannot be used until another tab
            // is selected. The list's Click helper reselects the list tab before it presses a
            // button.
            TabManager.INSTANCE.AddOrSelectPage(new MenuReportTab());
            var report = (MenuReportControl)TabManager.INSTANCE.GetControlById(MenuReportTab.Id);
            report.Date = date;
            Ui.Find<SimpleButton>(report, "activeButton").PerformClick();
            // An empty ScheduleName picks the base menu row, not the rows of schedules such as
            // Lunch.
            return Ui.Find<BrarovoGrid>(report, "brarovoGrid").GetRows<MenuReportRecord>(false).SingleOrDefault(r => r.Name == product && r.ScheduleName == "");
        }

        [Fact]
        public void TheListShowsThePeriodsOrdersNewestNumberFirst()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = Open(mainForm);
                ShowPeriod(manager, new DateTime(2026, 11, 15), new DateTime(2026, 12, 31));
                // Numbers run newest first. The narrower period leaves out orders 6 and 1. Order 5
                // is missing from both lists because it is deleted (see
                // ADeletedOrderIsListedOnlyWithTheDeletedOnes).
                Assert.Equal(new[] { "4", "3", "2" }, Numbers(manager));
                ShowPeriod(manager, new DateTime(2026, 10, 1), new DateTime(2027, 2, 1));
                Assert.Equal(new[] { "6", "4", "3", "2", "1" }, Numbers(manager));
            }
        }

        [Fact]
        public void ANewOrderKeepsItsProductsSizesPricesAndCategoryPrices()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = OpenAll(mainForm);
                Click(manager, "buttonNew");
                var editor = Editor();
                // The new order takes number 7, one past the highest number in the data, and
                // starts tomorrow.
                Assert.Equal(new object[] { "7", Tomorrow }, new object[] { editor.GetDocumentNumber(), editor.GetDateAppliedFrom() });
                // Chicken curry has no cooking place: the question is asked, and its Cancel refuses the product.
                Ui.WithDialog<SelectCookingPlace>(() => Edit(editor, 0, "Product", "Chicken curry"), dialog => dialog.CancelButton.PerformClick());
                // The refused product leaves no record; the empty new-row placeholder is filtered
                // out by Records.
                Assert.Empty(Records(editor));
                // A leading space and lower case still find Lasagne, as the expected records show.
                Edit(editor, 0, "Product", " lasagne");
                // Row 1 is filled from the product number, which gives Lemonade.
                Edit(editor, 1, "ProductNum", "303");
                Edit(editor, 2, "Product", "Pepperoni pizza");
                // Choosing all sizes splits the pizza into one row per size: Small stays at row 2
                // and Large moves to row 3. That is why the next price edit is on row 3.
                Edit(editor, 2, "Size", ProductSizeCompletionModel.AllSizes);
                Edit(editor, 0, "Included", true);
                Edit(editor, 0, "PriceStr", "12.40");
                Edit(editor, 1, "PriceStr", "3.10");
                Edit(editor, 3, "PriceStr", "14.00");
                // Ticking and then unticking row 2 leaves the Small pizza excluded while it stays
                // in the order.
                Edit(editor, 2, "Included", true);
                Edit(editor, 2, "Included", false);
                var tabs = Ui.Find<XtraTabControl>(editor, "tcCategories");
                tabs.SelectedTabPage = tabs.TabPages.Cast<XtraTabPage>().Single(page => page.Text == "Category: Students");
                // On the Students tab, row 0 is Lasagne, so 9.50 becomes Lasagne's price for that
                // category. The check after reopening reads it back.
                Edit(editor, 0, "CategoryPriceStr", "9.50");
                tabs.SelectedTabPage = (XtraTabPage)tabs.TabPages[0];
                var schedule = Ui.Find<ComboBox>(editor, "periodScheduleComboEdit");
                schedule.SelectedItem = schedule.Items.Cast<object>().Single(item => item.ToString() == "Lunch");
                // The short name joins the number and the chosen schedule.
                Assert.Equal("7 Lunch", editor.GetShortName());
                var expected = new[] { "Lasagne 12.40", "Lemonade 3.10", "Pepperoni pizza (Small) excluded", "Pepperoni pizza (Large) 14.00" };
                Assert.Equal(expected, Records(editor));

                // Save asks a question that is answered Yes. The saved order then appears at the
                // top of the list.
                Click(editor, "buttonSave", DialogResult.Yes);
                Assert.Equal(new[] { "7", "6", "4", "3", "2", "1" }, Numbers(manager));
                // Reopening order 7 from the list proves the records, schedule and category price
                // were stored, not just kept in the editor.
                Click(manager, "buttonOpen", "7");
                Assert.Equal(expected, Records(Editor()));
                Assert.Equal("Lunch", Editor().GetSchedule().Name);
                Assert.Equal(9.50m, Editor().Records[0].DepartmentPriceList.Single().CategoryPrices.Single(p => p.Key.NameLocal == "Students").Value);
            }
        }

        [Fact]
        public void AProcessedOrderSetsThePricesFromItsDateUntilUndoneAndAnotherOfThatDayMayNotChangeThem()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = OpenAll(mainForm);
                Click(manager, "buttonNew");
                Edit(Editor(), 0, "Product", "Lasagne");
                Edit(Editor(), 0, "PriceStr", "12.40");
                Click(Editor(), "buttonSave");
                // Saved but not yet processed, the order sets no price, so tomorrow's report has
                // no Lasagne row.
                Assert.Null(ReportRow(Tomorrow, "Lasagne"));
                Click(manager, "buttonProcess", "7");
                Click(manager, "buttonNew");
                Edit(Editor(), 0, "Product", "Lasagne");
                Edit(Editor(), 0, "PriceStr", "12.60");
                // Ticking the status saves this second order as processed, on the same day as
                // order 7 and for the same product.
                Ui.Find<CheckEdit>(Editor(), "checkEditStatus").Checked = true;
                var listed = new object[0];
                // The save is refused with a dialog that lists the conflicting products; the
                // handler copies that list out before the dialog closes.
                Ui.WithDialog<ErrorSameDayDocuments>(() => Click(Editor(), "buttonSave"),
                    dialog => listed = Ui.Find<ListBox>(dialog, "listProducts").Items.Cast<object>().ToArray());
                Assert.Equal(new object[] { "Lasagne" }, listed);
                // Order 7's price is still in force, so the refused order changed nothing.
                Assert.Equal(new object[] { 12.40m, "7" }, new object[] { ReportRow(Tomorrow, "Lasagne").Price, ReportRow(Tomorrow, "Lasagne").DocumentNumber });
                // Prices start on the order's date, so today has no Lasagne row.
                Assert.Null(ReportRow(DateTime.Today, "Lasagne"));
                // Undoing processing removes the price again.
                Click(manager, "buttonUndoProcess", "7");
                Assert.Null(ReportRow(Tomorrow, "Lasagne"));
            }
        }

        [Fact]
        public void AProcessedOrderThatDeletesThePreviousMenuLeavesOnlyItsProductsOnSaleFromItsDate()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = OpenAll(mainForm);
                Click(manager, "buttonNew");
                Edit(Editor(), 0, "Product", "Lasagne");
                Edit(Editor(), 0, "PriceStr", "12.40");
                // With the previous menu deleted, products missing from this order leave the sale
                // from its date on.
                Ui.Find<CheckEdit>(Editor(), "checkEditDeleteMenu").Checked = true;
                Click(Editor(), "buttonSave");
                Click(manager, "buttonProcess", "7");
                // Tomorrow Lasagne costs 12.40 and Beef stroganoff is gone, while today Beef
                // stroganoff still has its earlier 12.90.
                Assert.Equal(new object[] { 12.40m, null, 12.90m }, new object[]
                {
                    ReportRow(Tomorrow, "Lasagne").Price, ReportRow(Tomorrow, "Beef stroganoff"), ReportRow(DateTime.Today, "Beef stroganoff").Price
                });
            }
        }

        [Fact]
        public void WithoutTheRightToProcessTheListDoesNotProcessAsTheEditorDoesNot()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                // The permission is removed from the current user before the list opens, so both
                // the list and the editor see it missing.
                ServerSession.CurrentSession.GetCurrentUser().Permissions.Remove(Permission.CAN_PROCESS_MENU_ORDERS.Name);
                var manager = OpenAll(mainForm);
                Click(manager, "buttonOpen", "4");
                Assert.False(Ui.Find<CheckEdit>(Editor(), "checkEditStatus").Enabled);
                Assert.False(Ui.Find<Button>(manager, "buttonProcess").Enabled);
            }
        }

        [Fact]
        public void ACopyIsANewUnsavedOrderDatedTomorrow()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = OpenAll(mainForm);
                // Copying order 3 gives order 7, dated tomorrow and New, with order 3's schedule
                // and products.
                Click(manager, "buttonCopy", "3");
                var copy = Editor();
                Assert.Equal(new object[] { "7", Tomorrow, DocumentStatus.New, "Lunch" },
                    new object[] { copy.GetDocumentNumber(), copy.GetDateAppliedFrom(), copy.GetStatus(), copy.GetSchedule().Name });
                Assert.Equal(new[] { "Beef stroganoff 10.90", "Chicken curry 9.90" }, Records(copy));
                Assert.True(Ui.Find<SimpleButton>(copy, "buttonSave").Enabled);
                // The copy is not in the list until it is saved.
                Assert.Equal(new[] { "6", "4", "3", "2", "1" }, Numbers(manager));
            }
        }

        [Fact]
        public void ADeletedOrderIsListedOnlyWithTheDeletedOnes()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = OpenAll(mainForm);
                // The list's Click helper does not answer message boxes, so the delete
                // confirmation is answered here and reset right after.
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                Click(manager, "buttonDelete", "4");
                XtraMessageBox.TestAnswer = null;
                Assert.Equal(new[] { "6", "3", "2", "1" }, Numbers(manager));
                Ui.Find<CheckBox>(manager, "checkShowDeleted").Checked = true;
                // Showing deleted orders marks both the freshly deleted 4 and the already deleted
                // 5.
                Assert.Equal(new[] { "6", "5 deleted", "4 deleted", "3", "2", "1" }, Numbers(manager));
            }
        }

        [Fact]
        public void SaveRefusesNoProductsAnEndBeforeTheStartAndATakenNumber()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = OpenAll(mainForm);
                Click(manager, "buttonNew");
                var editor = Editor();
                // The untouched new order is marked as changed, so that Save goes on to the check
                // for products.
                editor.Changed(true);
                Click(editor, "buttonSave");
                // LastText holds the text of the most recent message box.
                Assert.Equal(UI.Properties.Resources.ErrorNoProductsInMenuChangeDocument, XtraMessageBox.LastText);

                Edit(editor, 0, "Product", "Lasagne");
                Edit(editor, 0, "Included", true);
                // An end on the start day is refused too, with the message for an end before the
                // start.
                editor.SetDateAppliedTo(Tomorrow);
                Click(editor, "buttonSave");
                Assert.Equal(UI.Properties.Resources.MenuChangeDocDateToCannotBeLessThanDateFrom, XtraMessageBox.LastText);

                editor.SetDateAppliedTo(null);
                editor.SetDocumentNumber("3");
                Click(editor, "buttonSave");
                Assert.StartsWith("The number 3 is already used", XtraMessageBox.LastText);
                // After the number is refused, the editor is back on 7 and nothing was saved.
                Assert.Equal("7", editor.GetDocumentNumber());
                Assert.Equal(new[] { "6", "4", "3", "2", "1" }, Numbers(manager));
            }
        }

        [Fact]
        public void AProcessedOrderOfAPastDateOpensReadOnly()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = OpenAll(mainForm);
                Click(manager, "buttonOpen", "3");
                // Order 3 is processed and dated in the past, so the list does not allow undoing
                // it.
                Assert.False(Ui.Find<Button>(manager, "buttonUndoProcess").Enabled);
                var editor = Editor();
                Assert.True(editor.IsDocumentReadonly);
                Assert.False(Items(editor).OptionsBehavior.Editable);
                Assert.False(Ui.Find<CheckEdit>(editor, "checkEditStatus").Enabled);
                Assert.True(Ui.Find<CheckEdit>(editor, "checkEditStatus").Checked);
                // Read-only needs both conditions: a past New order and a future Processed order
                // both stay editable.
                Assert.False(MenuChangesDocumentHelper.IsDocumentReadonly(DateTime.Today.AddDays(-1), DocumentStatus.New));
                Assert.False(MenuChangesDocumentHelper.IsDocumentReadonly(Tomorrow, DocumentStatus.Processed));
            }
        }

        [Fact]
        public void ClosingAChangedOrderAsksAndCancelKeepsItOpen()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = OpenAll(mainForm);
                Click(manager, "buttonOpen", "4");
                var editor = Editor();
                Edit(editor, 0, "PriceStr", "2.10");
                // The close question answered with Cancel keeps the changed editor as the current
                // tab. Answered with OK, it closes the tab and the list becomes current.
                XtraMessageBox.TestAnswer = DialogResult.Cancel;
                TabManager.INSTANCE.CloseCurrentTab();
                Assert.Same(editor, Editor());
                XtraMessageBox.TestAnswer = DialogResult.OK;
                TabManager.INSTANCE.CloseCurrentTab();
                XtraMessageBox.TestAnswer = null;
                Assert.Same(manager, TabManager.INSTANCE.GetControlById(TabManager.INSTANCE.GetCurrentTabId()));
            }
        }

        [Fact]
        public void TheProductOfARowWithABarcodeIsCleared()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = OpenAll(mainForm);
                Click(manager, "buttonCopy", "1");
                // The copy of order 1 holds an Orange juice row that carries a barcode.
                var row = Editor().Records.FindIndex(r => r.Product != null && r.Product.NameLocal == "Orange juice");
                Assert.NotNull(Editor().Records[row].Barcode);
                // Clearing the product also clears the row's barcode.
                Edit(Editor(), row, "Product", null);
                Assert.Null(Editor().Records[row].Barcode);
            }
        }

        [Fact]
        public void AScannedBarcodeAddsItsProductToTheOrder()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var manager = OpenAll(mainForm);
                Click(manager, "buttonNew");
                // The scan is fed through the device, and the open editor adds the matching
                // product at its price.
                CardReaderDevice.Instance.Feed("4607001770302");
                Assert.Equal(new[] { "Orange juice 3.00" }, Records(Editor()));
            }
        }
    }
}
