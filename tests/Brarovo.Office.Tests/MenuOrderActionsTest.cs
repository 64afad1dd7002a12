/*
 * Exercises the commands of the menu order editor. Most tests build an order with NewOrder, which
 * types three products into the grid, splits the pizza into its two sizes and includes only the
 * first two rows. Others open stored order 4 with OrderFour. A test then picks a command and
 * checks the rows, the message box text or the newest printed report. Records renders each
 * non-empty row as text such as Lasagne 8.00 or Pepperoni pizza (Small) excluded. A DialogResult
 * passed to Choose or RightClick is the answer for a message box the command shows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.ConsolidatedPriceList;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.MenuManagement.PriceCategories;
using Brarovo.UI.Pricing;
using Brarovo.UI.PriceTags;
using Brarovo.UI.PrintTemplates.Documents.PriceTag;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;
using static Brarovo.Office.Tests.MenuOrdersScreen;
using static Brarovo.Office.Tests.Ui;
using Resources = Brarovo.UI.Properties.Resources;

namespace Brarovo.Office.Tests
{
    /// <summary>The commands of the menu order editor (RMS edition): its Actions and Documents menus and its grid's menu.</summary>
    public class MenuOrderActionsTest
    {
        /// <summary>
        /// The date of a new order as the reports show it, in the current culture's short form. It
        /// is checked in the printed price list and in the consolidated price list's date field.
        /// </summary>
        private static readonly string Tomorrow = DateTime.Today.AddDays(1).ToShortDateString();

        /// <summary>A new order of Lasagne and Lemonade, put in the menu at their prices before, and Pepperoni pizza in both sizes, not in it.</summary>
        private static MenuChangesDocumentEditor NewOrder(Form mainForm)
        {
            // Opens the orders list and creates an order; Editor then returns the new order's
            // editor.
            Click(Open(mainForm), "buttonNew");
            var editor = Editor();
            Edit(editor, 0, "Product", "Lasagne");
            Edit(editor, 1, "Product", "Lemonade");
            Edit(editor, 2, "Product", "Pepperoni pizza");
            // AllSizes turns the pizza row into one row per size, Small and Large, so the order
            // ends up with four rows.
            Edit(editor, 2, "Size", ProductSizeCompletionModel.AllSizes);
            // Only Lasagne and Lemonade are included; the pizza rows stay excluded and carry no
            // price.
            Edit(editor, 0, "Included", true);
            Edit(editor, 1, "Included", true);
            return editor;
        }

        /// <summary>Order 4: Cola at 1.99 from 5 December, not processed.</summary>
        private static MenuChangesDocumentEditor OrderFour(Form mainForm)
        {
            var manager = Open(mainForm);
            // The period makes order 4 visible in the list so it can then be opened by its number.
            ShowPeriod(manager, new DateTime(2026, 12, 1), new DateTime(2026, 12, 31));
            Click(manager, "buttonOpen", "4");
            return Editor();
        }

        /// <summary>
        /// The control of the current tab, where commands such as Goods movement and the
        /// consolidated price list open their screens.
        /// </summary>
        private static Control CurrentTab()
        {
            return TabManager.INSTANCE.GetControlById(TabManager.INSTANCE.GetCurrentTabId());
        }

        [Fact]
        public void UpdateGivesEachRowItsCostCostShareAndMarkups()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = NewOrder(mainForm);
                // Update fills each row's cost, cost share and markups. For Lemonade, a share of
                // 41.07 % means a price of 2.80, and (2.80 - 1.15) / 1.15 gives a markup of 143.48
                // %.
                Click(editor, "updateButton");
                // Lasagne: cost 4.00 in Central Bistro, price 11.00: 36.36 % of the price, a markup of 175 %; planned 150 %.
                // Out of the menu, Pepperoni pizza has no price to make a share or a markup of.
                Assert.Equal(new[] { "4.00|36.36|150|175.00", "1.15|41.07|120|143.48", "3.10||200|", "3.10||200|" },
                    editor.Records.Where(r => !r.IsEmptyRecord).Select(r => string.Join("|", r.CostPerUnitStr, r.CostPercentStr, r.PlanMarkupPercent, r.TheoryMarkupPercentStr)));
            }
        }

        [Fact]
        public void CalculatePricesMakesTheIncludedRowsPricesFromTheirCostsWithTheMarkup()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = NewOrder(mainForm);
                // OK answers the validation message; after the invalid markup the dialog stays
                // open with DialogResult None.
                Ui.WithDialog<PricingOptionsDialog>(() => Choose(editor, "toolStripMenuCalculate", DialogResult.OK), dialog =>
                {
                    Ui.Find<RadioButton>(dialog, "radioMarkup").Checked = true;
                    // -150 is below the -100 % lower bound the dialog accepts.
                    Ui.Find<TextEdit>(dialog, "textEditMarkup").Text = "-150";
                    Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick();
                    Assert.Equal("The markup must be a number from -100% to 1000000%.", XtraMessageBox.LastText);
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    Ui.Find<TextEdit>(dialog, "textEditMarkup").Text = "100";
                    Ui.Find<TextEdit>(dialog, "textEditRound").Text = "0.1";
                    Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick();
                });
                // Costs 4.00 and 1.15 doubled, rounded to 0.1; the pizzas, out of the menu, keep no price.
                Assert.Equal(new[] { "Lasagne 8.00", "Lemonade 2.30", "Pepperoni pizza (Small) excluded", "Pepperoni pizza (Large) excluded" }, Records(editor));
            }
        }

        [Fact]
        public void CalculateForACategoryMakesTheCategoryPricesOfTheIncludedRowsByTheStrategy()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = NewOrder(mainForm);
                var tabs = Ui.Find<XtraTabControl>(editor, "tcCategories");
                // The category is picked through its tab page, and the command then works on that
                // category's prices.
                tabs.SelectedTabPage = tabs.TabPages.Cast<XtraTabPage>().Single(page => page.Text == "Category: Regular guests");
                Ui.WithDialog<PricingStrategyParamsDialog>(() => Choose(editor, "toolStripMenuCalculateForCategory"), dialog =>
                {
                    // Ten percent on the included rows' prices, rounded to 0.01: 11.00 gives 12.10
                    // and 2.80 gives 3.08. The excluded pizzas get no category price.
                    Ui.Find<ComboBoxEdit>(dialog, "cmbType").EditValue = "%";
                    Ui.Find<Control>(dialog, "txeValue").Text = "10";
                    Ui.Find<TextEdit>(dialog, "txeRound").Text = "0.01";
                    Ui.Find<SimpleButton>(dialog, "btnOk").PerformClick();
                });
                Assert.Equal(new decimal?[] { 12.10m, 3.08m, null, null }, editor.Records.Where(r => !r.IsEmptyRecord).Select(r => r.CategoryPrice));
            }
        }

        [Fact]
        public void FillPriceColumnTakesTheLastSalePriceOrThePriceOfTheCard()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = OrderFour(mainForm);
                // The default fill takes the last sale price, 2.50; choosing the nomenclature
                // price instead takes the card's 2.20.
                Ui.WithDialog<FillPriceColumnDialog>(() => Choose(editor, "toolStripMenuFillPriceColumn"),
                    dialog => Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick());
                Assert.Equal(new[] { "Cola 0.33 2.50" }, Records(editor));
                Ui.WithDialog<FillPriceColumnDialog>(() => Choose(editor, "toolStripMenuFillPriceColumn"), dialog =>
                {
                    Ui.Find<RadioButton>(dialog, "radioNomenclaturePrice").Checked = true;
                    Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick();
                });
                Assert.Equal(new[] { "Cola 0.33 2.20" }, Records(editor));
            }
        }

        [Fact]
        public void FillByDeliveryDataTakesThePricesOfTheLastIncomingInvoicesUpToTheOrdersDate()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = OrderFour(mainForm);
                Ui.WithDialog<FillByDeliveryData>(() => Choose(editor, "toolStripMenuFillByDeliveryData"),
                    dialog => Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick());
                // Invoice 117 of 4 December; Cola's invoice of the 20th and the Harbour Grill's invoice are not taken.
                Assert.Equal(new[] { "Cola 0.33 1.05", "Lemonade 1.20", "Orange juice 1.55" }, Records(editor));
            }
        }

        [Fact]
        public void AddProductsFillsOnlyAnEmptyOrder()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                // Add dishes fills the empty order with the dishes: those in the menu at their
                // prices, the others as excluded rows. Add all products on the now filled order
                // only shows the message and leaves the rows unchanged.
                Click(Open(mainForm), "buttonNew");
                var editor = Editor();
                Choose(editor, "menuItemAddDishes");
                var dishes = new[] { "Beef stroganoff 12.90", "Chicken curry 11.50", "Margherita (Small) 8.50", "Margherita (Large) 12.00",
                    "Lasagne excluded", "Pepperoni pizza (Small) excluded", "Pepperoni pizza (Large) excluded" };
                Assert.Equal(dishes, Records(editor));
                Choose(editor, "menuItemAddAllProducts", DialogResult.OK);
                Assert.Equal(Resources.MenuChangesDocumentEditorDocumentMustBeEmpty, XtraMessageBox.LastText);
                Assert.Equal(dishes, Records(editor));
            }
        }

        [Fact]
        public void GoodsMovementListsTheRowsProductMovementsOfTheOpenPeriodWithTheBalance()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                // Goods movement from row 0's context menu opens a tab of Cola's movements. The
                // balances run 24, plus 48 to 72, minus 30 sold to 42, plus 24 to 66.
                RightClick(OrderFour(mainForm), 0, "Goods movement");
                var rows = Ui.Find<DataGridView>(CurrentTab(), "grid").Rows.Cast<DataGridViewRow>();
                Assert.Equal(new[] { "Opening balance 24", "Incoming invoice 101 72", "Sales of 30.11 42", "Incoming invoice 117 66" },
                    rows.Select(row => row.Cells["Document"].Value + " " + row.Cells["Balance"].Value));
            }
        }

        [Fact]
        public void CopiedRowsArePastedIntoAnotherOrderSkippingThoseItHas()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                // Rows 0 and 1, Lasagne and Lemonade, are selected and copied from the first
                // order.
                var view = Items(NewOrder(mainForm));
                view.ClearSelection();
                view.SelectRow(0);
                view.SelectRow(1);
                RightClick(Editor(), 1, "Copy");
                Click(Open(mainForm), "buttonNew");
                var editor = Editor();
                // The second order already has Lemonade, so pasting skips it, names it in the
                // message and adds only Lasagne, carrying over its price before of 11.00.
                Edit(editor, 0, "Product", "Lemonade");
                RightClick(editor, 0, "Paste", DialogResult.OK);
                Assert.EndsWith("Lemonade", XtraMessageBox.LastText);
                Assert.Equal(new[] { "Lemonade excluded", "Lasagne 11.00" }, Records(editor));
                Assert.Equal(11.00m, editor.Records.Single(r => r.Product?.NameLocal == "Lasagne").PriceBefore);
            }
        }

        [Fact]
        public void SearchGoesToTheNextAndThePreviousRowOfTheText()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = NewOrder(mainForm);
                var search = Ui.Find<Control>(editor, "brarovoSearchToolbar");
                Ui.Find<TextEdit>(search, "textEditSearch").Text = "PIZZA";
                // Once PIZZA is typed, focus is on row 2, the first Pepperoni pizza row. Next
                // moves to row 3, a second Next stays on row 3, the last match, and Prev returns
                // to row 2.
                var focused = new List<int> { Items(editor).FocusedRowHandle };
                foreach (var button in new[] { "buttonNext", "buttonNext", "buttonPrev" })
                {
                    Ui.Find<SimpleButton>(search, button).PerformClick();
                    focused.Add(Items(editor).FocusedRowHandle);
                }
                Assert.Equal(new[] { 2, 3, 3, 2 }, focused);
            }
        }

        [Fact]
        public void TheMenuOrderPrintsWhatTheOrderChangesInEachDepartmentOrSaysThereIsNoChange()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = OrderFour(mainForm);
                // Adds Lasagne to order 4 as an included row, so the order both adds a product and
                // changes Cola's price.
                Edit(editor, 1, "Product", "Lasagne");
                Edit(editor, 1, "Included", true);
                // No answers the question the command asks first. The properties dialog then takes
                // the signer's position and name, which are printed in the report's header.
                Ui.WithDialog<OrderPropertiesForm>(() => Choose(editor, "toolStripMenuOrder", DialogResult.No), dialog =>
                {
                    Ui.Find<TextEdit>(dialog, "textEditPosition").Text = "Manager";
                    Ui.Find<TextEdit>(dialog, "textEditFIO").Text = "Anna Smith";
                    Ui.Find<SimpleButton>(dialog, "sbOk").PerformClick();
                });
                var printed = File.ReadAllText(NewestReport());
                Assert.Contains("<b>Position:</b> Manager</p><p><b>Fio:</b> Anna Smith</p><p><b>Number:</b> 4</p>", printed);
                Assert.Contains("<td>Products added to the menu</td><td>Central Bistro</td><td></td><td>Lasagne</td><td>11.00</td>", printed);
                Assert.Contains("<td>New prices</td><td>Central Bistro</td><td></td><td>Cola 0.33</td><td>1.99</td>", printed);

                // An order whose only row is excluded changes nothing, so the command shows the
                // no-changes message.
                Click(Open(mainForm), "buttonNew");
                Edit(Editor(), 0, "Product", "Lemonade");
                Choose(Editor(), "toolStripMenuOrder", DialogResult.OK);
                Assert.Equal(Resources.MenuChangesDocumentEditorNoChangesInMenu, XtraMessageBox.LastText);
            }
        }

        [Fact]
        public void PriceTagsArePrintedForTheSelectedRowsOnly()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var view = Items(NewOrder(mainForm));
                view.ClearSelection();
                // With no rows selected, the command only shows a message asking for a selection.
                Choose(Editor(), "PrintPriceTagsToolStripMenuItem", DialogResult.OK);
                Assert.Equal(Resources.MenuChangesDocumentEditorSelectElements, XtraMessageBox.LastText);
                view.SelectRow(0);
                view.SelectRow(1);
                var tags = new List<DishRecord>();
                Ui.WithDialog<PriceTagsForm>(() => Choose(Editor(), "PrintPriceTagsToolStripMenuItem"),
                    form => tags.AddRange(Ui.Find<BrarovoGrid>(form, "grid").GetRows<DishRecord>(false)));
                Assert.Equal(new[] { "Lasagne", "Lemonade" }, tags.Select(tag => tag.ProductName));
                Assert.Equal(new decimal?[] { 11m, 2.8m }, tags.Select(tag => tag.Price));
            }
        }

        [Fact]
        public void ThePriceListAndTheConsolidatedPriceListAreOfTheOrdersDateAndCategory()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = NewOrder(mainForm);
                var tabs = Ui.Find<XtraTabControl>(editor, "tcCategories");
                // With the Students tab chosen, the price list carries that category and the
                // order's date, which is tomorrow for a new order. The consolidated price list
                // opens on the same date.
                tabs.SelectedTabPage = tabs.TabPages.Cast<XtraTabPage>().Single(page => page.Text == "Category: Students");
                Choose(editor, "toolStripMenuPrise");
                var printed = File.ReadAllText(NewestReport());
                Assert.Contains("<b>Date:</b> " + Tomorrow + "</p><p><b>PriceCategoryInfo:</b> Students</p>", printed);
                Assert.Contains("<td>  Beef stroganoff</td><td>10.90</td>", printed);
                Choose(editor, "toolStripMenuConsolidatedPriceList");
                Assert.Equal(Tomorrow, Ui.Find<BrarovoDateEdit>((ConsolidatedPriceListControl)CurrentTab(), "dateEditDate").DateTime.ToShortDateString());
            }
        }

        [Fact]
        public void AnotherModuleOpensANewOrderOfProductsWhoseDishesOfferTheirModifiers()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                mainForm.Show();
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                // Yes answers the question about the dishes' modifiers. Margherita comes in its
                // two sizes, Lasagne is out of the menu, and the Basil modifier is added at 0.00.
                new MenuCommon().OpenNewMenuChangeDocument(new List<Product> { Product("Margherita"), Product("Lasagne") });
                XtraMessageBox.TestAnswer = null;
                Assert.Contains("Basil", XtraMessageBox.LastText);
                Assert.Equal(new[] { "Margherita (Small) 8.50", "Margherita (Large) 12.00", "Lasagne excluded", "Basil 0.00" }, Records(Editor()));
            }
        }

        [Fact]
        public void AnOrderOpenedFromAnInvoiceIsFilledByTheInvoicesPrices()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                mainForm.Show();
                // Each product comes with its invoice price. The rows first show the sale prices,
                // and the delivery-data command, which here opens the invoice dialog, replaces
                // them with the invoice's 1.05 and 1.60.
                new MenuCommon().OpenNewMenuChangeDocument(new Dictionary<Product, decimal> { { Product("Cola 0.33"), 1.05m }, { Product("Orange juice"), 1.60m } });
                var editor = Editor();
                Assert.Equal(new[] { "Cola 0.33 2.50", "Orange juice 3.20" }, Records(editor));
                Ui.WithDialog<FillByInvoiceData>(() => Choose(editor, "toolStripMenuFillByDeliveryData"),
                    dialog => Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick());
                Assert.Equal(new[] { "Cola 0.33 1.05", "Orange juice 1.60" }, Records(editor));
            }
        }
    }
}
