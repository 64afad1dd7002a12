/*
 * Search box bound to a tree list. It moves focus to the next or previous node whose display text
 * in any column contains the search string, ignoring case and wrapping around the ends.
 */
using System;
using System.Linq;
using Brarovo.UI.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Brarovo.UI.MenuManagement
{
    internal class ExternalHierarchyEditorSearchControl : BrarovoSearchControl
    {
        public TreeList TreeList { get; set; }

        protected override void RefreshNavigation()
        {
            base.RefreshNavigation();
            // A refresh searches from the first node and passes whether a match was found to
            // SetTextColor.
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

        private bool FindNode(bool fromStart, int direction)
        {
            if (TreeList == null || string.IsNullOrEmpty(SearchString))
            {
                return false;
            }
            var nodes = TreeList.GetNodeList();
            // Next and Previous start one step past the focused node. IndexOf gives -1 when no
            // node is focused, so Next starts at 0 and Previous at -2, which the wrap below turns
            // into a valid index.
            var start = fromStart ? 0 : nodes.IndexOf(TreeList.FocusedNode) + direction;
            // Each node is visited at most once, so a full pass without a match returns false; an
            // empty list skips the loop.
            for (var i = 0; i < nodes.Count; i++)
            {
                // The double modulo keeps the index non-negative when walking backwards. Example
                // with 5 nodes, start 1, direction -1: at i = 2, (1 - 2) % 5 = -1 and (-1 + 5) % 5
                // = 4, the last node.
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
