/*
 * Tests for the menu templates screen, its editor and the orders made from a template. Each test
 * starts the program on the shared data file in the Chain edition and works the screen through the
 * MenuTemplateScreen helpers. It then checks the grid's shown text, the templates read back from
 * the menu service, or the last message box text. A step that raises a message box sets
 * XtraMessageBox.TestAnswer first and clears it to null afterwards. Until it is cleared, every
 * later message box gets that same answer.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.DropDownMemo;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.MenuManagement.PriceCategories;
using Brarovo.UI.MenuTemplates;
using Brarovo.UI.Pricing;
using Brarovo.UI.ReportUtils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using Xunit;
using static Brarovo.Office.Tests.MenuTemplateScreen;

namespace Brarovo.Office.Tests
{
    /// <summary>
    /// Every test opens a fresh main form, so no test depends on the tabs or edits left by another
    /// test.
    /// </summary>
    public class MenuTemplatesTest
    {
        [Fact]
        public void TheListShowsThePeriodsTemplatesAndTheDeletedOnesOnDemand()
        {
            // Program.Start returns a disposable form, and the using block closes it even when an
            // assertion fails.
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                // OpenList shows templates from 1 November 2026 to tomorrow. The deleted "Autumn
                // menu" is left out until the check box below is ticked.
                Assert.Equal(new[] { "Weekday menu", "Business lunch" }, Names(list));
                // Row 1 is "Business lunch", and its PeriodSchedule cell shows the schedule's name
                // rather than an id.
                Assert.Equal("Lunch", View(list).GetRowCellDisplayText(1, View(list).Columns["PeriodSchedule"]));

                // No refresh click follows, so ticking the box must reload the list by itself. The
                // deleted template is added after the live ones.
                Ui.Find<CheckEdit>(list, "checkShowDeleted").Checked = true;
                Assert.Equal(new[] { "Weekday menu", "Business lunch", "Autumn menu" }, Names(list));
            }
        }

        [Fact]
        public void ANewTemplateWithProductsSizesAndPricesIsSavedAndListed()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                Ui.Find<SimpleButton>(list, "buttonCreate").PerformClick();
                var editor = Editor();
                Ui.Find<TextEdit>(editor, "textEditName").Text = "Winter menu";
                // Every message box raised while products are added and the size is chosen is
                // answered No. The answer is cleared before the price edits.
                XtraMessageBox.TestAnswer = DialogResult.No;
                AddProduct(editor, "Lasagne");
                AddProduct(editor, "Lemonade");
                AddProduct(editor, "Pepperoni pizza");
                // Choosing "All sizes" splits the pizza into a Small row and a Large row. The two
                // price edits below address those rows through the size argument of Edit.
                Edit(editor, "Pepperoni pizza", "ProductSize", "All sizes");
                XtraMessageBox.TestAnswer = null;
                // "PriceForBaseCategory" is a field column. "Students" is the name of a price
                // category, and Column resolves it to the column keyed by that category's id.
                Edit(editor, "Lasagne", "PriceForBaseCategory", 11m);
                Edit(editor, "Pepperoni pizza", "PriceForBaseCategory", 9m, "Small");
                Edit(editor, "Pepperoni pizza", "PriceForBaseCategory", 13m, "Large");
                Edit(editor, "Lasagne", "Students", 9.5m);
                Save(editor);

                Assert.Equal(new[] { "Weekday menu", "Business lunch", "Winter menu" }, Names(list));
                var stored = Stored("Winter menu");
                // Each stored item is turned into product/size/base price/category prices.
                // Lemonade has no size and no prices, which gives "Lemonade///". Only Lasagne has
                // a Students price, 9.5.
                Assert.Equal(new[] { "Lasagne//11/9.5", "Lemonade///", "Pepperoni pizza/Small/9/", "Pepperoni pizza/Large/13/" },
                    stored.PriceTable.Select(i => string.Join("/", i.Product.NameLocal, i.ProductSize, i.PriceForBaseCategory,
                        string.Join(",", i.PricesForCategories.Values))).ToArray());
            }
        }
    
        [Fact]
        public void FillingByProductGroupsAndByProductCategoriesAddsTheirProductsWithACookingPlace()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                Ui.Find<SimpleButton>(OpenList(mainForm), "buttonCreate").PerformClick();
                var editor = Editor();
                // The answer stays No through both fills and is cleared after them.
                XtraMessageBox.TestAnswer = DialogResult.No;
                // Ticking the "Kitchen" group adds Lasagne and the pizza, and the pizza comes in
                // as one row for each size.
                FillByGroup(editor, "Kitchen");
                Ui.WithDialog<AddProductsDialog>(() => Ui.Find<BarButtonItem>(editor, "barButtonFillByProductCategory").PerformClick(), dialog =>
                {
                    var categories = Ui.Find<GridView>(dialog, "gridView");
                    // The selection is cleared first, so "Soft drinks" is the only category
                    // selected when OK is clicked. That adds Lemonade after the group's products.
                    categories.ClearSelection();
                    categories.SelectRow(Enumerable.Range(0, categories.DataRowCount).Single(h => categories.GetRowCellDisplayText(h, categories.Columns["NameLocal"]) == "Soft drinks"));
                    Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick();
                });
                XtraMessageBox.TestAnswer = null;

                // The Num column numbers the rows from 1 in the order they were added.
                Assert.Equal(new[] { "1|Lasagne|", "2|Pepperoni pizza|Small", "3|Pepperoni pizza|Large", "4|Lemonade|" }, Rows(editor, "Num", "Product", "ProductSize"));
            }
        }
    
        [Fact]
        public void TheBasePriceGoesToAllCategoriesOfTheSelectedRowsAndCellsAreExcludedAndIncluded()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var editor = Open(OpenList(mainForm), "Weekday menu");
                var view = View(editor);
                // Only a row is focused, with no cell selection, so "apply for all" copies Cola's
                // base price, 2.50, into every category of that row.
                view.FocusedRowHandle = Row(editor, "Cola 0.33");
                view.FocusedColumn = Column(editor, "Product");
                Ui.Find<BarButtonItem>(editor, "barButtonApplyForAllPriceCategory").PerformClick();

                view.FocusedColumn = Column(editor, "Students");
                var chicken = Row(editor, "Chicken curry");
                view.ClearSelection();
                // All category cells of Chicken curry, from "Regular guests" to "Students", are
                // selected and then excluded together.
                view.SelectCells(chicken, Column(editor, "Regular guests"), chicken, Column(editor, "Students"));
                Ui.Find<BarButtonItem>(editor, "barButtonExcludeAll").PerformClick();
                view.ClearSelection();
                // Only the "Regular guests" cell is selected again and included. Its price
                // therefore reappears as 0.00, while Students stays blank because it is still
                // excluded.
                view.SelectCells(chicken, Column(editor, "Regular guests"), chicken, Column(editor, "Regular guests"));
                Ui.Find<BarButtonItem>(editor, "barButtonInclude").PerformClick();

                // There is one entry per row of "Weekday menu": Beef stroganoff, Chicken curry,
                // the two Margherita rows and Cola. The last entry, "2.50|2.50", comes from the
                // apply-for-all step.
                Assert.Equal(new[] { "12.00|11.00", "0.00|", "|", "|10.50", "2.50|2.50" }, Rows(editor, "Regular guests", "Students"));
                // The editor counts these changes as unsaved, so Save is enabled.
                Assert.True(Buttons(editor).ButtonSave.Enabled);
            }
        }
    
        [Fact]
        public void ACategoryIsCalculatedByAStrategyAndTheSelectedCellsByTheMarkupOverTheCost()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var editor = Open(OpenList(mainForm), "Weekday menu");
                // The right-click opens the cell menu on the Students column, and the next menu
                // command works on that category.
                RightClick(editor, "Beef stroganoff", "Students");
                Ui.WithDialog<PricingStrategyParamsDialog>(() => Ui.Find<BarButtonItem>(editor, "barButtonCalcForPriceCategory").PerformClick(), dialog =>
                {
                    // A value of 10 makes every Students price 10% above the base price. For
                    // example, 12.90 becomes 14.19 and 2.50 becomes 2.75.
                    Ui.Find<TextEdit>(dialog, "txeValue").Text = "10";
                    Ui.Find<SimpleButton>(dialog, "btnOk").PerformClick();
                });
                // All five rows change, not only the row that was clicked, so the strategy covers
                // the whole category column.
                Assert.Equal(new[] { "12.90|14.19", "11.50|12.65", "8.50|9.35", "12.00|13.20", "2.50|2.75" }, Rows(editor, "PriceForBaseCategory", "Students"));

                AddProduct(editor, "Lasagne");
                // The selection runs from the base price across "Regular guests" to "Students" on
                // the newly added Lasagne row.
                SelectCells(editor, "Lasagne", "PriceForBaseCategory", "Students");
                Ui.WithDialog<PricingOptionsDialog>(() => Ui.Find<BarButtonItem>(editor, "barButtonCalculate").PerformClick(),
                    dialog => Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick());
                // The new row is the last one. Calculating with the dialog's defaults puts 10.00
                // into every selected cell.
                Assert.Equal("10.00|10.00|10.00", Rows(editor, "PriceForBaseCategory", "Regular guests", "Students").Last());
            }
        }
    
        [Fact]
        public void TheCellMenuActsOnEverySelectedCell()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var editor = Open(OpenList(mainForm), "Weekday menu");
                // SelectCells clears any earlier selection before it selects Chicken curry's base
                // price cell.
                SelectCells(editor, "Chicken curry", "PriceForBaseCategory", "PriceForBaseCategory");
                // This call on the view does not clear the selection, so Cola's base price cell
                // joins Chicken curry's.
                View(editor).SelectCells(Row(editor, "Cola 0.33"), Column(editor, "PriceForBaseCategory"), Row(editor, "Cola 0.33"), Column(editor, "PriceForBaseCategory"));
                // The menu is opened on only one of the two selected cells, but the command below
                // acts on both rows.
                RightClick(editor, "Cola 0.33", "PriceForBaseCategory");
                Ui.Find<BarButtonItem>(editor, "barButtonApplyForAllPriceCategory").PerformClick();

                // Chicken curry's "Regular guests" price becomes its base price, 11.50, and Cola's
                // becomes 2.50. Beef stroganoff, which was not selected, keeps 11.00 and 12.00.
                Assert.Equal(new[] { "11.00|12.00", "11.50|11.50", "|", "10.50|", "2.50|2.50" }, Rows(editor, "Students", "Regular guests"));
            }
        }

        [Fact]
        public void CtrlCOnASelectedRowCopiesItWithoutEditingItsProduct()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var editor = Open(OpenList(mainForm), "Weekday menu");
                var view = View(editor);
                view.FocusedRowHandle = Row(editor, "Chicken curry");
                // With the Product column focused the whole row is copied, and the product cell is
                // not put into edit mode.
                view.FocusedColumn = Column(editor, "Product");
                Ui.PressWithCtrl(Ui.Find<BrarovoGrid>(editor, "gridControl").InnerGrid, Keys.C);
                view.FocusedRowHandle = Row(editor, "Cola 0.33");
                // Pending window messages from the key press and the focus change are processed
                // before the paste runs.
                Application.DoEvents();
                Ui.Find<BarButtonItem>(editor, "barButtonPaste").PerformClick();

                // The copy goes to the end of the list, and the original Chicken curry row stays
                // where it was.
                Assert.Equal(new[] { "Beef stroganoff", "Chicken curry", "Margherita", "Margherita", "Cola 0.33", "Chicken curry" }, Rows(editor, "Product"));
            }
        }

        [Fact]
        public void TickingTheTopLevelAddsTheProductsOfEveryGroup()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                Ui.Find<SimpleButton>(OpenList(mainForm), "buttonCreate").PerformClick();
                var editor = Editor();
                XtraMessageBox.TestAnswer = DialogResult.No;
                // "Top level" is the root of the group tree, and ticking it takes in the products
                // of all groups beneath it.
                FillByGroup(editor, "Top level");
                XtraMessageBox.TestAnswer = null;

                Assert.Equal(new[] { "Lemonade", "Lasagne", "Pepperoni pizza", "Pepperoni pizza" }, Rows(editor, "Product"));
            }
        }

        [Fact]
        public void RowsCopiedFromATemplateAndFromTheMenuReportArePastedIntoAnotherTemplate()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                var weekday = Open(list, "Weekday menu");
                var view = View(weekday);
                // Focusing the Product column makes the cut act on whole selected rows rather than
                // on single cells.
                view.FocusedColumn = Column(weekday, "Product");
                view.ClearSelection();
                view.SelectRow(Row(weekday, "Chicken curry"));
                view.SelectRow(Row(weekday, "Cola 0.33"));
                Ui.Find<BarButtonItem>(weekday, "barButtonCut").PerformClick();
                // Cutting removes both rows from "Weekday menu" straight away.
                Assert.Equal(new[] { "Beef stroganoff", "Margherita", "Margherita" }, Rows(weekday, "Product"));
                var lunch = Open(list, "Business lunch");
                // The two cut rows are appended after the two existing rows of "Business lunch".
                Ui.Find<BarButtonItem>(lunch, "barButtonPaste").PerformClick();

                TabManager.INSTANCE.AddOrSelectPage(new MenuReportTab());
                var report = (MenuReportControl)TabManager.INSTANCE.GetControlById(MenuReportTab.Id);
                // The report is run for the first department in the combo box.
                Ui.Find<ComboBoxEdit>(report, "comboDepartment").SelectedIndex = 0;
                Ui.Find<SimpleButton>(report, "activeButton").PerformClick();
                var reportGrid = Ui.Find<BrarovoGrid>(report, "brarovoGrid");
                var reportView = (GridView)reportGrid.MainView;
                reportView.ClearSelection();
                // The record is found by name among the report rows, and FindRowHandle turns it
                // into the grid row to select.
                reportView.SelectRow(reportView.FindRowHandle(reportGrid.GetRows<MenuReportRecord>(false).First(r => r.Name == "Olives")));
                Ui.Find<BarButtonItem>(report, "barButtonItemCopy").PerformClick();
                Ui.Find<BarButtonItem>(lunch, "barButtonPaste").PerformClick();

                // The cut rows keep their base and Students prices. "Olives", copied from the
                // report, brings only a base price.
                Assert.Equal(new[] { "Beef stroganoff|11.00|9.90", "Orange juice|2.80|", "Chicken curry|11.50|10.00", "Cola 0.33|2.50|", "Olives|18.50|" },
                    Rows(lunch, "Product", "PriceForBaseCategory", "Students"));
            }
        }
    
        [Fact]
        public void ATemplateWithoutANameOrWithADuplicateRowIsNotSavedAndTheDuplicatesAreRed()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                Ui.Find<SimpleButton>(list, "buttonCreate").PerformClick();
                var editor = Editor();
                // The name is left empty, so the first save must fail on the name before any
                // duplicate check.
                AddProduct(editor, "Lasagne");
                // The answer OK dismisses each error box, and LastText keeps the most recent
                // message for the assertions.
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Save(editor);
                Assert.Equal(UI.Properties.Resources.MenuTemplateFormEmptyNameError, XtraMessageBox.LastText);

                Ui.Find<TextEdit>(editor, "textEditName").Text = "Twice";
                // A second Lasagne row with no size makes the two rows duplicates.
                AddProduct(editor, "Lasagne");
                Save(editor);
                Assert.Equal(UI.Properties.Resources.MenuTemplateFormCheckDuplicateError, XtraMessageBox.LastText);
                XtraMessageBox.TestAnswer = null;

                var rows = Ui.Find<BrarovoGrid>(editor, "gridControl").InnerGrid.Rows;
                // In the inner grid, cell 2 of a row holds the product, as in RightClick. Both
                // duplicates are coloured red, with the selected shade allowed for whichever row
                // is selected.
                Assert.All(new[] { rows[0], rows[1] }, row => Assert.Contains(row.Cells[2].Style.BackColor,
                    new[] { MenuUiService.ColorErrorBackColor, MenuUiService.ColorSelectedErrorBackColor }));
                // The third row has no back colour set at all.
                Assert.True(rows[2].Cells[2].Style.BackColor.IsEmpty);
                // Neither save attempt reached the service, so the list is unchanged.
                Assert.Equal(new[] { "Weekday menu", "Business lunch" }, Names(list));
            }
        }
    
        [Fact]
        public void ACopyOfATemplateOpensUnsavedWithTheCopyMark()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                Click(list, "Business lunch", "buttonCopy");
                var copy = Editor();
                // The copy's name is the source name followed by " (copy)", and its rows are
                // copied with their prices.
                Assert.Equal("Business lunch (copy)", Ui.Find<TextEdit>(copy, "textEditName").Text);
                Assert.Equal(new[] { "Beef stroganoff|11.00", "Orange juice|2.80" }, Rows(copy, "Product", "PriceForBaseCategory"));
                Assert.True(Buttons(copy).ButtonSave.Enabled);
                // The copy opens unsaved: Save is enabled and the list does not show it yet.
                Assert.Equal(new[] { "Weekday menu", "Business lunch" }, Names(list));

                // Closing the tab of an unsaved template raises a prompt. Answering Yes saves the
                // copy, as the list and the stored schedule then show.
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                TabManager.INSTANCE.CloseCurrentTab();
                XtraMessageBox.TestAnswer = null;
                Assert.Equal(MenuTemplateGridTab.Id, TabManager.INSTANCE.GetCurrentTabId());
                Assert.Equal(new[] { "Weekday menu", "Business lunch", "Business lunch (copy)" }, Names(list));
                // The copy keeps the schedule of the template it was made from.
                Assert.Equal("Lunch", Stored("Business lunch (copy)").PeriodSchedule.NameLocal);
            }
        }

        [Fact]
        public void RefreshShowsTheTemplateAsSavedElsewhere()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var editor = Open(OpenList(mainForm), "Business lunch");
                var stored = Stored("Business lunch");
                // The template is changed through the service, outside the open editor, to stand
                // for a save made elsewhere.
                stored.PriceTable[0].PriceForBaseCategory = 11.50m;
                ServiceClientFactory.MenuService.SaveOrUpdateMenuTemplate(new ByValue<MenuTemplate>(stored)).CallSync();
                Buttons(editor).ButtonRefresh.PerformClick();
                // Refresh reloads the template, so the editor shows the new 11.50 in place of its
                // earlier value.
                Assert.Equal(new[] { "Beef stroganoff|11.50", "Orange juice|2.80" }, Rows(editor, "Product", "PriceForBaseCategory"));
            }
        }

        [Fact]
        public void ATemplateIsDeletedAndRestored()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                Click(list, "Business lunch", "buttonDeleteOrRestore");
                // The same button deletes a live template, and the list hides it at once.
                Assert.Equal(new[] { "Weekday menu" }, Names(list));
                Assert.True(Stored("Business lunch").Deleted);

                Ui.Find<CheckEdit>(list, "checkShowDeleted").Checked = true;
                // Once deleted templates are shown, clicking the same button on a deleted template
                // restores it.
                Click(list, "Business lunch", "buttonDeleteOrRestore");
                // After the restore the button's text goes back to "Delete" for the focused
                // template.
                Assert.Equal("Delete", Ui.Find<SimpleButton>(list, "buttonDeleteOrRestore").Text);
                Assert.False(Stored("Business lunch").Deleted);
                Ui.Find<CheckEdit>(list, "checkShowDeleted").Checked = false;
                Assert.Equal(new[] { "Weekday menu", "Business lunch" }, Names(list));
            }
        }
    
        [Fact]
        public void MenuOrdersAreCreatedFromATemplateForTheDepartmentsAndDatesChosen()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                // The dialog's start date is always 1 February 2027, and here the end date is 1
                // March 2027.
                CreateOrders(list, new DateTime(2027, 3, 1), "Central Bistro", "Harbour Grill");
                Assert.Equal(UI.Properties.Resources.MenuTemplateCreateOrdersResult, XtraMessageBox.LastText);
                // CreateOrders leaves the answer set to OK, so it is cleared only after the result
                // message has been read.
                XtraMessageBox.TestAnswer = null;

                // The orders are found by their incoming date, which equals the start date chosen
                // in the dialog.
                var orders = EntityManager.INSTANCE.GetAll<TreeMenuChangeDocument>().Where(o => o.DateIncoming == new DateTime(2027, 2, 1))
                    .OrderBy(o => o.DocumentNumber).ToList();
                // One order is made per department, numbered 7 and 8. The stored end date is one
                // day after the last day chosen: 1 March gives 2 March.
                Assert.Equal(new[] { "7 True Lunch 03/02/2027 Central Bistro", "8 True Lunch 03/02/2027 Harbour Grill" }, orders.Select(o =>
                    string.Join(" ", o.DocumentNumber, o.Status == DocumentStatus.New, o.Schedule.Name, o.NullableDateTo.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture),
                        o.Items.First().Departments.Single().NameLocal)));
                // Each order item carries the template's base price and Students price and is
                // included. Orange juice has no category price and no category included.
                Assert.Equal(new[] { "Beef stroganoff 11 9.9 True True", "Orange juice 2.8  True False" }, orders[0].Items.Select(i =>
                    string.Join(" ", i.Product.NameLocal, i.NewPrice, string.Join(",", i.PricesForCategories.Values), i.Including,
                        i.IncludeForCategories.Values.Any(included => included))));
            }
        }
    
        [Fact]
        public void AnOrderOfOneDayFromATemplateShowsItsLastDayAndKeepsItsCategoryPriceOnItsFirstSave()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                // The start and end dates are both 1 February, so the order lasts one day.
                CreateOrders(list, new DateTime(2027, 2, 1), "Central Bistro");
                XtraMessageBox.TestAnswer = null;

                var manager = MenuOrdersScreen.Open(mainForm);
                MenuOrdersScreen.ShowPeriod(manager, new DateTime(2027, 2, 1), new DateTime(2027, 2, 1));
                MenuOrdersScreen.Click(manager, "buttonOpen", "7");
                var editor = MenuOrdersScreen.Editor();
                // The editor shows 1 February, the last day, even though the stored end date is
                // the day after.
                Assert.Equal(new DateTime(2027, 2, 1), Ui.Find<DateEdit>(editor, "brarovoDateEditAppliedToDate").DateTime);
                var tabs = Ui.Find<XtraTabControl>(editor, "tcCategories");
                tabs.SelectedTabPage = tabs.TabPages.Cast<XtraTabPage>().Single(page => page.Text == "Category: Students");
                var bistro = editor.Records[0].DepartmentPriceList.Single(d => d.Name == "Central Bistro");
                // The Students tab must be selected before the department row shows the category's
                // inclusion and price.
                Assert.Equal("Yes 9.90", bistro.IncludedInCategoryStr + " " + bistro.CategoryPriceStr);

                // Changing the comment gives the order an edit, so Save has something to store.
                Ui.Find<DropDownMemo>(editor, "dropDownMemoComment").Text = "Lunch on the first";
                // Saving asks for a cooking place, and the dialog's accept button is used to close
                // it.
                Ui.WithDialog<SelectCookingPlace>(() => MenuOrdersScreen.Click(editor, "buttonSave"), dialog => dialog.AcceptButton.PerformClick());
                var stored = EntityManager.INSTANCE.GetAll<TreeMenuChangeDocument>().Single(o => o.DocumentNumber == "7");
                // The first save keeps the category price of 9.90 that came from the template.
                Assert.Equal(9.90m, stored.Items.Single(i => i.Product.NameLocal == "Beef stroganoff").PricesForCategories.Values.Single());
            }
        }

        [Fact]
        public void TheListIsExportedToASpreadsheet()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var list = OpenList(mainForm);
                // OK dismisses the "Exported to" message, and LastText then holds the file path.
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Ui.Find<ExcelExportControl>(list, "excelExportControl").PerformClick();
                XtraMessageBox.TestAnswer = null;

                // The path is the message text after the "Exported to " prefix.
                var lines = File.ReadAllLines(XtraMessageBox.LastText.Substring("Exported to ".Length));
                Assert.Equal("Menu templates", lines[0]);
                Assert.Equal("Name,Schedule,Comment,Created,Created by", lines[1]);
                Assert.StartsWith("Business lunch,Lunch,Lunch prices on weekdays,", lines[3]);
                // The file has four lines: a title, a header, and one line per listed template.
                Assert.Equal(4, lines.Length);
            }
        }
    
        [Fact]
        public void ThePeriodChosenIsTheListsPeriodAgainWhenItIsOpenedNextTime()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                // The period is changed to the current month before the tab is closed.
                Ui.Find<PeriodControl>(OpenList(mainForm), "periodControl").SetPeriod(DatePeriod.CurrentMonth);
                TabManager.INSTANCE.CloseCurrentTab();
                TabManager.INSTANCE.AddOrSelectPage(new MenuTemplateGridTab());
                var period = Ui.Find<PeriodControl>(TabManager.INSTANCE.GetControlById(MenuTemplateGridTab.Id), "periodControl");
                // Reopening the tab brings back the period that was chosen last time, with its
                // first day computed from today's date.
                Assert.Equal(DatePeriod.CurrentMonth, period.DatePeriod);
                Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), period.DateFrom.Date);

                // The period is remembered on closing, so setting Custom and closing again leaves
                // Custom as the next opening's period.
                period.SetPeriod(DatePeriod.Custom);
                TabManager.INSTANCE.CloseCurrentTab();
            }
        }

        /// <summary>
        /// Ticks exactly one node of the group tree by its shown name and accepts the dialog.
        /// Single throws if the name matches no node or more than one.
        /// </summary>
        private static void FillByGroup(MenuTemplateForm editor, string group)
        {
            Ui.WithDialog<AddProductsDialog>(() => Ui.Find<BarButtonItem>(editor, "barButtonFillByProductGroup").PerformClick(), dialog =>
            {
                Ui.Find<TreeList>(dialog, "treeListGroups").GetNodeList().Single(n => n.GetDisplayText("NameLocal") == group).Checked = true;
                Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick();
            });
        }

        /// <summary>
        /// Opens the create-orders dialog for "Business lunch" and ticks the named departments. It
        /// sets the end date, which must be checked first to take a value, and accepts the dialog.
        /// TestAnswer stays OK for the caller to clear.
        /// </summary>
        private static void CreateOrders(MenuTemplateGrid list, DateTime to, params string[] departments)
        {
            XtraMessageBox.TestAnswer = DialogResult.OK;
            Ui.WithDialog<CreateMenuOrdersDialog>(() => Click(list, "Business lunch", "buttonCreateOrders"), dialog =>
            {
                Ui.Find<BrarovoCorporativeObjectsChooser>(dialog, "departments").CheckItems(
                    EntityManager.INSTANCE.GetAll<DepartmentEntity>().Where(d => departments.Contains(d.NameLocal)));
                Ui.Find<DateEdit>(dialog, "dateFrom").DateTime = new DateTime(2027, 2, 1);
                Ui.Find<DateEdit>(dialog, "dateTo").Checked = true;
                Ui.Find<DateEdit>(dialog, "dateTo").DateTime = to;
                dialog.AcceptButton.PerformClick();
            });
        }
    }
}
