using System.ComponentModel;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.MenuClipboard;
using Brarovo.UI.MenuTemplates.Clipboard;
using Xunit;

namespace Brarovo.Office.Tests
{
    public class GridClipboardTest
    {
        private static BrarovoGrid Grid(BindingList<MenuTemplateItem> items)
        {
            var view = new BrarovoGridView();
            view.OptionsSelection.MultiSelect = true;
            view.Columns.Add(new BrarovoGridColumn { FieldName = "Product", Visible = true });
            var grid = new BrarovoGrid { DataSource = items, MainView = view };
            grid.Clipboard.CilpboardDataFormer = new MenuClipboardDataFormer<MenuTemplateClipboardItem, MenuTemplateItem>(item => new MenuTemplateClipboardItem(item));
            grid.Clipboard.ClipboardDataLoader = new MenuClipboardDataLoader<MenuTemplateClipboardItem, MenuTemplateItem>(item => item.CreateMenuTemplateItem());
            return grid;
        }

        private static MenuTemplateItem Item(string name, decimal price)
        {
            return new MenuTemplateItem { Product = EntityManager.INSTANCE.GetAll<Product>().Single(p => p.NameLocal == name), PriceForBaseCategory = price };
        }

        [Fact]
        public void CutRowsArePastedIntoAnotherGridWithoutTheRowsItsHandlerSkips()
        {
            using (Program.Start(StartTest.DataFile))
            {
                var source = new BindingList<MenuTemplateItem> { Item("Lasagne", 10m), Item("Lemonade", 2.5m), Item("Olives", 18m) };
                var target = new BindingList<MenuTemplateItem> { Item("Olives", 17m) };
                var sourceGrid = Grid(source);
                var targetGrid = Grid(target);
                var view = (BrarovoGridView)sourceGrid.MainView;
                view.ClearSelection();
                view.SelectRow(0);
                view.SelectRow(2);
                var pasted = new int[0];
                targetGrid.Clipboard.BeforePasteRecord += info => info.Cancel = target.Any(i => Equals(i.Product, ((MenuTemplateItem)info.Item).Product));
                targetGrid.Clipboard.AfterPasteFromClipBoard += info => pasted = info.DataIndexes.ToArray();

                sourceGrid.Clipboard.CutToClipBoard();
                targetGrid.Clipboard.PasteFromClipBoard();

                Assert.Equal(new[] { "Lemonade" }, source.Select(i => i.Product.NameLocal));
                Assert.Equal(new[] { "Olives", "Lasagne" }, target.Select(i => i.Product.NameLocal));
                Assert.Equal(new object[] { 17m, 10m }, target.Select(i => (object)i.PriceForBaseCategory));
                Assert.Equal(new[] { 1 }, pasted);
            }
        }
    }
}
