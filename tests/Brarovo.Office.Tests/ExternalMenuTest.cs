/*
 * Exercises the external menu editor end to end. Each test starts the program on the test data
 * file and opens the tab through the ExternalMenuScreen helpers. It then acts through buttons,
 * dialogs and the controller, and checks the tree nodes, the controller's model items or the
 * stored ExternalHierarchy. Message boxes are answered by setting XtraMessageBox.TestAnswer before
 * the action that raises them and clearing it afterwards, and the text they showed is read back
 * from XtraMessageBox.LastText. The data file holds eight items: the groups Main courses, Pizza
 * and Drinks with their dishes. Deletions and saves are therefore checked against counts of eight,
 * seven and five.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.NomenclatureManagement;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using Xunit;
using static Brarovo.Office.Tests.ExternalMenuScreen;

namespace Brarovo.Office.Tests
{
    /// <summary>The external (online) menu of data.json through the "External menu" tab, its item editor and its group dialogs.</summary>
    public class ExternalMenuTest
    {
        /// <summary>
        /// Opens the tab through the main menu instead of the Open helper, so the menu item's
        /// availability and its click handler are covered too.
        /// </summary>
        [Fact]
        public void TheTabShowsTheDataFilesHierarchy()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                // The External menu entry sits in the first main-menu item; its drop-down is shown
                // while Available is read and hidden again before the click.
                var menu = (ToolStripMenuItem)mainForm.MainMenuStrip.Items[0];
                menu.ShowDropDown();
                var item = menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "External menu");
                Assert.True(item.Available);
                menu.HideDropDown();
                item.PerformClick();
                var editor = (ExternalHierarchyEditor)TabManager.INSTANCE.GetControlById("externalHierarchyTab");
                // Top-level nodes follow the stored order of the groups, and Chicken curry's
                // ProductName column shows its linked product's name. Save starts disabled because
                // nothing has changed yet.
                Assert.Equal(new[] { "Main courses", "Pizza", "Drinks" },
                    Tree(editor).Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.GetDisplayText("FullName")));
                Assert.Equal(new[] { "Beef Stroganoff", "Chicken curry" }, Children(editor, "Main courses"));
                Assert.Equal("Chicken curry", Node(Tree(editor), "Chicken curry").GetDisplayText("ProductName"));
                Assert.False(Ui.Find<SimpleButton>(editor, "btnSave").Enabled);
            }
        }

        [Fact]
        public void WithoutAHierarchyOnTheServerTheMenuItemIsHidden()
        {
            // Removes the ExternalHierarchy entity from a copy of the data written to the
            // temporary folder, so the program starts with no hierarchy while the shared data file
            // stays as it is.
            var data = JObject.Parse(File.ReadAllText(TestData.DataFile));
            ((JObject)data["entities"]).Remove("ExternalHierarchy");
            var file = Path.Combine(Path.GetTempPath(), "data-without-external-menu.json");
            File.WriteAllText(file, data.ToString());
            using (var mainForm = Program.Start(file))
            {
                var menu = (ToolStripMenuItem)mainForm.MainMenuStrip.Items[0];
                menu.ShowDropDown();
                Assert.False(menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "External menu").Available);
                menu.HideDropDown();
            }
        }

        [Fact]
        public void AGroupIsAddedUnderTheSelectedGroup()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                // The selected node is a dish, yet the new group is expected in Main courses, the
                // group that holds the dish.
                Select(editor, "Chicken curry");
                // The first Ok click with an empty name raises a message box that this answer
                // closes; the dialog stays open so the name can be entered.
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Ui.WithDialog<ExternalHierarchyCreateGroupForm>(() => Click(editor, "btnAddGroup"), dialog =>
                {
                    Click(dialog, "btnOk");
                    Assert.Equal("Enter the group name.", XtraMessageBox.LastText);
                    Ui.Find<TextEdit>(dialog, "textName").Text = "Soups";
                    Click(dialog, "btnOk");
                });
                XtraMessageBox.TestAnswer = null;
                // The new group is placed first among the group's children, and the orders are
                // renumbered: Soups 0, Beef Stroganoff 1, Chicken curry 2.
                Assert.Equal(new[] { "Soups", "Beef Stroganoff", "Chicken curry" }, Children(editor, "Main courses"));
                Assert.Equal(new[] { 0, 1, 2 }, new[] { "Soups", "Beef Stroganoff", "Chicken curry" }.Select(n => Item(editor, n).Order));
                Assert.True(Ui.Find<SimpleButton>(editor, "btnSave").Enabled);
            }
        }

        [Fact]
        public void CheckedProductsAndAGroupOfTheNomenclatureAreAddedOnce()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                // Checks two products and the Pizza group in the nomenclature panel; the selected
                // dish Orange juice makes its group, Drinks, the target.
                Check(editor, "Olives", "Parmesan", "Pizza");
                Select(editor, "Orange juice");
                Click(editor, "btnAddSelectedProducts");
                // The added group comes before the group's dishes, and the added products follow
                // the existing dishes.
                Assert.Equal(new[] { "Pizza", "Cola 0.33", "Orange juice", "Olives", "Parmesan" }, Children(editor, "Drinks"));
                var pizza = Node(Tree(editor), "Drinks").Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First();
                // The Pizza group arrives with the non-deleted products of that nomenclature
                // group. Both lists are sorted because only membership is checked, not order.
                Assert.Equal(EntityManager.INSTANCE.GetAllNotDeleted<Product>().Where(p => p.Parent?.NameLocal == "Pizza").Select(p => p.NameLocal).OrderBy(n => n),
                    pizza.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.GetDisplayText("FullName")).OrderBy(n => n));

                // Olives is already in Drinks, so the second add shows the warning and adds
                // nothing, leaving exactly one Olives item.
                Check(editor, "Olives");
                Select(editor, "Drinks");
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Click(editor, "btnAddSelectedProducts");
                XtraMessageBox.TestAnswer = null;
                Assert.Equal("Some of the selected items are already in the group \"Drinks\" and were not added.", XtraMessageBox.LastText);
                Assert.Single(Controller(editor).Model.TreeItems, i => i.FullName == "Olives");
            }
        }

        [Fact]
        public void AGroupMovesIntoAnotherButNotIntoItsOwnChild()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                // Pizza moves into Drinks and becomes its first child, ahead of the dishes.
                Select(editor, "Pizza");
                MoveTo(editor, "Drinks");
                Assert.Equal(new[] { "Pizza", "Cola 0.33", "Orange juice" }, Children(editor, "Drinks"));

                // Drinks now contains Pizza, so moving Drinks into Pizza is refused and Drinks
                // keeps a null ParentId at the top level.
                Select(editor, "Drinks");
                XtraMessageBox.TestAnswer = DialogResult.OK;
                MoveTo(editor, "Pizza");
                XtraMessageBox.TestAnswer = null;
                Assert.Equal("A group cannot be moved into itself or into one of its subgroups.", XtraMessageBox.LastText);
                Assert.Null(Item(editor, "Drinks").ParentId);

                Select(editor, "Cola 0.33");
                // Top level is the chooser's root entry, and moving there clears ParentId. The
                // three top-level items then hold orders 0, 1 and 2 in some arrangement, so the
                // orders are sorted before comparing.
                MoveTo(editor, "Top level");
                Assert.Null(Item(editor, "Cola 0.33").ParentId);
                Assert.Equal(new[] { 0, 1, 2 }, new[] { "Main courses", "Drinks", "Cola 0.33" }.Select(n => Item(editor, n).Order).OrderBy(o => o));
            }
        }

        /// <summary>
        /// Opens the group chooser with Move, focuses the node whose Name column equals the group,
        /// and confirms. Any message box raised on Ok relies on the TestAnswer the caller set.
        /// </summary>
        private static void MoveTo(ExternalHierarchyEditor editor, string group)
        {
            Ui.WithDialog<ChooseExternalHierarchyGroupForm>(() => Click(editor, "btnMove"), dialog =>
            {
                var chooser = Ui.Find<Control>(dialog, "groupsChooser");
                Ui.Find<DevExpress.XtraTreeList.TreeList>(chooser, "treeList").FocusedNode = Node(Ui.Find<DevExpress.XtraTreeList.TreeList>(chooser, "treeList"), group, "Name");
                Click(dialog, "btnOk");
            });
        }

        [Fact]
        public void AnItemMovesUpAndDownAmongTheItemsOfItsKind()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                // Drinks starts third at the top level; Order up swaps it with Pizza.
                Select(editor, "Drinks");
                Click(editor, "btnOrderUp");
                Assert.Equal(new[] { "Main courses", "Drinks", "Pizza" },
                    Tree(editor).Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.GetDisplayText("FullName")));
                Select(editor, "Main courses");
                // Main courses, at order 0, moved down swaps with Drinks, giving Main courses 1,
                // Drinks 0 and Pizza 2.
                Click(editor, "btnOrderDown");
                Assert.Equal(new[] { 1, 0, 2 }, new[] { "Main courses", "Drinks", "Pizza" }.Select(n => Item(editor, n).Order));

                // Beef Stroganoff is already first in its group, so Order up leaves the children
                // unchanged.
                Select(editor, "Beef Stroganoff");
                Click(editor, "btnOrderUp");
                Assert.Equal(new[] { "Beef Stroganoff", "Chicken curry" }, Children(editor, "Main courses"));
            }
        }

        [Fact]
        public void ActionsExpandAndCollapseTheWholeTree()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                Ui.Find<BarButtonItem>(editor, "barButtonItemExpand").PerformClick();
                // After Expand, only nodes with children must be expanded; after Collapse, every
                // node must be collapsed.
                Assert.All(Tree(editor).GetNodeList().Where(n => n.HasChildren), n => Assert.True(n.Expanded));
                Ui.Find<BarButtonItem>(editor, "barButtonItemCollapse").PerformClick();
                Assert.All(Tree(editor).GetNodeList(), n => Assert.False(n.Expanded));
            }
        }

        [Fact]
        public void TheSearchFocusesTheNextAndThePreviousNodeHoldingTheText()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                var search = Ui.Find<Control>(editor, "searchControl");
                // IZZA matches Pizza regardless of case. Next goes on to Pizza Margherita, the
                // following Next wraps back to Pizza, and Prev wraps back to Pizza Margherita.
                Ui.Find<TextEdit>(search, "textEditSearch").Text = "IZZA";
                Assert.Equal("Pizza", Tree(editor).FocusedNode.GetDisplayText("FullName"));
                Click(search, "buttonNext");
                Assert.Equal("Pizza Margherita", Tree(editor).FocusedNode.GetDisplayText("FullName"));
                Click(search, "buttonNext");
                Assert.Equal("Pizza", Tree(editor).FocusedNode.GetDisplayText("FullName"));
                Click(search, "buttonPrev");
                Assert.Equal("Pizza Margherita", Tree(editor).FocusedNode.GetDisplayText("FullName"));
            }
        }

        [Fact]
        public void ADishIsRenamedDescribedAndGivenAnImage()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                var image = Path.Combine(Path.GetTempPath(), "external-menu-dish.png");
                // Writes a 4 by 4 PNG to the temporary folder so it can be uploaded as the dish's
                // image.
                new System.Drawing.Bitmap(4, 4).Save(image, System.Drawing.Imaging.ImageFormat.Png);
                // EditNode on the controller opens the item editor for the given model item
                // without going through the tree.
                Ui.WithDialog<ExternalHierarchyItemEditor>(() => Controller(editor).EditNode(Item(editor, "Beef Stroganoff")), dialog =>
                {
                    Assert.Equal("Beef in a creamy mushroom sauce", Ui.Find<TextEdit>(dialog, "textDescription").Text);
                    Assert.NotNull(Ui.Find<PictureBox>(dialog, "pictureImage").Image);
                    // An empty name is rejected on Ok with a message box, answered by the
                    // TestAnswer set just before, and the dialog stays open.
                    Ui.Find<TextEdit>(dialog, "textName").Text = "";
                    XtraMessageBox.TestAnswer = DialogResult.OK;
                    Click(dialog, "btnOk");
                    XtraMessageBox.TestAnswer = null;
                    Assert.Equal("Enter the name.", XtraMessageBox.LastText);
                    Ui.Find<TextEdit>(dialog, "textName").Text = "Beef Stroganoff classic";
                    Ui.Find<TextEdit>(dialog, "textDescription").Text = "With buckwheat";
                    // Uploads the image through the editor's own controller from an open file
                    // stream.
                    Ui.Find<ExternalHierarchyItemEditorController>(dialog, "controller").UploadImage(File.OpenRead(image));
                    Click(dialog, "btnOk");
                });
                var dish = Item(editor, "Beef Stroganoff classic");
                Assert.Equal("With buckwheat", dish.Description);
                // The image the server stores under the dish's new ImageId has the same bytes as
                // the file.
                Assert.Equal(File.ReadAllBytes(image), ServiceClientFactory.ImageService.GetImage(dish.ImageId).CallSync().Data);
                Assert.Equal("Beef Stroganoff classic", Node(Tree(editor), "Beef Stroganoff classic").GetDisplayText("FullName"));
            }
        }

        [Fact]
        public void AGroupWithItemsIsDeletedFromItsEditorAfterTheQuestion()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                Ui.WithDialog<ExternalHierarchyItemEditor>(() => Controller(editor).EditNode(Item(editor, "Main courses")), dialog =>
                {
                    // Cancel on the question about nested items leaves all eight items; OK then
                    // deletes the group.
                    XtraMessageBox.TestAnswer = DialogResult.Cancel;
                    Click(dialog, "btnDelete");
                    Assert.Equal("The group contains nested items. They will be deleted too. Continue?", XtraMessageBox.LastText);
                    Assert.Equal(8, Controller(editor).Model.TreeItems.Count);
                    XtraMessageBox.TestAnswer = DialogResult.OK;
                    Click(dialog, "btnDelete");
                });
                XtraMessageBox.TestAnswer = null;
                // Main courses and its two dishes are gone, leaving five items in the model's
                // order.
                Assert.Equal(new[] { "Pizza", "Drinks", "Pizza Margherita", "Cola 0.33", "Orange juice" },
                    Controller(editor).Model.TreeItems.Select(i => i.FullName));
            }
        }

        [Fact]
        public void SelectedNodesAreDeletedFromTheTreeAfterTheQuestion()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                // Focuses Cola 0.33 and adds the Pizza group to the selection, so a dish and a
                // top-level group are deleted together after one question.
                Select(editor, "Cola 0.33", "Pizza");
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                Click(editor, "btnDelete");
                XtraMessageBox.TestAnswer = null;
                Assert.Equal("Delete the selected item?", XtraMessageBox.LastText);
                Assert.Equal(new[] { "Orange juice" }, Children(editor, "Drinks"));
                // Orders are renumbered after the deletion: Drinks moves from 2 to 1 at the top
                // level, and Orange juice from 1 to 0 in Drinks.
                Assert.Equal(new[] { 0, 1, 0 }, new[] { "Main courses", "Drinks", "Orange juice" }.Select(n => Item(editor, n).Order));
            }
        }

        [Fact]
        public void ASavedHierarchyIsTheTreeOfTheReopenedTab()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                BraratroBizConnectionTest.Register();
                var editor = Open(mainForm);
                Select(editor, "Cola 0.33");
                // Yes answers the delete question and stays set through Save and Close.
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                Click(editor, "btnDelete");
                // Save disables itself once the changes are stored, and Close then removes the
                // tab.
                Click(editor, "btnSave");
                Assert.False(Ui.Find<SimpleButton>(editor, "btnSave").Enabled);
                Click(editor, "btnClose");
                XtraMessageBox.TestAnswer = null;
                Assert.False(TabManager.INSTANCE.ContainsTab("externalHierarchyTab"));

                // The reopened tab reads the saved hierarchy: Drinks holds only Orange juice, and
                // the stored ExternalHierarchy has seven of the eight items.
                editor = Open(mainForm);
                Assert.Equal(new[] { "Orange juice" }, Children(editor, "Drinks"));
                Assert.Equal(7, EntityManager.INSTANCE.GetSingleton<ExternalHierarchy>(false).Hierarchy.Count);
            }
        }

        /// <summary>
        /// Cancel keeps the tab and the eight stored items; No closes without saving; Yes saves,
        /// leaving seven.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.Cancel, true, 8)]
        [InlineData(DialogResult.No, false, 8)]
        [InlineData(DialogResult.Yes, false, 7)]
        public void ClosingTheTabWithChangesAsksToSaveThem(DialogResult answer, bool staysOpen, int savedItems)
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                BraratroBizConnectionTest.Register();
                var editor = Open(mainForm);
                Select(editor, "Cola 0.33");
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                Click(editor, "btnDelete");
                // This answer goes to the save question that closing the tab raises.
                XtraMessageBox.TestAnswer = answer;
                TabManager.INSTANCE.CloseCurrentTab();
                XtraMessageBox.TestAnswer = null;
                Assert.Equal("Save changes before closing?", XtraMessageBox.LastText);
                Assert.Equal(staysOpen, TabManager.INSTANCE.ContainsTab("externalHierarchyTab"));
                Assert.Equal(savedItems, EntityManager.INSTANCE.GetSingleton<ExternalHierarchy>(false).Hierarchy.Count);
            }
        }

        [Fact]
        public void TheTabStaysOpenWhenTheSaveOnClosingFails()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                Select(editor, "Cola 0.33");
                // Yes answers the delete question and, because it is still set, also the save
                // question on closing.
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                Click(editor, "btnDelete");
                // A handler that throws on EntitiesChanged makes the save fail; its message is
                // shown and the tab is kept.
                ServiceClientFactory.EntitiesService.EntitiesChanged += entities => { throw new BrarovoException("The server is not available."); };
                TabManager.INSTANCE.CloseCurrentTab();
                XtraMessageBox.TestAnswer = null;
                Assert.Equal("The server is not available.", XtraMessageBox.LastText);
                Assert.True(TabManager.INSTANCE.ContainsTab("externalHierarchyTab"));
            }
        }

        [Fact]
        public void AForcedUploadSavesTheChangesAndHandsTheHierarchyToBraratroBiz()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                // Registers the connection before the upload, the step whose absence the last
                // upload test checks.
                BraratroBizConnectionTest.Register();
                var editor = Open(mainForm);
                Select(editor, "Cola 0.33");
                XtraMessageBox.TestAnswer = DialogResult.Yes;
                Click(editor, "btnDelete");
                // OK closes the message that confirms the upload.
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Click(editor, "buttonForceUpload");
                XtraMessageBox.TestAnswer = null;
                Assert.Equal("The online menu has been uploaded to BraratroBiz.", XtraMessageBox.LastText);
                // Save is disabled after the upload, so the pending deletion was saved. The cloud
                // received exactly one upload of the seven remaining items, in the order shown.
                Assert.False(Ui.Find<SimpleButton>(editor, "btnSave").Enabled);
                Assert.Equal(1, Cloud().UploadCount);
                Assert.Equal(new[] { "Main courses", "Pizza", "Drinks", "Beef Stroganoff", "Chicken curry", "Pizza Margherita", "Orange juice" },
                    Cloud().UploadedHierarchy.Hierarchy.Select(i => i.Name));
            }
        }

        [Fact]
        public void AForcedUploadBeforeTheRegistrationWithBraratroBizShowsTheServersError()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Click(Open(mainForm), "buttonForceUpload");
                XtraMessageBox.TestAnswer = null;
                // Without registration, the server's error text reaches the message box and no
                // upload is counted.
                Assert.Equal("BraratroBiz knows no such organisation: register the back office first.", XtraMessageBox.LastText);
                Assert.Equal(0, Cloud().UploadCount);
            }
        }

        [Fact]
        public void AProductRenamedInItsCardRenamesItsNodes()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                // Navigating from the selected dish opens its product card. Renaming the product
                // there changes that node's ProductName, leaves other dishes' product names as
                // they were, and enables Save.
                Select(editor, "Chicken curry");
                Ui.WithDialog<ProductEditorForm>(() => Ui.Find<ToolStripMenuItem>(editor, "toolStripMenuItemNavigateToNomenclature").PerformClick(),
                    dialog =>
                    {
                        Ui.Find<TextEdit>(dialog, "textName").Text = "Chicken tikka";
                        Click(dialog, "btnOk");
                    });
                Assert.Equal("Chicken tikka", Node(Tree(editor), "Chicken tikka").GetDisplayText("ProductName"));
                Assert.Equal("Beef stroganoff", Item(editor, "Beef Stroganoff").ProductName);
                Assert.True(Ui.Find<SimpleButton>(editor, "btnSave").Enabled);
            }
        }

        [Fact]
        public void TheTreeIsExportedToExcel()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                XtraMessageBox.TestAnswer = DialogResult.OK;
                // The path of the written file is taken from the message, after its Exported to
                // prefix.
                Click(editor, "excelExportControl");
                XtraMessageBox.TestAnswer = null;
                var lines = File.ReadAllLines(XtraMessageBox.LastText.Substring("Exported to ".Length));
                // Rows give Order, Name, Product and Article, and a group has an empty product and
                // article. The file holds a header plus one line for each of the eight items.
                Assert.Equal(new[] { "Order,Name,Product,Article", "0,Main courses,,", "0,Beef Stroganoff,Beef stroganoff,101" }, lines.Take(3));
                Assert.Equal(9, lines.Length);
            }
        }
    }
}
