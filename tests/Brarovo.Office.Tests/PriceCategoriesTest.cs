/*
 * Tests for the price category manager tab, the category editor dialog and the pricing strategy
 * dialog. They start the program on the data file without passing an edition. The tests add, edit,
 * delete, restore and export categories through the tab and read the results back through
 * EntityManager. They also drive the dialogs directly to check their validation messages and the
 * strategies they build. Category, Open and Fill are the shared steps, and message boxes are
 * answered through XtraMessageBox.TestAnswer.
 */
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.MenuManagement.PriceCategories;
using Brarovo.UI.MenuManagement.PriceCategoriesManager;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;

namespace Brarovo.Office.Tests
{
    public class PriceCategoriesTest
    {
        /// <summary>
        /// Single throws unless exactly one category has that local name, deleted ones included.
        /// </summary>
        private static ClientPriceCategory Category(string name)
        {
            return EntityManager.INSTANCE.GetAll<ClientPriceCategory>().Single(c => c.NameLocal == name);
        }

        private static PriceCategoriesManagerView Open(Form mainForm)
        {
            mainForm.Show();
            TabManager.INSTANCE.AddOrSelectPage(new PriceCategoriesManagerTab());
            return (PriceCategoriesManagerView)TabManager.INSTANCE.GetControlById(PriceCategoriesManagerTab.Id);
        }

        /// <summary>
        /// The type index chooses the strategy. As the asserts show, 0 gives a percent strategy and
        /// 1 an absolute value strategy. The value is then read by that type when OK is clicked.
        /// </summary>
        private static void Fill(PriceCategoryEditorDialog dialog, string name, string value, int type)
        {
            Ui.Find<TextEdit>(dialog, "tbCategoryName").Text = name;
            Ui.Find<ComboBoxEdit>(dialog, "cmbType").SelectedIndex = type;
            Ui.Find<TextEdit>(dialog, "txeValue").Text = value;
            Ui.Find<SimpleButton>(dialog, "btnOk").PerformClick();
        }

        [Fact]
        public void AddEditDeleteAndRestoreACategory()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var view = Open(mainForm);
                var grid = Ui.Find<BrarovoGrid>(view, "gridCategories");
                var gridView = (BrarovoGridView)grid.MainView;
                // The data file starts with two live categories.
                Assert.Equal(2, gridView.DataRowCount);

                // The code can only be read while the dialog is open, so it is captured here and
                // checked after the dialog closes.
                string proposedCode = null;
                Ui.WithDialog<PriceCategoryEditorDialog>(() => Ui.Find<SimpleButton>(view, "buttonNew").PerformClick(), dialog =>
                {
                    proposedCode = Ui.Find<TextEdit>(dialog, "tbCategoryCode").Text;
                    Fill(dialog, "Staff", "10", 0);
                });
                // Codes 1 and 2 already exist, as the export below lists, and the dialog proposes
                // "3".
                Assert.Equal("3", proposedCode);
                Assert.Equal(3, gridView.DataRowCount);
                Assert.Equal(10m, ((PercentPricingStrategy)Category("Staff").DefaultPricingStrategy).Percent);

                gridView.FocusedRowHandle = gridView.FindRowHandle(Category("Staff"));
                Ui.WithDialog<PriceCategoryEditorDialog>(() => Ui.Find<BarButtonItem>(view, "barButtonEditCategory").PerformClick(),
                    dialog => Fill(dialog, "Staff", "15", 1));
                Assert.Equal(15m, ((AbsoluteValuePricingStrategy)Category("Staff").DefaultPricingStrategy).Delta);

                // Yes confirms the delete. The answer stays set through the export so that its
                // message is dismissed too.
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                gridView.FocusedRowHandle = gridView.FindRowHandle(Category("Staff"));
                Ui.Find<BarButtonItem>(view, "barButtonDeleteCategory").PerformClick();
                Assert.True(Category("Staff").Deleted);
                Assert.Equal(2, gridView.DataRowCount);

                // The bar check item and the check box stay in step, and showing deleted
                // categories brings "Staff" back into the grid.
                Ui.Find<BarCheckItem>(view, "barCheckItemShowDeleted").PerformClick();
                Assert.True(Ui.Find<CheckEdit>(view, "checkShowDeleted").Checked);
                Assert.Equal(3, gridView.DataRowCount);
                gridView.FocusedRowHandle = gridView.FindRowHandle(Category("Staff"));
                Ui.Find<BarButtonItem>(view, "barButtonRestore").PerformClick();
                Assert.False(Category("Staff").Deleted);

                Ui.Find<BarButtonItem>(view, "barButtonExportToExcel").PerformClick();
                var lines = System.IO.File.ReadAllLines(XtraMessageBox.LastText.Substring("Exported to ".Length));
                // The lines are ordered by name, not by code. Only Students has manual assignment
                // set to True.
                Assert.Equal(new[] { "Price categories", "Code,Name,Manual assignment", "2,Regular guests,False", "3,Staff,False", "1,Students,True" },
                    lines);
                XtraMessageBox.TestAnswer = null;
            }
        }

        [Fact]
        public void EditingADeletedCategoryKeepsItDeleted()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var view = Open(mainForm);
                var gridView = (BrarovoGridView)Ui.Find<BrarovoGrid>(view, "gridCategories").MainView;
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                gridView.FocusedRowHandle = gridView.FindRowHandle(Category("Students"));
                Ui.Find<BarButtonItem>(view, "barButtonDeleteCategory").PerformClick();
                XtraMessageBox.TestAnswer = null;

                Ui.Find<BarCheckItem>(view, "barCheckItemShowDeleted").PerformClick();
                gridView.FocusedRowHandle = gridView.FindRowHandle(Category("Students"));
                // The deleted category is renamed "Pupils" and given a percent strategy of -15.
                Ui.WithDialog<PriceCategoryEditorDialog>(() => Ui.Find<BarButtonItem>(view, "barButtonEditCategory").PerformClick(),
                    dialog => Fill(dialog, "Pupils", "-15", 0));
                // Saving the edit does not restore the category.
                Assert.True(Category("Pupils").Deleted);
                Ui.Find<BarCheckItem>(view, "barCheckItemShowDeleted").PerformClick();
                // With deleted categories hidden, only "Regular guests" is left.
                Assert.Equal(1, gridView.DataRowCount);
            }
        }

        [Theory]
        [InlineData("", "10", 0, "Enter the price category name.")]
        [InlineData("Staff", "1000001", 0, "The discount must be a number from -100% to 1000000%.")]
        [InlineData("Staff", "abc", 1, "Enter a valid discount amount.")]
        public void TheEditorKeepsAnInvalidCategoryWithItsMessage(string name, string value, int type, string message)
        {
            // The dialog is built directly with code "7", without the manager tab.
            using (Program.Start(TestData.DataFile))
            using (var dialog = PriceCategoryEditorDialog.CreateDialogWithNewCategory("7"))
            {
                dialog.Show();
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Fill(dialog, name, value, type);
                XtraMessageBox.TestAnswer = null;
                // DialogResult None and a null Result show that the dialog stayed open and
                // returned nothing.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Null(dialog.Result);
                // Commas are removed before comparing, so group separators in the formatted limits
                // do not matter.
                Assert.Equal(message, XtraMessageBox.LastText.Replace(",", string.Empty));
            }
        }

        [Fact]
        public void TheStrategyDialogReturnsTheRoundedStrategyOrItsMessage()
        {
            using (Program.Start(TestData.DataFile))
            using (var dialog = new PricingStrategyParamsDialog(Category("Students")))
            {
                dialog.Show();
                // The dialog starts from the category's default strategy, which for Students is
                // -10%.
                Assert.Equal(-10m, Ui.Find<TextEdit>(dialog, "txeValue").EditValue);
                XtraMessageBox.TestAnswer = DialogResult.OK;
                // A rounding of 0 is rejected with a message, and no result is set.
                Ui.Find<TextEdit>(dialog, "txeRound").Text = "0";
                Ui.Find<SimpleButton>(dialog, "btnOk").PerformClick();
                Assert.Null(dialog.Result);
                XtraMessageBox.TestAnswer = null;

                Ui.Find<TextEdit>(dialog, "txeRound").Text = "0.5";
                Ui.Find<SimpleButton>(dialog, "btnOk").PerformClick();
                // A valid rounding wraps the percent strategy in a rounding strategy with a
                // precision of 0.5.
                var result = (RoundingPricingStrategy)dialog.Result;
                Assert.Equal(-10m, ((PercentPricingStrategy)result.Strategy).Percent);
                Assert.Equal(0.5m, result.RoundRule.Precision);
            }
        }

        [Fact]
        public void ThePresenterFitsTheActionsToTheSelection()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var view = Open(mainForm);
                var gridView = (BrarovoGridView)Ui.Find<BrarovoGrid>(view, "gridCategories").MainView;
                gridView.SelectRow(0);
                gridView.SelectRow(1);
                // Clicking the actions button updates which commands are enabled for the current
                // selection.
                Ui.Find<SimpleButton>(view, "buttonActions").PerformClick();
                // With two rows selected, edit is disabled and delete is enabled. Restore is
                // disabled because neither category is deleted.
                Assert.False(Ui.Find<BarButtonItem>(view, "barButtonEditCategory").Enabled);
                Assert.True(Ui.Find<BarButtonItem>(view, "barButtonDeleteCategory").Enabled);
                Assert.False(Ui.Find<BarButtonItem>(view, "barButtonRestore").Enabled);

                XtraMessageBox.TestAnswer = DialogResult.OK;
                // PerformClick still runs these commands, and each one answers with a message
                // about the selection.
                Ui.Find<BarButtonItem>(view, "barButtonEditCategory").PerformClick();
                Assert.Equal(UI.Properties.Resources.PriceCategoriesManagerPresenterEditCommandIsPossibleOnlyForOneRecord, XtraMessageBox.LastText);
                Ui.Find<BarButtonItem>(view, "barButtonRestore").PerformClick();
                Assert.Equal(UI.Properties.Resources.PriceCategoriesManagerPresenterRecoveryIsPossibleForSelectedRecords, XtraMessageBox.LastText);
                XtraMessageBox.TestAnswer = null;
            }
        }
    }
}
