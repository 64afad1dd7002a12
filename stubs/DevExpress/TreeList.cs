// Stand-in for DevExpress.XtraTreeList.TreeList: builds a node for each record of the data source, under the node
// whose key (KeyFieldName) is the record's parent key (ParentFieldName), and shows the expanded nodes with the
// visible columns in an inner DataGridView. The first column shows each node's level, expand button and state image;
// check boxes, sorting, the find panel, in-place editing and the DevExpress events follow the user's acts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : UserControl, ISupportInitialize, IPrintable
    {
        private const int Indent = 16;
        private const int ImageWidth = 18;

        private readonly TreeListGrid grid;
        private readonly List<TreeListNode> shownNodes = new List<TreeListNode>();
        private Dictionary<object, TreeListNode> nodesByRecord = new Dictionary<object, TreeListNode>(new ReferenceComparer());
        private object dataSource;
        private BindingSource chainSource;
        private IBindingList memberList;
        private string chainMember;
        private string keyFieldName = "ID";
        private string parentFieldName = "ParentID";
        private TreeListNode focusedNode;
        private TextBox findBox;
        private string findText = string.Empty;
        private int initCount;
        private int updateCount;
        private bool filling;
        private bool focusPending;
        private bool gridPainted;
        private string editText;
        private BorderStyles borderStyle;

        public TreeList()
        {
            grid = new TreeListGrid { AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, EditMode = DataGridViewEditMode.EditProgrammatically };
            GridControl.SetUpInnerGrid(grid);
            Nodes = new TreeListNodes(null);
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection(this);
            AttachGrid();
            Controls.Add(grid);
        }

        public TreeListColumnCollection Columns { get; }

        public TreeListNodes Nodes { get; }

        public TreeListMultiSelection Selection { get; }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public object StateImageList { get; set; }

        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();

        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();

        public event CellValueChangedEventHandler CellValueChanged;

        public event GetStateImageEventHandler GetStateImage;

        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

        public event CompareNodeValuesEventHandler CompareNodeValues;

        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;

        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public event CancelEventHandler ShowingEditor;

        public object DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                var oldList = dataSource as IBindingList;
                if (oldList != null)
                {
                    oldList.ListChanged -= OnListChanged;
                }
                dataSource = value;
                var list = dataSource as IBindingList;
                if (list != null)
                {
                    list.ListChanged += OnListChanged;
                }
                var source = dataSource as BindingSource;
                if (source != null)
                {
                    chainMember = source.DataMember;
                    source.DataMemberChanged += OnDataMemberChanged;
                }
                RefreshDataSource();
            }
        }

        public string KeyFieldName
        {
            get
            {
                return keyFieldName;
            }
            set
            {
                keyFieldName = value;
                RefreshDataSource();
            }
        }

        public string ParentFieldName
        {
            get
            {
                return parentFieldName;
            }
            set
            {
                parentFieldName = value;
                RefreshDataSource();
            }
        }

        public new BorderStyles BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                borderStyle = value;
                // Every style other than NoBorder becomes a plain single line, while DevExpress
                // draws each of its other BorderStyles, such as flat or 3D, in its own way.
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public override bool Focused
        {
            get
            {
                return base.Focused || grid.Focused || (findBox != null && findBox.Focused);
            }
        }

        public TreeListNode FocusedNode
        {
            get
            {
                return focusedNode;
            }
            set
            {
                if (value != null)
                {
                    MakeNodeVisible(value);
                    Selection.Set(new[] { value });
                }
                ShowFocus(value);
                ShowSelection();
                focusedNode = value;
            }
        }

        public TreeListColumn FocusedColumn
        {
            get
            {
                return grid.CurrentCell == null ? null : grid.CurrentCell.OwningColumn.Tag as TreeListColumn;
            }
        }

        public IEnumerable<TreeListColumn> VisibleColumns
        {
            get
            {
                return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);
            }
        }

        public void RefreshDataSource()
        {
            if (initCount > 0)
            {
                return;
            }
            var oldNodes = nodesByRecord;
            nodesByRecord = new Dictionary<object, TreeListNode>(new ReferenceComparer());
            var nodesByKey = new Dictionary<object, TreeListNode>();
            var nodes = new List<TreeListNode>();
            foreach (var record in Records())
            {
                TreeListNode node;
                if (!oldNodes.TryGetValue(record, out node))
                {
                    node = new TreeListNode(this, record);
                }
                node.Nodes.Clear();
                nodesByRecord[record] = node;
                nodes.Add(node);
                var key = RecordFields.GetValue(record, keyFieldName);
                if (key != null && !nodesByKey.ContainsKey(key))
                {
                    nodesByKey[key] = node;
                }
            }
            Nodes.Clear();
            foreach (var node in nodes)
            {
                var parentKey = RecordFields.GetValue(node.Record, parentFieldName);
                TreeListNode parent = null;
                if (parentKey != null)
                {
                    nodesByKey.TryGetValue(parentKey, out parent);
                }
                if (parent != null && parent != node)
                {
                    parent.Nodes.Add(node);
                }
                else
                {
                    Nodes.Add(node);
                }
            }
            Selection.Keep(IsInTree);
            if (focusedNode != null && !IsInTree(focusedNode))
            {
                focusedNode = null;
            }
            SortNodes();
            Fill();
        }

        public void ExpandAll()
        {
            // ExpandAll rereads the data source before expanding, which the DevExpress ExpandAll
            // does not do. Records that are the same objects as before keep their nodes, so checks
            // and selection on them survive the reload.
            RefreshDataSource();
            SetExpanded(true);
        }

        public void CollapseAll()
        {
            SetExpanded(false);
        }

        public List<TreeListNode> GetNodeList()
        {
            var list = new List<TreeListNode>();
            AddNodes(Nodes, list);
            return list;
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            return node == null ? null : node.Record;
        }

        public TreeListNode FindNodeByKeyID(object keyID)
        {
            return GetNodeList().FirstOrDefault(n => Equals(RecordFields.GetValue(n.Record, keyFieldName), keyID));
        }

        public void MakeNodeVisible(TreeListNode node)
        {
            updateCount++;
            for (var parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
                parent.Expanded = true;
            }
            updateCount--;
            Fill();
            var index = shownNodes.IndexOf(node);
            if (index >= 0 && grid.IsHandleCreated && !grid.Rows[index].Displayed)
            {
                grid.FirstDisplayedScrollingRowIndex = index;
            }
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            // Only cells and column headers are told apart, and within a cell the check box,
            // expand button and state image. Every other spot counts as Empty, where DevExpress
            // gives more kinds of HitInfoType, such as RowIndicator.
            var info = new TreeListHitInfo();
            var hit = grid.HitTest(point.X - grid.Left, point.Y - grid.Top);
            if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex < shownNodes.Count)
            {
                info.Node = shownNodes[hit.RowIndex];
                info.Column = grid.Columns[hit.ColumnIndex].Tag as TreeListColumn;
                var cell = grid.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                info.HitInfoType = CellPart(info.Node, hit.ColumnIndex, point.X - grid.Left - cell.Left);
            }
            else if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                info.HitInfoType = HitInfoType.Column;
                info.Column = grid.Columns[hit.ColumnIndex].Tag as TreeListColumn;
            }
            else
            {
                info.HitInfoType = HitInfoType.Empty;
            }
            return info;
        }

        public void BeginSort()
        {
            updateCount++;
        }

        public void EndSort()
        {
            updateCount--;
            Resort();
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (--initCount == 0)
            {
                ShowFindPanel();
                RefreshDataSource();
            }
        }

        internal void LayoutChanged()
        {
            if (updateCount == 0)
            {
                Fill();
            }
        }

        internal void Resort()
        {
            if (updateCount == 0)
            {
                SortNodes();
                Fill();
            }
        }

        internal void RefreshChecks()
        {
            if (!OptionsView.ShowCheckBoxes || grid.Columns.Count == 0)
            {
                return;
            }
            filling = true;
            for (var i = 0; i < shownNodes.Count; i++)
            {
                grid.Rows[i].Cells[0].Value = shownNodes[i].CheckState;
            }
            filling = false;
        }

        internal void ShowSelection()
        {
            if (!OptionsSelection.MultiSelect)
            {
                return;
            }
            filling = true;
            for (var i = 0; i < shownNodes.Count; i++)
            {
                grid.Rows[i].Selected = shownNodes[i] == focusedNode || Selection.Contains(shownNodes[i]);
            }
            filling = false;
        }

        internal string GetDisplayText(TreeListNode node, TreeListColumn column)
        {
            return FormatValue(column, GetDisplayValue(node, column));
        }

        internal void SetNodeValue(TreeListNode node, TreeListColumn column, string fieldName, object value)
        {
            RecordFields.SetValue(node.Record, fieldName, value);
            if (CellValueChanged != null)
            {
                CellValueChanged(this, new CellValueChangedEventArgs(node, column, value));
            }
            RefreshRow(node);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowFindPanel();
            RefreshDataSource();
        }

        protected override void Dispose(bool disposing)
        {
            var list = dataSource as IBindingList;
            if (disposing && list != null)
            {
                list.ListChanged -= OnListChanged;
            }
            base.Dispose(disposing);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshDataSource();
        }

        // Mono's BindingSource forgets a member that its source does not offer yet.
        private void OnDataMemberChanged(object sender, EventArgs e)
        {
            var member = ((BindingSource)sender).DataMember;
            if (!string.IsNullOrEmpty(member))
            {
                chainMember = member;
            }
        }

        private IEnumerable<object> Records()
        {
            var records = MemberList() ?? dataSource as IEnumerable;
            if (records == null || dataSource is string)
            {
                return Enumerable.Empty<object>();
            }
            return records.Cast<object>().Where(r => r != null).ToList();
        }

        // Mono's BindingSource does not follow a chain of binding sources: the member's list is read as .NET does.
        private IEnumerable MemberList()
        {
            var source = dataSource as BindingSource;
            var parent = source == null ? null : source.DataSource as BindingSource;
            if (parent == null || string.IsNullOrEmpty(chainMember))
            {
                return null;
            }
            if (parent != chainSource)
            {
                if (chainSource != null)
                {
                    chainSource.ListChanged -= OnListChanged;
                }
                chainSource = parent;
                chainSource.ListChanged += OnListChanged;
            }
            var item = parent.Count > 0 ? parent[0] : null;
            var property = item == null ? null : TypeDescriptor.GetProperties(item)[chainMember];
            var list = property == null ? null : property.GetValue(item) as IEnumerable;
            if (list as IBindingList != memberList)
            {
                if (memberList != null)
                {
                    memberList.ListChanged -= OnListChanged;
                }
                memberList = list as IBindingList;
                if (memberList != null)
                {
                    memberList.ListChanged += OnListChanged;
                }
            }
            return list ?? Enumerable.Empty<object>();
        }

        private bool IsInTree(TreeListNode node)
        {
            TreeListNode current;
            return nodesByRecord.TryGetValue(node.Record, out current) && current == node;
        }

        private static void AddNodes(TreeListNodes nodes, List<TreeListNode> list)
        {
            foreach (var node in nodes)
            {
                list.Add(node);
                AddNodes(node.Nodes, list);
            }
        }

        private void SetExpanded(bool expanded)
        {
            updateCount++;
            foreach (var node in GetNodeList())
            {
                node.Expanded = expanded;
            }
            updateCount--;
            Fill();
        }

        private void SortNodes()
        {
            var sortColumns = Columns.Where(c => c.SortIndex >= 0 && c.SortOrder != SortOrder.None).OrderBy(c => c.SortIndex).ToList();
            if (sortColumns.Count > 0)
            {
                Nodes.Sort((a, b) => CompareNodes(a, b, sortColumns));
            }
        }

        private int CompareNodes(TreeListNode node1, TreeListNode node2, List<TreeListColumn> sortColumns)
        {
            foreach (var column in sortColumns)
            {
                var result = RecordFields.Compare(node1.GetValue(column), node2.GetValue(column));
                if (column.SortOrder == SortOrder.Descending)
                {
                    result = -result;
                }
                var args = new CompareNodeValuesEventArgs(node1, node2, column, column.SortOrder, result);
                if (CompareNodeValues != null)
                {
                    CompareNodeValues(this, args);
                }
                if (args.Result != 0)
                {
                    return args.Result;
                }
            }
            return 0;
        }

        private IEnumerable<TreeListNode> ShownNodes(TreeListNodes nodes)
        {
            foreach (var node in nodes)
            {
                if (findText.Length > 0 && !BranchMatches(node))
                {
                    continue;
                }
                yield return node;
                if (node.Expanded || findText.Length > 0)
                {
                    foreach (var child in ShownNodes(node.Nodes))
                    {
                        yield return child;
                    }
                }
            }
        }

        private bool BranchMatches(TreeListNode node)
        {
            return VisibleColumns.Any(c => GetDisplayText(node, c).IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0) ||
                node.Nodes.Any(BranchMatches);
        }

        private int TreeColumnIndex
        {
            get
            {
                return OptionsView.ShowCheckBoxes ? 1 : 0;
            }
        }

        private bool IsEditable(TreeListColumn column)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        private bool IsCheckColumn(TreeListColumn column)
        {
            if (column.ColumnEdit is RepositoryItemCheckEdit)
            {
                return true;
            }
            var first = GetNodeList().FirstOrDefault();
            return column.ColumnEdit == null && first != null && first.GetValue(column) is bool;
        }

        private void Fill()
        {
            if (initCount > 0 || updateCount > 0)
            {
                return;
            }
            filling = true;
            grid.Rows.Clear();
            grid.Columns.Clear();
            shownNodes.Clear();
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.ColumnHeadersVisible = OptionsView.ShowColumns;
            grid.CellBorderStyle = OptionsView.ShowHorzLines
                ? (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal)
                : (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None);
            // Only the SelectedRow appearance is used here, or FocusedRow when SelectedRow has no
            // back color, and only for the selection colors. An empty fore color falls back to
            // ControlText. DevExpress applies the other appearances of the collection too.
            var selected = Appearance.SelectedRow.BackColor.IsEmpty ? Appearance.FocusedRow : Appearance.SelectedRow;
            if (!selected.BackColor.IsEmpty)
            {
                grid.DefaultCellStyle.SelectionBackColor = selected.BackColor;
                grid.DefaultCellStyle.SelectionForeColor = selected.ForeColor.IsEmpty ? SystemColors.ControlText : selected.ForeColor;
            }
            if (OptionsView.ShowCheckBoxes)
            {
                // Node check boxes get a column of their own at index 0, ahead of the tree column,
                // which is why TreeColumnIndex moves to 1. DevExpress draws them inside the tree
                // column, after the expand button.
                grid.Columns.Add(new DataGridViewCheckBoxColumn
                {
                    ThreeState = true,
                    ReadOnly = true,
                    Width = 24,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                    Resizable = DataGridViewTriState.False
                });
            }
            foreach (var column in VisibleColumns)
            {
                // A column without ColumnEdit shows check boxes only when the first node's value
                // is a bool. If that first node holds null, the whole column is text. DevExpress
                // picks the editor from the field's type.
                var gridColumn = IsCheckColumn(column) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gridColumn.HeaderText = column.GetCaption();
                gridColumn.Width = Math.Max(column.Width, 20);
                gridColumn.FillWeight = gridColumn.Width;
                gridColumn.Tag = column;
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                gridColumn.ReadOnly = !IsEditable(column) || gridColumn is DataGridViewCheckBoxColumn;
                if (column.SortOrder != SortOrder.None)
                {
                    gridColumn.HeaderCell.SortGlyphDirection = column.SortOrder;
                }
                grid.Columns.Add(gridColumn);
            }
            if (grid.Columns.Count > TreeColumnIndex)
            {
                shownNodes.AddRange(ShownNodes(Nodes));
                foreach (var node in shownNodes)
                {
                    FillRow(grid.Rows[grid.Rows.Add()], node);
                }
            }
            filling = false;
            var focus = focusedNode;
            while (focus != null && !shownNodes.Contains(focus))
            {
                focus = focus.ParentNode;
            }
            if (focus == null && shownNodes.Count > 0)
            {
                focus = shownNodes[0];
            }
            ShowFocus(focus);
            ShowSelection();
            focusedNode = focus;
        }

        private void FillRow(DataGridViewRow row, TreeListNode node)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                var column = cell.OwningColumn.Tag as TreeListColumn;
                if (column == null)
                {
                    cell.Value = node.CheckState;
                    continue;
                }
                var value = GetDisplayValue(node, column);
                var draw = new CustomDrawNodeCellEventArgs(node, column, value, FormatValue(column, value));
                if (CustomDrawNodeCell != null)
                {
                    CustomDrawNodeCell(this, draw);
                }
                var style = new GetCustomNodeCellStyleEventArgs(node, column);
                if (NodeCellStyle != null)
                {
                    NodeCellStyle(this, style);
                }
                cell.Value = cell is DataGridViewCheckBoxCell ? (object)(value is bool && (bool)value) : draw.CellText;
                cell.Style = new DataGridViewCellStyle();
                style.Appearance.ApplyTo(cell.Style);
                draw.Appearance.ApplyTo(cell.Style);
            }
        }

        private void RefreshRow(TreeListNode node)
        {
            var index = shownNodes.IndexOf(node);
            if (index >= 0 && index < grid.Rows.Count)
            {
                FillRow(grid.Rows[index], node);
            }
        }

        private object GetDisplayValue(TreeListNode node, TreeListColumn column)
        {
            var args = new GetNodeDisplayValueEventArgs(node, column, node.GetValue(column));
            if (GetNodeDisplayValue != null)
            {
                GetNodeDisplayValue(this, args);
            }
            return args.Value;
        }

        private static string FormatValue(TreeListColumn column, object value)
        {
            var textEdit = column.ColumnEdit as RepositoryItemTextEdit;
            var format = column.Format.FormatType == FormatType.None && textEdit != null ? textEdit.DisplayFormat : column.Format;
            return format.GetDisplayText(value);
        }

        // Not before the grid is first shown: Mono scrolls rows away for good when the current cell is set
        // before the grid has its size.
        private void ShowFocus(TreeListNode node)
        {
            if (!gridPainted)
            {
                focusPending = true;
                return;
            }
            var index = node == null ? -1 : shownNodes.IndexOf(node);
            if (index < 0 || grid.Columns.Count == 0)
            {
                return;
            }
            filling = true;
            grid.CurrentCell = grid.Rows[index].Cells[Math.Min(TreeColumnIndex, grid.Columns.Count - 1)];
            filling = false;
        }

        private HitInfoType CellPart(TreeListNode node, int columnIndex, int x)
        {
            if (columnIndex < TreeColumnIndex)
            {
                return HitInfoType.NodeCheckBox;
            }
            if (columnIndex == TreeColumnIndex)
            {
                var level = node.Level * Indent;
                if (node.HasChildren && x >= level && x < level + Indent)
                {
                    return HitInfoType.Button;
                }
                if (StateImageList is ImageList && x >= level + Indent && x < level + Indent + ImageWidth)
                {
                    return HitInfoType.StateImage;
                }
            }
            return HitInfoType.Cell;
        }

        private Image StateImage(TreeListNode node)
        {
            // Only a WinForms ImageList is drawn. Any other StateImageList, such as a DevExpress
            // ImageCollection, gives no image and leaves no room for one, though DevExpress
            // accepts those collections.
            var images = StateImageList as ImageList;
            if (images == null || GetStateImage == null)
            {
                return null;
            }
            var args = new GetStateImageEventArgs(node);
            GetStateImage(this, args);
            return args.NodeImageIndex >= 0 && args.NodeImageIndex < images.Images.Count ? images.Images[args.NodeImageIndex] : null;
        }

        private bool AllowEditor()
        {
            var args = new CancelEventArgs();
            if (ShowingEditor != null)
            {
                ShowingEditor(this, args);
            }
            return !args.Cancel;
        }

        public void EditCell(TreeListNode node, TreeListColumn column, object value)
        {
            var item = column.ColumnEdit;
            if (item != null)
            {
                value = item.ParseEditValue(value);
                if (!item.RaiseEditValueChanging(this, node.GetValue(column), value))
                {
                    RefreshRow(node);
                    return;
                }
                var checkEdit = item as RepositoryItemCheckEdit;
                if (checkEdit != null)
                {
                    using (var editor = new CheckEdit { Checked = value is bool && (bool)value })
                    {
                        checkEdit.RaiseCheckedChanged(editor);
                    }
                }
                item.RaiseEditValueChanged(this);
            }
            node.SetValue(column, value);
        }

        private void ToggleValue(TreeListNode node, TreeListColumn column)
        {
            var oldValue = node.GetValue(column);
            if (IsEditable(column) && AllowEditor())
            {
                EditCell(node, column, !(oldValue is bool && (bool)oldValue));
            }
        }

        private void ShowFindPanel()
        {
            // The panel exists only when both AllowFindPanel and AlwaysVisible are set, and it can
            // never be closed. DevExpress also opens it on Ctrl+F when only AllowFindPanel is set.
            if (findBox != null || !OptionsFind.AllowFindPanel || !OptionsFind.AlwaysVisible)
            {
                return;
            }
            findBox = new TextBox { Dock = DockStyle.Top };
            findBox.TextChanged += (s, e) =>
            {
                findText = findBox.Text.Trim();
                Fill();
            };
            Controls.Add(findBox);
        }

        private void ShowContextMenu(Point point)
        {
            // The menu starts empty, so only the items a PopupMenuShowing handler adds appear, and
            // with none nothing is shown. DevExpress fills in its own items, for example on column
            // headers.
            var args = new PopupMenuShowingEventArgs(new DXPopupMenu(), point, CalcHitInfo(point));
            if (PopupMenuShowing != null)
            {
                PopupMenuShowing(this, args);
            }
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0)
            {
                args.Menu.CreateContextMenu().Show(this, point);
            }
        }

        private MouseEventArgs ToTreeList(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + grid.Left, e.Y + grid.Top, e.Delta);
        }

        private void AttachGrid()
        {
            grid.MouseDown += (s, e) =>
            {
                OnMouseDown(ToTreeList(e));
                if (e.Button == MouseButtons.Right)
                {
                    ShowContextMenu(ToTreeList(e).Location);
                }
            };
            grid.MouseUp += (s, e) => OnMouseUp(ToTreeList(e));
            grid.MouseClick += (s, e) => OnMouseClick(ToTreeList(e));
            grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(ToTreeList(e));
            grid.KeyDown += (s, e) => OnKeyDown(e);
            grid.KeyUp += (s, e) => OnKeyUp(e);
            grid.CellPainting += PaintCell;
            grid.Rebound += (s, e) =>
            {
                focusPending = true;
                grid.Invalidate();
            };
            grid.Paint += (s, e) =>
            {
                gridPainted = true;
                if (focusPending)
                {
                    focusPending = false;
                    grid.BeginInvoke(new Action(() =>
                    {
                        ShowFocus(focusedNode);
                        ShowSelection();
                    }));
                }
            };
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!filling && !grid.Rebinding && grid.CurrentCell != null && grid.CurrentCell.RowIndex < shownNodes.Count)
                {
                    focusedNode = shownNodes[grid.CurrentCell.RowIndex];
                }
            };
            grid.SelectionChanged += (s, e) =>
            {
                if (!filling && !grid.Rebinding && OptionsSelection.MultiSelect)
                {
                    Selection.Set(grid.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < shownNodes.Count)
                        .OrderBy(r => r.Index).Select(r => shownNodes[r.Index]));
                }
            };
            grid.CellMouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.RowIndex >= shownNodes.Count)
                {
                    return;
                }
                var node = shownNodes[e.RowIndex];
                var column = grid.Columns[e.ColumnIndex].Tag as TreeListColumn;
                var part = CellPart(node, e.ColumnIndex, e.X);
                if (OptionsSelection.MultiSelect && ModifierKeys == Keys.None)
                {
                    // A row clicked alone is the selection, also when the grid shows it selected already.
                    Selection.Set(new[] { node });
                }
                if (part == HitInfoType.NodeCheckBox)
                {
                    node.Checked = !node.Checked;
                }
                else if (part == HitInfoType.Button)
                {
                    node.Expanded = !node.Expanded;
                }
                else if (column != null && grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    ToggleValue(node, column);
                }
                else if (column != null && !grid.Columns[e.ColumnIndex].ReadOnly)
                {
                    // Editing uses the plain text box of the DataGridView for every column,
                    // whatever its ColumnEdit. DevExpress opens the repository item's own editor,
                    // such as a combo box or date edit.
                    grid.BeginEdit(true);
                }
            };
            grid.CellMouseDoubleClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.RowIndex < shownNodes.Count && OptionsBehavior.AllowExpandOnDblClick &&
                    CellPart(shownNodes[e.RowIndex], e.ColumnIndex, e.X) == HitInfoType.Cell && grid.Columns[e.ColumnIndex].ReadOnly)
                {
                    shownNodes[e.RowIndex].Expanded = !shownNodes[e.RowIndex].Expanded;
                    // The rows shown again keep the focus, as the double click's own handlers expect.
                    grid.Focus();
                }
            };
            grid.ColumnHeaderMouseClick += (s, e) =>
            {
                var column = grid.Columns[e.ColumnIndex].Tag as TreeListColumn;
                if (e.Button != MouseButtons.Left || column == null || !column.OptionsColumn.AllowSort)
                {
                    return;
                }
                // Each click clears every column's SortIndex and sorts by this column alone,
                // switching between ascending and descending. Modifier keys are not looked at,
                // while in DevExpress Shift+click adds a column to the sort and Ctrl+click clears
                // it.
                var order = column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                BeginSort();
                foreach (var other in Columns)
                {
                    other.SortIndex = -1;
                }
                column.SortOrder = order;
                EndSort();
            };
            grid.CellBeginEdit += (s, e) =>
            {
                var column = grid.Columns[e.ColumnIndex].Tag as TreeListColumn;
                if (column == null || !AllowEditor())
                {
                    e.Cancel = true;
                    return;
                }
                var value = shownNodes[e.RowIndex].GetValue(column);
                var textEdit = column.ColumnEdit as RepositoryItemTextEdit;
                editText = textEdit != null ? textEdit.EditFormat.GetDisplayText(value) : FormatValue(column, value);
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = editText;
            };
            grid.CellEndEdit += (s, e) =>
            {
                var column = grid.Columns[e.ColumnIndex].Tag as TreeListColumn;
                if (column == null || e.RowIndex >= shownNodes.Count)
                {
                    return;
                }
                var node = shownNodes[e.RowIndex];
                var text = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string ?? string.Empty;
                if (text == editText)
                {
                    RefreshRow(node);
                    return;
                }
                BeginInvoke(new Action(() => EditCell(node, column, text)));
            };
        }

        private void PaintCell(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= shownNodes.Count || e.ColumnIndex != TreeColumnIndex)
            {
                GridControl.PaintStrikeout(sender, e);
                return;
            }
            var node = shownNodes[e.RowIndex];
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var foreColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            var x = e.CellBounds.Left + node.Level * Indent;
            var middle = e.CellBounds.Top + e.CellBounds.Height / 2;
            if (node.HasChildren)
            {
                using (var pen = new Pen(foreColor))
                {
                    e.Graphics.DrawRectangle(pen, x + 3, middle - 4, 8, 8);
                    e.Graphics.DrawLine(pen, x + 5, middle, x + 9, middle);
                    if (!node.Expanded)
                    {
                        e.Graphics.DrawLine(pen, x + 7, middle - 2, x + 7, middle + 2);
                    }
                }
            }
            x += Indent;
            var image = StateImage(node);
            if (image != null)
            {
                e.Graphics.DrawImage(image, x, middle - 8, 16, 16);
            }
            if (StateImageList is ImageList)
            {
                x += ImageWidth;
            }
            var text = e.FormattedValue as string ?? string.Empty;
            var bounds = Rectangle.FromLTRB(x, e.CellBounds.Top, e.CellBounds.Right - 2, e.CellBounds.Bottom);
            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, bounds, foreColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            if (e.CellStyle.Font.Strikeout)
            {
                var width = Math.Min(TextRenderer.MeasureText(text, e.CellStyle.Font).Width, bounds.Width);
                using (var pen = new Pen(foreColor))
                {
                    e.Graphics.DrawLine(pen, x, middle, x + width, middle);
                }
            }
            e.Handled = true;
        }

        private class TreeListGrid : InnerDataGridView
        {
            // While true, the grid moves to its first cell by itself.
            public bool Rebinding { get; private set; }

            public event EventHandler Rebound;

            protected override void OnHandleCreated(EventArgs e)
            {
                Rebinding = true;
                base.OnHandleCreated(e);
                EndRebinding();
            }

            protected override void OnBindingContextChanged(EventArgs e)
            {
                Rebinding = true;
                base.OnBindingContextChanged(e);
                EndRebinding();
            }

            private void EndRebinding()
            {
                Rebinding = false;
                if (Rebound != null)
                {
                    Rebound(this, EventArgs.Empty);
                }
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (keyData == Keys.Enter && !IsCurrentCellInEditMode)
                {
                    OnKeyDown(new KeyEventArgs(keyData));
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }

            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                return (e.KeyCode == Keys.Enter && !IsCurrentCellInEditMode) || base.ProcessDataGridViewKey(e);
            }
        }

        private class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
