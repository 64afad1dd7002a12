using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Brarovo.UI.Common.Controls.Tree
{
    /// <summary>The records of the data source that a tree's nodes show.</summary>
    public static class TreeListRecordExtensions
    {
        /// <summary>The node's record when it is a T; null for no node or another record.</summary>
        public static T GetRecord<T>(this TreeList treeList, TreeListNode node) where T : class
        {
            return node == null ? null : treeList.GetDataRecordByNode(node) as T;
        }

        public static T GetRecordGood<T>(this TreeList treeList, TreeListNode node) where T : class
        {
            return treeList.GetRecord<T>(node);
        }

        public static T GetFocusedRecord<T>(this TreeList treeList) where T : class
        {
            return treeList.GetRecord<T>(treeList.FocusedNode);
        }
    }
}
