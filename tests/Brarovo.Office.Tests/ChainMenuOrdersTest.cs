/*
 * Runs the Chain edition on the shared data file and drives the menu orders screen through its
 * real controls: a new order is made, or a stored one opened, then the department tree, the item
 * grid's context menu, dialogs and buttons are used as a user would. The helpers all read the tree
 * through Tree, so what they see depends on which item row is focused when they are called. Each
 * test then checks one of: the tree's display texts, the documents stored in EntityManager, the
 * order list, the menu report, or the departments recorded by the corporation service client.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.ReportUtils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using static Brarovo.Office.Tests.MenuOrdersScreen;

namespace Brarovo.Office.Tests
{
    /// <summary>
    /// The menu orders of the Chain edition: the department tree of the focused product, the departments chosen from the
    /// context menu, the save per department, the emergency upload and the menu rights by department, on data.json (two
    /// legal entities with their departments; the user may not edit the menu of Station Bar).
    /// </summary>
    public class ChainMenuOrdersTest
    {
        /// <summary>
        /// Sets the period before pressing New, from a fixed start to a year after today. It then
        /// types one product per grid row, in argument order, and finally focuses row 0, so the
        /// tree starts on the first product.
        /// </summary>
        private static MenuChangesDocumentEditor NewOrder(Form mainForm, params string[] products)
        {
            var manager = Open(mainForm);
            ShowPeriod(manager, new DateTime(2026, 10, 1), DateTime.Today.AddYears(1));
            Click(manager, "buttonNew");
            var editor = Editor();
            for (var row = 0; row < products.Length; row++)
            {
                Edit(editor, row, "Product", products[row]);
            }
            Items(editor).FocusedRowHandle = 0;
            return editor;
        }

        private static TreeList Tree(MenuChangesDocumentEditor editor)
        {
            // Every helper below goes through this tree, so they read whatever the tree holds for
            // the currently focused item row.
            return Ui.Find<DepartmentPriceTree>(editor, "departmentPriceTree").TreeList;
        }

        private static TreeListNode Node(MenuChangesDocumentEditor editor, string name)
        {
            var tree = Tree(editor);
            // Legal entity rows and department rows are matched alike by the record's Name. Single
            // throws if the name is missing or appears twice, so names must be unique across the
            // whole tree.
            return tree.GetNodeList().Single(node => ((DepartmentPriceRecord)tree.GetDataRecordByNode(node)).Name == name);
        }

        /// <summary>Types or ticks a cell of a department's (or a group's) row of the tree, as the user does.</summary>
        private static void EditTree(MenuChangesDocumentEditor editor, string name, string field, object value)
        {
            var tree = Tree(editor);
            tree.FocusedNode = Node(editor, name);
            tree.EditCell(Node(editor, name), tree.Columns[field], value);
        }

        /// <summary>Each department of the focused product with the text of its cell in the column of the field.</summary>
        private static string[] Departments(MenuChangesDocumentEditor editor, string field = "PriceStr")
        {
            // Only leaves count as departments; legal entity nodes have children and are skipped.
            // Each text is the name, a space and the field's display text, e.g. "Park Cafe Remove
            // from sale".
            return Tree(editor).GetNodeList().Where(node => node.Nodes.Count == 0)
                .Select(node => node.GetDisplayText("Name") + " " + node.GetDisplayText(field)).ToArray();
        }

        /// <summary>Presses a mouse button on the tree's cell of a department's row; returns the context menu of a right click.</summary>
        private static DXPopupMenu MouseDown(MouseButtons button, MenuChangesDocumentEditor editor, string name, string field)
        {
            var tree = Tree(editor);
            var grid = Ui.Find<DataGridView>(tree, "grid");
            // The column is found by its Tag being the tree column of the field, and the row index
            // is the node's position in GetNodeList. This relies on the grid rows following the
            // node list order. Single throws if no column, or more than one, carries that Tag.
            var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == tree.Columns[field]).Index,
                tree.GetNodeList().IndexOf(Node(editor, name)), false);
            DXPopupMenu menu = null;
            // Catches the menu the tree raises. It stays null when no menu is shown, as after a
            // left click.
            PopupMenuShowingEventHandler showing = (s, e) => menu = e.Menu;
            tree.PopupMenuShowing += showing;
            // OnMouseDown is protected on Control, so it is reached by reflection. The point is 4
            // pixels inside the cell's top-left corner, so the hit falls in the cell and not on
            // its border.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new MouseEventArgs(button, 1, cell.X + 4, cell.Y + 4, 0) });
            // Unsubscribed straight away, so a later mouse press cannot overwrite the returned
            // menu.
            tree.PopupMenuShowing -= showing;
            return menu;
        }

        /// <summary>Chooses an item of the grid's context menu on a row and ticks these departments in its dialog.</summary>
        private static void ForDepartments(MenuChangesDocumentEditor editor, int row, string item, params string[] departments)
        {
            // The row is right-clicked first, so the chosen menu item applies to that row.
            Ui.RightClick(Ui.Find<BrarovoGrid>(editor, "gridItems").InnerGrid, row);
            Ui.WithDialog<CheckedCorporationDialog>(() => Ui.Find<ToolStripMenuItem>(editor, item).PerformClick(), dialog =>
            {
                var list = Ui.Find<CheckedListBox>(dialog, "listEntities");
                for (var i = 0; i < list.Items.Count; i++)
                {
                    // Every entry is set, not just the named ones, so departments not passed end
                    // up unchecked whatever the dialog preselected.
                    list.SetItemChecked(i, departments.Contains(list.Items[i].ToString()));
                }
                dialog.AcceptButton.PerformClick();
            });
        }

        private static void ShowCategory(MenuChangesDocumentEditor editor, string caption)
        {
            var tabs = Ui.Find<XtraTabControl>(editor, "tcCategories");
            tabs.SelectedTabPage = tabs.TabPages.Cast<XtraTabPage>().Single(page => page.Text == caption);
            // Lets the pending tab change be handled before the caller reads or edits the tree.
            Application.DoEvents();
        }

        private static TreeMenuChangeDocument Stored(string number)
        {
            // Throws unless exactly one stored order has this number.
            return EntityManager.INSTANCE.GetAll<TreeMenuChangeDocument>().Single(order => order.DocumentNumber == number);
        }

        /// <summary>The stored order's items: product, price (or excluded) and departments.</summary>
        private static string[] StoredItems(string number)
        {
            // The price uses decimal.ToString, so it keeps the stored scale (see "2.3" against
            // "1.99" in the last test). Department names are sorted and joined by a bare comma, so
            // the strings compare the same however the items were stored.
            return Stored(number).Items.Select(item => item.Product.NameLocal + " " + (item.Including ? item.NewPrice.ToString() : "excluded") + " " +
                string.Join(",", item.Departments.Select(department => department.NameLocal).OrderBy(name => name))).ToArray();
        }

        [Fact]
        public void ThePriceOfAGroupGoesToItsIncludedDepartmentsAndIsSavedPerDepartment()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var editor = NewOrder(mainForm, "Lasagne", "Lemonade");
                // Nodes come in tree order: each legal entity followed by its departments.
                Assert.Equal(new[] { "Brarovo Restaurants", "Brarovo Catering Ltd", "Central Bistro", "Harbour Grill", "Park Cafe", "Brarovo Coast Ltd", "Seaside Kiosk" },
                    Tree(editor).GetNodeList().Select(node => node.GetDisplayText("Name")));
                // Ticking the entity includes its departments; Park Cafe is then unticked on its
                // own before the entity's price is typed.
                EditTree(editor, "Brarovo Catering Ltd", "Included", true);
                EditTree(editor, "Park Cafe", "Included", false);
                EditTree(editor, "Brarovo Catering Ltd", "PriceStr", "12.50");
                // The entity price reaches only its included departments. Park Cafe, which was
                // excluded, and Seaside Kiosk, under the other entity and never included, both
                // show Remove from sale.
                var expected = new[] { "Central Bistro 12.50", "Harbour Grill 12.50", "Park Cafe Remove from sale", "Seaside Kiosk Remove from sale" };
                Assert.Equal(expected, Departments(editor));

                // Focusing row 1 switches the tree to Lemonade, whose departments start untouched.
                Items(editor).FocusedRowHandle = 1;
                EditTree(editor, "Brarovo Coast Ltd", "Included", true);
                EditTree(editor, "Seaside Kiosk", "PriceStr", "12.50");
                Click(editor, "buttonSave");
                // Lasagne is saved as two items: one priced item for the two departments sharing
                // 12.50, and one excluded item for Park Cafe. Seaside Kiosk gets no Lasagne item
                // at all, since it was never included there.
                Assert.Equal(new[] { "Lasagne 12.50 Central Bistro,Harbour Grill", "Lasagne excluded Park Cafe", "Lemonade 12.50 Seaside Kiosk" },
                    StoredItems("7").OrderBy(item => item));
                var manager = (MenuChangesDocumentManager)TabManager.INSTANCE.GetControlById(MenuChangesDocumentTab.Id);
                // The list row joins the departments of all the order's items, sorted, with a
                // comma and space.
                Assert.Equal("Central Bistro, Harbour Grill, Park Cafe, Seaside Kiosk", Ui.Find<BrarovoGrid>(manager, "grid")
                    .GetRows<MenuChangeDocumentListRecord>(false).Single(order => order.Number == "7").DepartmentsString);

                Click(manager, "buttonOpen", "7");
                Items(Editor()).FocusedRowHandle = 0;
                // Reopening shows the same texts, so the per-department items are rebuilt into the
                // same tree.
                Assert.Equal(expected, Departments(Editor()));
            }
        }

        [Fact]
        public void ACategoryPriceAndThePriceSetForSelectedDepartmentsGoToThoseDepartmentsOnly()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var editor = NewOrder(mainForm, "Lasagne");
                EditTree(editor, "Brarovo Restaurants", "Included", true);
                // The Students category is shown before the category cells are touched. A left
                // click on the inclusion cell shows no menu but turns Central Bistro from
                // inherited to "Yes".
                ShowCategory(editor, "Category: Students");
                MouseDown(MouseButtons.Left, editor, "Central Bistro", "IncludedInCategoryStr");
                EditTree(editor, "Central Bistro", "CategoryPriceStr", "9.80");
                // The category price goes to Central Bistro only; every other department keeps
                // showing 11.00 and stays inherited.
                Assert.Equal(new[] { "Central Bistro 9.80", "Harbour Grill 11.00", "Park Cafe 11.00", "Seaside Kiosk 11.00" }, Departments(editor, "CategoryPriceStr"));
                Assert.Equal(new[] { "Central Bistro Yes", "Harbour Grill Inherited (Yes)", "Park Cafe Inherited (Yes)", "Seaside Kiosk Inherited (Yes)" },
                    Departments(editor, "IncludedInCategoryStr"));

                ShowCategory(editor, "Base price list");
                // Harbour Grill is focused and Seaside Kiosk is added to the selection. The right
                // click on Seaside Kiosk then opens the menu for a selection of two departments.
                Tree(editor).FocusedNode = Node(editor, "Harbour Grill");
                Tree(editor).Selection.Add(Node(editor, "Seaside Kiosk"));
                var menu = MouseDown(MouseButtons.Right, editor, "Seaside Kiosk", "PriceStr");
                // The item is matched by its resource caption, so the test follows that text
                // whatever its language.
                Ui.WithDialog<InputBoxDialog>(() => menu.Items.Single(item => item.Caption == UI.Properties.Resources.SetPriceForDepartmentsMenuItemCaption).Click(null, EventArgs.Empty), dialog =>
                {
                    Ui.Find<TextBox>(dialog, "textValue").Text = "13.20";
                    dialog.AcceptButton.PerformClick();
                });
                // Only the two selected departments get 13.20. Central Bistro's base price stays
                // 11.00, apart from its category price of 9.80.
                Assert.Equal(new[] { "Central Bistro 11.00", "Harbour Grill 13.20", "Park Cafe 11.00", "Seaside Kiosk 13.20" }, Departments(editor));
            }
        }

        [Fact]
        public void DepartmentsChosenFromTheContextMenuAreIncludedExcludedOrInheritTheBasePrice()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var editor = NewOrder(mainForm, "Lasagne", "Lemonade");
                // Row 1 is Lemonade. The assertions read the tree after the right click on that
                // row, and only the two ticked departments show a price.
                ForDepartments(editor, 1, "toolStripItemIncludeForDepartments", "Park Cafe", "Seaside Kiosk");
                Assert.Equal(new[] { "Central Bistro Remove from sale", "Harbour Grill Remove from sale", "Park Cafe 2.80", "Seaside Kiosk 2.80" }, Departments(editor));
                ForDepartments(editor, 1, "toolStripItemExcludeForDepartments", "Park Cafe");
                // Index 2 is Park Cafe in leaf order (Central Bistro, Harbour Grill, Park Cafe,
                // Seaside Kiosk).
                Assert.Equal("Park Cafe Remove from sale", Departments(editor)[2]);

                ShowCategory(editor, "Category: Students");
                // With a category tab shown, the same menu items act on the category's inclusion
                // column rather than the base price. Exclude gives "No", and set inherit brings
                // back "Inherited (Yes)".
                ForDepartments(editor, 1, "toolStripItemExcludeForDepartments", "Seaside Kiosk");
                Assert.Equal("Seaside Kiosk No", Departments(editor, "IncludedInCategoryStr")[3]);
                ForDepartments(editor, 1, "toolStripItemSetInheritForDepartments", "Seaside Kiosk");
                Assert.Equal("Seaside Kiosk Inherited (Yes)", Departments(editor, "IncludedInCategoryStr")[3]);
            }
        }

        [Fact]
        public void AProcessedChainOrderSetsThePricesOfEachDepartmentInTheMenuReport()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var editor = NewOrder(mainForm, "Lasagne");
                // Prices are typed straight on department rows without ticking Included, and still
                // reach the stored order.
                EditTree(editor, "Central Bistro", "PriceStr", "12.50");
                EditTree(editor, "Seaside Kiosk", "PriceStr", "13.20");
                Click(editor, "buttonSave");
                Click((MenuChangesDocumentManager)TabManager.INSTANCE.GetControlById(MenuChangesDocumentTab.Id), "buttonProcess", "7");

                TabManager.INSTANCE.AddOrSelectPage(new MenuReportTab());
                var report = (MenuReportControl)TabManager.INSTANCE.GetControlById(MenuReportTab.Id);
                // The report is read for the day after today.
                report.Date = DateTime.Today.AddDays(1);
                var departments = Ui.Find<ComboBoxEdit>(report, "comboDepartment");
                // Select is lazy: each department is chosen and the button pressed only when
                // Assert.Equal enumerates the sequence. Enumerating it twice would run the clicks
                // again.
                var prices = new[] { "Central Bistro", "Harbour Grill", "Seaside Kiosk" }.Select(name =>
                {
                    departments.SelectedItem = departments.Properties.Items.Cast<Department>().Single(d => d.NameLocal == name);
                    Ui.Find<SimpleButton>(report, "activeButton").PerformClick();
                    // SingleOrDefault returns null when the department's menu has no Lasagne row,
                    // and ?. turns that into a null price. This is how Harbour Grill, which got no
                    // price, yields null.
                    return Ui.Find<BrarovoGrid>(report, "brarovoGrid").GetRows<MenuReportRecord>(false).SingleOrDefault(r => r.Name == "Lasagne")?.Price;
                });
                Assert.Equal(new decimal?[] { 12.50m, null, 13.20m }, prices);
            }
        }

        [Fact]
        public void EmergencyUploadAsksThenRecordsTheDepartmentsAndIsOffWithUnsavedChanges()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var manager = Open(mainForm);
                ShowPeriod(manager, new DateTime(2026, 10, 1), DateTime.Today.AddYears(1));
                Click(manager, "buttonOpen", "4");
                var upload = Ui.Find<ToolStripMenuItem>(Editor(), "toolStripMenuExtraUnload");
                // No makes the upload ask with the resource text and record nothing. Yes then
                // records the departments. The preset answer is cleared afterwards for the rest of
                // the test.
                XtraMessageBox.TestAnswer = DialogResult.No;
                upload.PerformClick();
                Assert.Equal(UI.Properties.Resources.MenuChangesDocumentEditorMakeEmergencyUnloading, XtraMessageBox.LastText);
                Assert.Empty(ServiceClientFactory.CorporationService.DepartmentsToUnloadNow);
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                upload.PerformClick();
                XtraMessageBox.TestAnswer = null;
                // The four departments of order 4 are recorded. Station Bar, which order 4 also
                // holds (see the last test), is not among them.
                Assert.Equal(new[] { "Central Bistro", "Harbour Grill", "Park Cafe", "Seaside Kiosk" },
                    ServiceClientFactory.CorporationService.DepartmentsToUnloadNow.Select(d => d.NameLocal).OrderBy(name => name));

                // An unsaved edit turns the same menu item off.
                EditTree(Editor(), "Park Cafe", "PriceStr", "2.10");
                Assert.False(upload.Enabled);
            }
        }

        [Fact]
        public void ADepartmentTheUserMayNotEditIsLeftOutOfTheTreeAndKeepsItsPricesOnSave()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var station = EntityManager.INSTANCE.GetAll<Department>().Single(d => d.NameLocal == "Station Bar");
                // The data gives the user no menu rights for Station Bar but does give them for
                // Seaside Kiosk. The test checks both before opening the order.
                Assert.False(BaseMenuChangesDocumentController.IsAllowEditMenuFor(station));
                Assert.True(BaseMenuChangesDocumentController.IsAllowEditMenuFor(EntityManager.INSTANCE.GetAll<Department>().Single(d => d.NameLocal == "Seaside Kiosk")));

                var manager = Open(mainForm);
                ShowPeriod(manager, new DateTime(2026, 10, 1), DateTime.Today.AddYears(1));
                Click(manager, "buttonOpen", "4");
                var editor = Editor();
                Assert.DoesNotContain(Departments(editor), text => text.StartsWith("Station Bar"));
                EditTree(editor, "Central Bistro", "PriceStr", "2.05");
                // With this data, saving brings up the cooking place dialog. The first combo is
                // set to index 1, which gives Cola 0.33 the Kitchen cooking place.
                Ui.WithDialog<SelectCookingPlace>(() => Click(editor, "buttonSave"), dialog =>
                {
                    Ui.Find<ComboBoxEdit>(dialog, "comboBoxCookingPlace0").SelectedIndex = 1;
                    dialog.AcceptButton.PerformClick();
                });
                Assert.Equal("Kitchen", Ui.Product("Cola 0.33").CookingPlaceType.NameLocal);
                // Station Bar keeps its item at 2.3 although it was never in the tree. The edited
                // Central Bistro is split off at 2.05, and the other two stay together at 1.99.
                Assert.Equal(new[] { "Cola 0.33 1.99 Harbour Grill,Park Cafe", "Cola 0.33 2.05 Central Bistro", "Cola 0.33 2.3 Station Bar" }, StoredItems("4").OrderBy(item => item));
            }
        }
    }
}
