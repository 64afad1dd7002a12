using System;
using System.Linq;
using Brarovo.UI.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Brarovo.UI.MenuManagement
{
    /// <summary>Finds the nodes of the external menu's tree whose texts hold the searched text: the first, the next or the previous one.</summary>
    internal class ExternalHierarchyEditorSearchControl : BrarovoSearchControl
    {
        /// <summary>The tree searched in.</summary>
        public TreeList TreeList { get; set; }

        protected override void RefreshNavigation()
        {
            base.RefreshNavigation();
            SetTextColor(FindNode(true, 1));
        }

        protected override void Next()
        {
            base.Next();
            FindNode(false, 1);
        }

        protected override void Previous()
        {
            base.Previous();
            FindNode(false, -1);
        }

        /// <summary>
        /// Focuses the first node holding the text, from the top of the tree or, going in the direction, from the focused node on;
        /// false when no node holds it.
        /// </summary>
        private bool FindNode(bool fromStart, int direction)
        {
            if (TreeList == null || string.IsNullOrEmpty(SearchString))
            {
                return false;
            }
            var nodes = TreeList.GetNodeList();
            var start = fromStart ? 0 : nodes.IndexOf(TreeList.FocusedNode) + direction;
            for (var i = 0; i < nodes.Count; i++)
            {
                var node = nodes[((start + i * direction) % nodes.Count + nodes.Count) % nodes.Count];
                if (TreeList.Columns.Cast<TreeListColumn>().Any(c => node.GetDisplayText(c.FieldName).IndexOf(SearchString, StringComparison.CurrentCultureIgnoreCase) >= 0))
                {
                    TreeList.FocusedNode = node;
                    TreeList.Selection.Clear();
                    TreeList.Selection.Add(node);
                    TreeList.MakeNodeVisible(node);
                    return true;
                }
            }
            return false;
        }
    }
}
