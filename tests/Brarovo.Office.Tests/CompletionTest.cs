using System.ComponentModel;
using System.Linq;
using Brarovo.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Xunit;

namespace Brarovo.Office.Tests
{
    public class CompletionTest
    {
        [Fact]
        public void AProductTypedOrChosenInAGridCellBecomesTheRowsProductUnlessRefused()
        {
            using (var mainForm = Program.Start(StartTest.DataFile))
            {
                var model = BrarovoCompletionModels.INSTANCE.CreateMenuChangeProduct();
                model.AddSortOrder(new GoodPreparedDishModiferSortOrder());
                var completion = new RepositoryItemBrarovoCompletion { DataModel = model };
                completion.EditValueChanging += (sender, e) => e.Cancel = ((Product)e.NewValue).Type == ProductType.MODIFIER;
                var column = new BrarovoGridColumn { FieldName = "Product", Visible = true, ColumnEdit = completion };
                var view = new BrarovoGridView();
                view.Columns.Add(column);
                var rows = new BindingList<MenuTemplateItem> { new MenuTemplateItem() };
                mainForm.Controls.Add(new BrarovoGrid { DataSource = rows, MainView = view });
                mainForm.Show();
                var products = completion.GetItems().Cast<Product>().ToList();

                view.EditCell(0, column, " lasagne");
                view.EditCell(0, column, products.Single(p => p.NameLocal == "Extra cheese"));

                Assert.Equal("Lasagne", rows[0].Product.NameLocal);
                Assert.Equal(new[] { ProductType.GOODS, ProductType.DISH, ProductType.MODIFIER }, products.Select(p => p.Type).Distinct().ToArray());
                var dishes = products.Where(p => p.Type == ProductType.DISH).Select(p => p.NameLocal).ToArray();
                Assert.Equal(dishes.OrderBy(name => name).ToArray(), dishes);
            }
        }
    }
}
