/*
 * Selects tree nodes that have a given check state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Brarovo.UI.Common.Controls.Tree
{
    public static class TreeListExtensions
    {
        public static IEnumerable<TreeListNode> GetNodesByCheckState(this TreeList treeList, CheckState checkState)
        {
            // ToList copies the matches, so later check changes do not alter the result.
            return treeList.GetNodeList().Where(node => node.CheckState == checkState).ToList();
        }
    }
}
