using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.MenuManagement.PriceCategories;
using Brarovo.UI.MenuTemplates;
using Brarovo.UI.Pricing;
using Brarovo.UI.ReportUtils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Xunit;
using static Brarovo.Office.Tests.MenuTemplateScreen;

namespace Brarovo.Office.Tests
{
    public class MenuTemplatesTest
    {
        [Fact]
        public void TheListShowsThePeriodsTemplatesAndTheDeletedOnesOnDemand()
        {
            using (var mainForm = Program.Start(StartTest.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                Assert.Equal(new[] { "Weekday menu", "Business lunch" }, Names(list));
                Assert.Equal("Lunch", View(list).GetRowCellDisplayText(1, View(list).Columns["PeriodSchedule"]));

                Ui.Find<CheckEdit>(list, "checkShowDeleted").Checked = true;
                Assert.Equal(new[] { "Weekday menu", "Business lunch", "Autumn menu" }, Names(list));
            }
        }

        [Fact]
        public void ANewTemplateWithProductsSizesAndPricesIsSavedAndListed()
        {
            using (var mainForm = Program.Start(StartTest.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                Ui.Find<SimpleButton>(list, "buttonCreate").PerformClick();
                var editor = Editor();
                Ui.Find<TextEdit>(editor, "textEditName").Text = "Winter menu";
                XtraMessageBox.TestAnswer = DialogResult.No;
                AddProduct(editor, "Lasagne");
                AddProduct(editor, "Lemonade");
                AddProduct(editor, "Pepperoni pizza");
                Edit(editor, "Pepperoni pizza", "ProductSize", "All sizes");
                XtraMessageBox.TestAnswer = null;
                Edit(editor, "Lasagne", "PriceForBaseCategory", 11m);
                Edit(editor, "Pepperoni pizza", "PriceForBaseCategory", 9m, "Small");
                Edit(editor, "Pepperoni pizza", "PriceForBaseCategory", 13m, "Large");
                Edit(editor, "Lasagne", "Students", 9.5m);
                Save(editor);

                Assert.Equal(new[] { "Weekday menu", "Business lunch", "Winter menu" }, Names(list));
                var stored = Stored("Winter menu");
                Assert.Equal(new[] { "Lasagne//11/9.5", "Lemonade///", "Pepperoni pizza/Small/9/", "Pepperoni pizza/Large/13/" },
                    stored.PriceTable.Select(i => string.Join("/", i.Product.NameLocal, i.ProductSize, i.PriceForBaseCategory,
                        string.Join(",", i.PricesForCategories.Values))).ToArray());
            }
        }
    
        [Fact]
        public void FillingByProductGroupsAndByProductCategoriesAddsTheirProductsWithACookingPlace()
        {
            using (var mainForm = Program.Start(StartTest.DataFile, Edition.Chain))
            {
                Ui.Find<SimpleButton>(OpenList(mainForm), "buttonCreate").PerformClick();
                var editor = Editor();
                XtraMessageBox.TestAnswer = DialogResult.No;
                Ui.WithDialog<AddProductsDialog>(() => Ui.Find<BarButtonItem>(editor, "barButtonFillByProductGroup").PerformClick(), dialog =>
                {
                    Ui.Find<TreeList>(dialog, "treeListGroups").GetNodeList().Single(n => n.GetDisplayText("NameLocal") == "Kitchen").Checked = true;
                    Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick();
                });
                Ui.WithDialog<AddProductsDialog>(() => Ui.Find<BarButtonItem>(editor, "barButtonFillByProductCategory").PerformClick(), dialog =>
                {
                    var categories = Ui.Find<GridView>(dialog, "gridView");
                    categories.ClearSelection();
                    categories.SelectRow(Enumerable.Range(0, categories.DataRowCount).Single(h => categories.GetRowCellDisplayText(h, categories.Columns["NameLocal"]) == "Soft drinks"));
                    Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick();
                });
                XtraMessageBox.TestAnswer = null;

                Assert.Equal(new[] { "1|Lasagne|", "2|Pepperoni pizza|Small", "3|Pepperoni pizza|Large", "4|Lemonade|" }, Rows(editor, "Num", "Product", "ProductSize"));
            }
        }
    
        [Fact]
        public void TheBasePriceGoesToAllCategoriesOfTheSelectedRowsAndCellsAreExcludedAndIncluded()
        {
            using (var mainForm = Program.Start(StartTest.DataFile, Edition.Chain))
            {
                var editor = Open(OpenList(mainForm), "Weekday menu");
                var view = View(editor);
                view.FocusedRowHandle = Row(editor, "Cola 0.33");
                view.FocusedColumn = Column(editor, "Product");
                Ui.Find<BarButtonItem>(editor, "barButtonApplyForAllPriceCategory").PerformClick();

                view.FocusedColumn = Column(editor, "Students");
                var chicken = Row(editor, "Chicken curry");
                view.ClearSelection();
                view.SelectCells(chicken, Column(editor, "Regular guests"), chicken, Column(editor, "Students"));
                Ui.Find<BarButtonItem>(editor, "barButtonExcludeAll").PerformClick();
                view.ClearSelection();
                view.SelectCells(chicken, Column(editor, "Regular guests"), chicken, Column(editor, "Regular guests"));
                Ui.Find<BarButtonItem>(editor, "barButtonInclude").PerformClick();

                Assert.Equal(new[] { "12.00|11.00", "0.00|", "|", "|10.50", "2.50|2.50" }, Rows(editor, "Regular guests", "Students"));
                Assert.True(Buttons(editor).ButtonSave.Enabled);
            }
        }
    
        [Fact]
        public void ACategoryIsCalculatedByAStrategyAndTheSelectedCellsByTheMarkupOverTheCost()
        {
            using (var mainForm = Program.Start(StartTest.DataFile, Edition.Chain))
            {
                var editor = Open(OpenList(mainForm), "Weekday menu");
                RightClick(editor, "Beef stroganoff", "Students");
                Ui.WithDialog<PricingStrategyParamsDialog>(() => Ui.Find<BarButtonItem>(editor, "barButtonCalcForPriceCategory").PerformClick(), dialog =>
                {
                    Ui.Find<TextEdit>(dialog, "txeValue").Text = "10";
                    Ui.Find<SimpleButton>(dialog, "btnOk").PerformClick();
                });
                Assert.Equal(new[] { "12.90|14.19", "11.50|12.65", "8.50|9.35", "12.00|13.20", "2.50|2.75" }, Rows(editor, "PriceForBaseCategory", "Students"));

                AddProduct(editor, "Lasagne");
                SelectCells(editor, "Lasagne", "PriceForBaseCategory", "Students");
                Ui.WithDialog<PricingOptionsDialog>(() => Ui.Find<BarButtonItem>(editor, "barButtonCalculate").PerformClick(),
                    dialog => Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick());
                Assert.Equal("10.00|10.00|10.00", Rows(editor, "PriceForBaseCategory", "Regular guests", "Students").Last());
            }
        }
    
        [Fact]
        public void RowsCopiedFromATemplateAndFromTheMenuReportArePastedIntoAnotherTemplate()
        {
            using (var mainForm = Program.Start(StartTest.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                var weekday = Open(list, "Weekday menu");
                var view = View(weekday);
                view.FocusedColumn = Column(weekday, "Product");
                view.ClearSelection();
                view.SelectRow(Row(weekday, "Chicken curry"));
                view.SelectRow(Row(weekday, "Cola 0.33"));
                Ui.Find<BarButtonItem>(weekday, "barButtonCopy").PerformClick();
                var lunch = Open(list, "Business lunch");
                Ui.Find<BarButtonItem>(lunch, "barButtonPaste").PerformClick();

                TabManager.INSTANCE.AddOrSelectPage(new MenuReportTab());
                var report = (MenuReportControl)TabManager.INSTANCE.GetControlById(MenuReportTab.Id);
                Ui.Find<ComboBoxEdit>(report, "comboDepartment").SelectedIndex = 0;
                Ui.Find<SimpleButton>(report, "activeButton").PerformClick();
                var reportGrid = Ui.Find<BrarovoGrid>(report, "brarovoGrid");
                var reportView = (GridView)reportGrid.MainView;
                reportView.ClearSelection();
                reportView.SelectRow(reportView.FindRowHandle(reportGrid.GetRows<MenuReportRecord>(false).First(r => r.Name == "Olives")));
                Ui.Find<BarButtonItem>(report, "barButtonItemCopy").PerformClick();
                Ui.Find<BarButtonItem>(lunch, "barButtonPaste").PerformClick();

                Assert.Equal(new[] { "Beef stroganoff|11.00|9.90", "Orange juice|2.80|", "Chicken curry|11.50|10.00", "Cola 0.33|2.50|", "Olives|18.50|" },
                    Rows(lunch, "Product", "PriceForBaseCategory", "Students"));
            }
        }
    
        [Fact]
        public void ATemplateWithoutANameOrWithADuplicateRowIsNotSavedAndTheDuplicatesAreRed()
        {
            using (var mainForm = Program.Start(StartTest.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                Ui.Find<SimpleButton>(list, "buttonCreate").PerformClick();
                var editor = Editor();
                AddProduct(editor, "Lasagne");
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Save(editor);
                Assert.Equal(UI.Properties.Resources.MenuTemplateFormEmptyNameError, XtraMessageBox.LastText);

                Ui.Find<TextEdit>(editor, "textEditName").Text = "Twice";
                AddProduct(editor, "Lasagne");
                Save(editor);
                Assert.Equal(UI.Properties.Resources.MenuTemplateFormCheckDuplicateError, XtraMessageBox.LastText);
                XtraMessageBox.TestAnswer = null;

                var rows = Ui.Find<BrarovoGrid>(editor, "gridControl").InnerGrid.Rows;
                Assert.All(new[] { rows[0], rows[1] }, row => Assert.Contains(row.Cells[2].Style.BackColor,
                    new[] { MenuUiService.ColorErrorBackColor, MenuUiService.ColorSelectedErrorBackColor }));
                Assert.True(rows[2].Cells[2].Style.BackColor.IsEmpty);
                Assert.Equal(new[] { "Weekday menu", "Business lunch" }, Names(list));
            }
        }
    }
}
