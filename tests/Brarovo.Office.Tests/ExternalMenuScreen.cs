using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Server;
using Brarovo.UI.Common;
using Brarovo.UI.MenuManagement;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Brarovo.Office.Tests
{
    /// <summary>Drives the "External menu" tab: its tree of groups and dishes, its buttons and its nomenclature panel.</summary>
    internal static class ExternalMenuScreen
    {
        public static ExternalHierarchyEditor Open(Form mainForm)
        {
            mainForm.Show();
            TabManager.INSTANCE.AddOrSelectPage(new ExternalHierarchyTab("External menu"));
            // The tests look this id up again in ContainsTab and GetControlById.
            return (ExternalHierarchyEditor)TabManager.INSTANCE.GetControlById("externalHierarchyTab");
        }

        /// <summary>
        /// The controller is read from the editor's field named "controller".
        /// </summary>
        public static IExternalHierarchyEditorController Controller(ExternalHierarchyEditor editor) =>
            Ui.Find<IExternalHierarchyEditorController>(editor, "controller");

        public static TreeList Tree(ExternalHierarchyEditor editor) => Ui.Find<TreeList>(editor, "treeListExternalHierarchy");

        /// <summary>
        /// First throws when no node shows the name, and takes the first match when several do.
        /// Nomenclature and chooser trees need the field "Name" instead.
        /// </summary>
        public static TreeListNode Node(TreeList tree, string name, string field = "FullName") =>
            tree.GetNodeList().First(n => n.GetDisplayText(field) == name);

        public static ExternalHierarchyTreeItem Item(ExternalHierarchyEditor editor, string name) =>
            Controller(editor).Model.TreeItems.First(i => i.FullName == name);

        /// <summary>Focuses and selects the nodes of the names, as the user's clicks do.</summary>
        public static void Select(ExternalHierarchyEditor editor, params string[] names)
        {
            var tree = Tree(editor);
            // At least one name is required. The first is focused and the rest are added to the
            // selection.
            tree.FocusedNode = Node(tree, names[0]);
            foreach (var name in names.Skip(1))
            {
                tree.Selection.Add(Node(tree, name));
            }
        }

        /// <summary>The names of a group's items in the order the tree shows them.</summary>
        public static string[] Children(ExternalHierarchyEditor editor, string group)
        {
            var node = Node(Tree(editor), group);
            // Only direct children are listed, not deeper descendants.
            return node.Nodes.Cast<TreeListNode>().Select(n => n.GetDisplayText("FullName")).ToArray();
        }

        public static void Click(Control root, string button) => Ui.Find<SimpleButton>(root, button).PerformClick();

        /// <summary>Checks the nomenclature panel's groups and products of the names.</summary>
        public static void Check(ExternalHierarchyEditor editor, params string[] names)
        {
            var tree = Ui.Find<TreeList>(Ui.Find<Control>(editor, "nomenclatureControl"), "treeList");
            foreach (var name in names)
            {
                Node(tree, name, "Name").Checked = true;
            }
        }

        /// <summary>The BraratroBiz cloud stand-in the server uploads to.</summary>
        public static BraratroBizCloud Cloud() => (BraratroBizCloud)typeof(ExternalHierarchyService)
            .GetField("cloud", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ServiceClientFactory.ExternalHierarchyService);
    }
}
