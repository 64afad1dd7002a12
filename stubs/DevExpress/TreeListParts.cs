// Stand-in for the parts of DevExpress.XtraTreeList: options, hit information, event arguments, columns and nodes
// of the TreeList (TreeList.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Only Smart is defined in this stub, while DevExpress's FilterMode has further values,
    /// Default among them.
    /// </summary>
    public enum FilterMode { Smart }

    /// <summary>
    /// This stub defines only six kinds of hit area, while DevExpress's HitInfoType has many more.
    /// </summary>
    public enum HitInfoType { Empty, Cell, Column, Button, StateImage, NodeCheckBox }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }

        public bool ImmediateEditor { get; set; } = true;

        public bool AllowExpandOnDblClick { get; set; } = true;

        public bool AllowIncrementalSearch { get; set; }

        public bool AllowRecursiveNodeChecking { get; set; }

        public bool EnableFiltering { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }

        public bool ShowColumns { get; set; } = true;

        public bool ShowHorzLines { get; set; } = true;

        public bool ShowVertLines { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;

        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsFilter
    {
        /// <summary>
        /// Smart is the enum's first and only value here, so a new options object reports Smart,
        /// whereas in DevExpress a new TreeList reports FilterMode.Default.
        /// </summary>
        public FilterMode FilterMode { get; set; }
    }

    public class TreeListOptionsFind
    {
        public bool AllowFindPanel { get; set; }

        public bool AlwaysVisible { get; set; }

        public int FindDelay { get; set; } = 1000;

        public bool ShowCloseButton { get; set; } = true;

        public bool ShowFindButton { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();

        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }

        public TreeListNode Node { get; internal set; }

        public TreeListColumn Column { get; internal set; }
    }

    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList treeList;
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public int Count
        {
            get
            {
                return Nodes.Count;
            }
        }

        private List<TreeListNode> Nodes
        {
            get
            {
                if (treeList.OptionsSelection.MultiSelect)
                {
                    return nodes;
                }
                return treeList.FocusedNode == null ? new List<TreeListNode>() : new List<TreeListNode> { treeList.FocusedNode };
            }
        }

        public bool Contains(TreeListNode node)
        {
            return Nodes.Contains(node);
        }

        public void Add(TreeListNode node)
        {
            if (node != null && !nodes.Contains(node))
            {
                nodes.Add(node);
                treeList.ShowSelection();
            }
        }

        public void Clear()
        {
            nodes.Clear();
            treeList.ShowSelection();
        }

        internal void Set(IEnumerable<TreeListNode> selected)
        {
            nodes.Clear();
            nodes.AddRange(selected);
        }

        internal void Keep(Func<TreeListNode, bool> isInTree)
        {
            nodes.RemoveAll(node => !isInTree(node));
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return Nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; }

        public object Value { get; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) : base(node)
        {
        }

        public int NodeImageIndex { get; set; } = -1;
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column) : base(node)
        {
            Column = column;
        }

        public TreeListColumn Column { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

    // Result comes in the column's sort order (below zero: Node1 first); the tree sorts by the Result a handler leaves.
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, TreeListColumn column, SortOrder sortOrder, int result)
        {
            Node1 = node1;
            Node2 = node2;
            Column = column;
            SortOrder = sortOrder;
            Result = result;
        }

        public TreeListNode Node1 { get; }

        public TreeListNode Node2 { get; }

        public TreeListColumn Column { get; }

        public SortOrder SortOrder { get; }

        public int Result { get; set; }
    }

    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

    public class GetNodeDisplayValueEventArgs : NodeEventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; }

        public object Value { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, object cellValue, string cellText) : base(node)
        {
            Column = column;
            CellValue = cellValue;
            CellText = cellText;
        }

        public TreeListColumn Column { get; }

        public object CellValue { get; }

        public string CellText { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, Point point, TreeListHitInfo hitInfo)
        {
            Menu = menu;
            Point = point;
            HitInfo = hitInfo;
        }

        public DXPopupMenu Menu { get; set; }

        public Point Point { get; }

        public TreeListHitInfo HitInfo { get; }

        public bool Allow { get; set; } = true;
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public bool AllowMove { get; set; } = true;

        public bool AllowMoveToCustomizationForm { get; set; } = true;

        public bool AllowSort { get; set; } = true;

        public bool ReadOnly { get; set; }
    }

    public class TreeListColumn
    {
        private bool visible;
        private int visibleIndex = -1;
        private int sortIndex = -1;
        private SortOrder sortOrder;
        private string caption;
        private int width = 75;

        public TreeList TreeList { get; internal set; }

        public string Name { get; set; }

        public string FieldName { get; set; } = string.Empty;

        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                caption = value;
                Changed();
            }
        }

        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
                Changed();
            }
        }

        public FormatInfo Format { get; } = new FormatInfo();

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public RepositoryItem ColumnEdit { get; set; }

        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                visible = value;
                if (value && visibleIndex < 0 && TreeList != null)
                {
                    visibleIndex = TreeList.Columns.Count(c => c.Visible && c != this);
                }
                if (!value)
                {
                    visibleIndex = -1;
                }
                Changed();
            }
        }

        public int VisibleIndex
        {
            get
            {
                return visibleIndex;
            }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        public int SortIndex
        {
            get
            {
                return sortIndex;
            }
            set
            {
                sortIndex = value;
                if (value >= 0 && sortOrder == SortOrder.None)
                {
                    sortOrder = SortOrder.Ascending;
                }
                if (value < 0)
                {
                    sortOrder = SortOrder.None;
                }
                Resort();
            }
        }

        public SortOrder SortOrder
        {
            get
            {
                return sortOrder;
            }
            set
            {
                sortOrder = value;
                if (value != SortOrder.None && sortIndex < 0 && TreeList != null)
                {
                    sortIndex = TreeList.Columns.Count(c => c.SortIndex >= 0 && c != this);
                }
                if (value == SortOrder.None)
                {
                    sortIndex = -1;
                }
                Resort();
            }
        }

        public string GetCaption()
        {
            return string.IsNullOrEmpty(Caption) ? FieldName : Caption;
        }

        private void Changed()
        {
            if (TreeList != null)
            {
                TreeList.LayoutChanged();
            }
        }

        private void Resort()
        {
            if (TreeList != null)
            {
                TreeList.Resort();
            }
        }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly TreeList treeList;
        private readonly List<TreeListColumn> columns = new List<TreeListColumn>();

        internal TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public TreeListColumn this[string fieldName]
        {
            get
            {
                return columns.FirstOrDefault(c => c.FieldName == fieldName);
            }
        }

        public void Add(TreeListColumn column)
        {
            column.TreeList = treeList;
            columns.Add(column);
            treeList.LayoutChanged();
        }

        public void AddRange(TreeListColumn[] newColumns)
        {
            foreach (var column in newColumns)
            {
                Add(column);
            }
        }

        public IEnumerator<TreeListColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private bool expanded;
        private CheckState checkState;

        internal TreeListNode(TreeList treeList, object record)
        {
            TreeList = treeList;
            Record = record;
            Nodes = new TreeListNodes(this);
        }

        public TreeList TreeList { get; }

        internal object Record { get; }

        public TreeListNode ParentNode { get; internal set; }

        public TreeListNodes Nodes { get; }

        public int Level
        {
            get
            {
                return ParentNode == null ? 0 : ParentNode.Level + 1;
            }
        }

        public bool HasChildren
        {
            get
            {
                return Nodes.Count > 0;
            }
        }

        public TreeListNode FirstNode
        {
            get
            {
                return Nodes.FirstNode;
            }
        }

        public TreeListNode NextNode
        {
            get
            {
                var siblings = ParentNode == null ? TreeList.Nodes : ParentNode.Nodes;
                var index = siblings.IndexOf(this);
                return index >= 0 && index + 1 < siblings.Count ? siblings[index + 1] : null;
            }
        }

        public bool Expanded
        {
            get
            {
                return expanded;
            }
            set
            {
                if (expanded == value)
                {
                    return;
                }
                expanded = value;
                TreeList.LayoutChanged();
            }
        }

        public CheckState CheckState
        {
            get
            {
                return checkState;
            }
            set
            {
                checkState = value;
                if (TreeList.OptionsBehavior.AllowRecursiveNodeChecking)
                {
                    SetChildrenChecked(value);
                    if (ParentNode != null)
                    {
                        ParentNode.UpdateCheckStateFromChildren();
                    }
                }
                TreeList.RefreshChecks();
            }
        }

        public bool Checked
        {
            get
            {
                return CheckState == CheckState.Checked;
            }
            set
            {
                CheckState = value ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        public object GetValue(object column)
        {
            return RecordFields.GetValue(Record, FieldName(column));
        }

        public string GetDisplayText(object column)
        {
            var treeListColumn = column as TreeListColumn ?? TreeList.Columns[FieldName(column)];
            if (treeListColumn == null)
            {
                var value = GetValue(column);
                return value == null ? string.Empty : value.ToString();
            }
            return TreeList.GetDisplayText(this, treeListColumn);
        }

        public void SetValue(object column, object value)
        {
            var treeListColumn = column as TreeListColumn ?? TreeList.Columns[FieldName(column)];
            TreeList.SetNodeValue(this, treeListColumn, FieldName(column), value);
        }

        private static string FieldName(object column)
        {
            var treeListColumn = column as TreeListColumn;
            return treeListColumn != null ? treeListColumn.FieldName : column as string;
        }

        private void SetChildrenChecked(CheckState value)
        {
            foreach (var child in Nodes)
            {
                child.checkState = value;
                child.SetChildrenChecked(value);
            }
        }

        private void UpdateCheckStateFromChildren()
        {
            var states = Nodes.Select(n => n.checkState).Distinct().ToList();
            checkState = states.Count == 1 ? states[0] : CheckState.Indeterminate;
            if (ParentNode != null)
            {
                ParentNode.UpdateCheckStateFromChildren();
            }
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeListNode parentNode)
        {
            ParentNode = parentNode;
        }

        public TreeListNode ParentNode { get; }

        public int Count
        {
            get
            {
                return nodes.Count;
            }
        }

        public TreeListNode this[int index]
        {
            get
            {
                return nodes[index];
            }
        }

        public TreeListNode FirstNode
        {
            get
            {
                return nodes.Count > 0 ? nodes[0] : null;
            }
        }

        internal int IndexOf(TreeListNode node)
        {
            return nodes.IndexOf(node);
        }

        internal void Add(TreeListNode node)
        {
            node.ParentNode = ParentNode;
            nodes.Add(node);
        }

        internal void Clear()
        {
            nodes.Clear();
        }

        internal void Sort(Comparison<TreeListNode> comparison)
        {
            var order = new Dictionary<TreeListNode, int>();
            for (var i = 0; i < nodes.Count; i++)
            {
                order[nodes[i]] = i;
            }
            nodes.Sort((a, b) =>
            {
                var result = comparison(a, b);
                return result != 0 ? result : order[a].CompareTo(order[b]);
            });
            foreach (var node in nodes)
            {
                node.Nodes.Sort(comparison);
            }
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
