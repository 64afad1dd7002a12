using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.MenuTemplates;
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
    }
}
