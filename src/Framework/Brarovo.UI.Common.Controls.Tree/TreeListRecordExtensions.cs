/*
 * Gets the typed data record behind a tree node.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Brarovo.UI.Common.Controls.Tree
{
    public static class TreeListRecordExtensions
    {
        public static T GetRecord<T>(this TreeList treeList, TreeListNode node) where T : class
        {
            // A null node, or a record of another type, gives null.
            return node == null ? null : treeList.GetDataRecordByNode(node) as T;
        }

        public static T GetRecordGood<T>(this TreeList treeList, TreeListNode node) where T : class
        {
            // Same result as GetRecord.
            return treeList.GetRecord<T>(node);
        }

        public static T GetFocusedRecord<T>(this TreeList treeList) where T : class
        {
            // No focused node gives null.
            return treeList.GetRecord<T>(treeList.FocusedNode);
        }
    }
}
