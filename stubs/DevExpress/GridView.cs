// Stand-in for DevExpress.XtraGrid.Views.Grid: the view of a GridControl. It reads the rows of the data source,
// filters, groups and sorts them and fills the control's inner DataGridView with its visible columns.
// A data row's handle is its index among the shown data rows; group rows have negative handles (-1, -2, ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();

        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();

        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();

        public AppearanceObject HorzLine { get; } = new AppearanceObject();

        public AppearanceObject OddRow { get; } = new AppearanceObject();

        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }

        public bool AutoExpandAllGroups { get; set; }

        public DefaultBoolean AllowAddRows { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;

        public bool AllowFilter { get; set; } = true;

        public bool AllowGroup { get; set; } = true;

        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; }

        public bool AllowFilterEditor { get; set; }

        public bool AllowMRUFilterList { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;

        public bool EnableFooterMenu { get; set; } = true;

        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public bool EnableAppearanceHideSelection { get; set; } = true;

        public bool MultiSelect { get; set; }

        private GridMultiSelectMode multiSelectMode;

        public GridMultiSelectMode MultiSelectMode
        {
            get => multiSelectMode;
            set
            {
                multiSelectMode = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public int CheckBoxSelectorColumnWidth { get; set; }

        internal event EventHandler Changed;
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;

        public bool EnableAppearanceOddRow { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        public Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowColumnHeaders { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;

        public bool ShowDetailButtons { get; set; } = true;

        public NewItemRowPosition NewItemRowPosition { get; set; }

        public DefaultBoolean ShowHorizontalLines { get; set; }

        public DefaultBoolean ShowVerticalLines { get; set; }
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }

        public int FindDelay { get; set; } = 1000;

        public bool ShowCloseButton { get; set; } = true;

        public bool ShowFindButton { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool PrintHeader { get; set; } = true;
    }

    public enum GridMenuType { User, Group, Row }

    public enum DrawFocusRectStyle { RowFocus }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DXPopupMenu menu, GridHitInfo hitInfo, Point point)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
            Point = point;
        }

        public GridMenuType MenuType { get; }

        public DXPopupMenu Menu { get; set; }

        public GridHitInfo HitInfo { get; }

        public Point Point { get; }

        public bool Allow { get; set; } = true;
    }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public class GridMenuEventArgs : PopupMenuShowingEventArgs
    {
        public GridMenuEventArgs(GridMenuType menuType, DXPopupMenu menu, GridHitInfo hitInfo, Point point)
            : base(menuType, menu, hitInfo, point)
        {
        }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowCellStyleEventArgs : CustomRowCellEventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column) : base(rowHandle, column)
        {
        }
    }

    public class GridView : ColumnView
    {
        private readonly List<object> rows = new List<object>();
        private readonly List<int> shownHandles = new List<int>();
        private readonly List<GroupInfo> groups = new List<GroupInfo>();
        private readonly HashSet<string> collapsedGroups = new HashSet<string>();
        private int dataUpdateCount;
        private int groupCount;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private bool filling;
        private CellValueChangedEventArgs pendingEdit;
        private object newItemRow;
        private GridColumn focusedColumn;
        private object editStartValue;

        private class GroupInfo
        {
            public string Key;
            public string Text;
            public List<int> DataRows = new List<int>();
        }

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            ActiveFilter.Changed += (s, e) => RefreshData();
            OptionsSelection.Changed += (s, e) => ApplySelectionMode();
        }

        public GridColumnCollection Columns { get; }

        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();

        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();

        public ViewFilter ActiveFilter { get; } = new ViewFilter();

        public event RowCellStyleEventHandler RowCellStyle;

        public event GridMenuEventHandler ShowGridMenu;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        public event CellValueChangedEventHandler CellValueChanged;

        public event SelectionChangedEventHandler SelectionChanged;

        public event CancelEventHandler ShowingEditor;

        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public event EventHandler StartGrouping;

        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public event InitNewRowEventHandler InitNewRow;

        public event RowObjectEventHandler RowUpdated;

        public event FocusedColumnChangedEventHandler FocusedColumnChanged;

        // Never raised: the inner grid's columns have no filter list.
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;

        public int DataRowCount => rows.Count;

        public int GroupCount
        {
            get => GroupedColumns.Count;
            set => groupCount = value;
        }

        public object DataSource => GridControl?.DataSource;

        public List<GridColumn> GroupedColumns
        {
            get
            {
                var grouped = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
                return grouped.Count > 0 ? grouped : SortInfo.Take(groupCount).Select(s => s.Column).ToList();
            }
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                var index = shownHandles.IndexOf(value);
                if (Grid != null && index >= 0 && index < Grid.Rows.Count)
                {
                    var keptRows = OptionsSelection.MultiSelect && Grid.Rows[index].Selected
                        ? Grid.SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index).ToList()
                        : new List<int>();
                    Grid.ClearSelection();
                    Grid.CurrentCell = Grid.Rows[index].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                    if (Grid.SelectionMode != DataGridViewSelectionMode.CellSelect)
                    {
                        Grid.Rows[index].Selected = true;
                    }
                    foreach (var keptRow in keptRows.Where(row => row < Grid.Rows.Count))
                    {
                        Grid.Rows[keptRow].Selected = true;
                    }
                }
                SetFocusedRow(value);
            }
        }

        protected virtual bool HeadersVisible => OptionsView.ShowColumnHeaders;

        private DataGridView Grid => GridControl?.MainView == this ? GridControl.InnerGrid : null;

        public object GetRow(int rowHandle)
        {
            if (IsNewItemRow(rowHandle))
            {
                return newItemRow;
            }
            return IsDataRow(rowHandle) ? rows[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public void PostEditor()
        {
            var edit = pendingEdit;
            pendingEdit = null;
            if (edit != null)
            {
                SetRowCellValue(edit.RowHandle, edit.Column, edit.Value);
            }
            else if (Grid != null && Grid.IsCurrentCellInEditMode)
            {
                Grid.EndEdit();
            }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                return Grid == null || Grid.CurrentCell == null ? null : Grid.CurrentCell.OwningColumn.Tag as GridColumn;
            }
            set
            {
                var index = shownHandles.IndexOf(focusedRowHandle);
                var gridColumn = Grid == null ? null : Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value);
                if (index >= 0 && gridColumn != null)
                {
                    Grid.CurrentCell = Grid.Rows[index].Cells[gridColumn.Index];
                }
            }
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            var list = GridControl.DataSource as IList;
            return list != null && IsDataRow(rowHandle) ? list.IndexOf(rows[rowHandle]) : GridControl.InvalidRowHandle;
        }

        public bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count;
        }

        public bool IsValidDataRow(int rowHandle)
        {
            return IsDataRow(rowHandle);
        }

        public bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && -rowHandle <= groups.Count;
        }

        public IEnumerable<int> GetDataRowHandlesOfGroup(int groupRowHandle)
        {
            return IsGroupRow(groupRowHandle) ? groups[-groupRowHandle - 1].DataRows : Enumerable.Empty<int>();
        }

        public int[] GetSelectedRows()
        {
            if (Grid == null)
            {
                return new int[0];
            }
            if (!OptionsSelection.MultiSelect)
            {
                return focusedRowHandle == GridControl.InvalidRowHandle ? new int[0] : new[] { focusedRowHandle };
            }
            var indexes = Grid.SelectionMode == DataGridViewSelectionMode.CellSelect
                ? Grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct()
                : Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index);
            return indexes.OrderBy(i => i).Where(i => i < shownHandles.Count).Select(i => shownHandles[i]).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            var index = shownHandles.IndexOf(rowHandle);
            if (Grid != null && index >= 0)
            {
                Grid.Rows[index].Selected = true;
            }
        }

        public void ClearSelection()
        {
            Grid?.ClearSelection();
        }

        public bool IsRowSelected(int rowHandle)
        {
            return GetSelectedRows().Contains(rowHandle);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null)
            {
                return null;
            }
            if (IsUnbound(column, row))
            {
                var args = new CustomColumnDataEventArgs(column, ListSourceRowIndex(row), row, null, true);
                CustomUnboundColumnData?.Invoke(this, args);
                return args.Value;
            }
            return RecordFields.GetValue(row, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return GetRowCellValue(rowHandle, Columns[fieldName]);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null)
            {
                return;
            }
            if (IsUnbound(column, row))
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, ListSourceRowIndex(row), row, value, false));
            }
            else
            {
                RecordFields.SetValue(row, column.FieldName, value);
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            RefreshRow(rowHandle);
        }

        private static bool IsUnbound(GridColumn column, object row)
        {
            return column.UnboundType != UnboundColumnType.Bound && row.GetType().GetProperty(column.FieldName) == null;
        }

        /// <summary>
        /// Only the column's DisplayFormat makes the text here; in DevExpress the column's editor
        /// (for instance a lookup) and the CustomColumnDisplayText event can change it too.
        /// </summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return column.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, column));
        }

        /// <summary>
        /// Only cells, column headers and empty space are told apart here; a click on a row header
        /// or any other area gives None, while DevExpress reports such parts as the row indicator
        /// separately.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            if (Grid == null)
            {
                return info;
            }
            var hit = Grid.HitTest(point.X, point.Y);
            if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex < shownHandles.Count)
            {
                info.HitTest = GridHitTest.RowCell;
                info.RowHandle = shownHandles[hit.RowIndex];
                info.Column = Grid.Columns[hit.ColumnIndex].Tag as GridColumn;
            }
            else if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                info.HitTest = GridHitTest.Column;
                info.Column = Grid.Columns[hit.ColumnIndex].Tag as GridColumn;
            }
            else if (hit.Type == DataGridViewHitTestType.None)
            {
                info.HitTest = GridHitTest.EmptyRow;
            }
            return info;
        }

        public void ExpandAllGroups()
        {
            collapsedGroups.Clear();
            Fill();
        }

        public void CollapseAllGroups()
        {
            foreach (var group in groups)
            {
                collapsedGroups.Add(group.Key);
            }
            Fill();
        }

        public void BeginDataUpdate()
        {
            dataUpdateCount++;
        }

        public void EndDataUpdate()
        {
            if (--dataUpdateCount == 0)
            {
                RefreshData();
            }
        }

        public void RefreshRow(int rowHandle)
        {
            var index = shownHandles.IndexOf(rowHandle);
            if (Grid != null && index >= 0)
            {
                var wasFilling = filling;
                filling = true;
                FillRow(Grid.Rows[index], rowHandle);
                filling = wasFilling;
            }
        }

        public override void RefreshData()
        {
            if (dataUpdateCount > 0 || GridControl == null)
            {
                return;
            }
            var selectedRows = OptionsSelection.MultiSelect && Grid != null && Grid.SelectionMode != DataGridViewSelectionMode.CellSelect
                ? GetSelectedRows().Select(GetRow).ToList()
                : new List<object>();
            rows.Clear();
            if (OptionsBehavior.AutoExpandAllGroups)
            {
                collapsedGroups.Clear();
            }
            var source = GridControl.DataSource as IEnumerable;
            if (source != null && !(source is string))
            {
                rows.AddRange(source.Cast<object>().Where(row => row != newItemRow && PassesFilter(row)));
            }
            SortRows();
            Fill();
            foreach (var row in selectedRows)
            {
                SelectRow(FindRowHandle(row));
            }
        }

        private int ListSourceRowIndex(object row)
        {
            var list = GridControl == null ? null : GridControl.DataSource as IList;
            return list != null ? list.IndexOf(row) : rows.IndexOf(row);
        }

        internal void GroupingChanged()
        {
            StartGrouping?.Invoke(this, EventArgs.Empty);
            RefreshData();
        }

        internal void LayoutChanged()
        {
            if (GridControl != null && dataUpdateCount == 0)
            {
                Fill();
            }
        }

        internal void ShowContextMenu(Point point)
        {
            if (Grid != null && Grid.IsCurrentCellInEditMode)
            {
                Grid.EndEdit();
            }
            var hitInfo = CalcHitInfo(point);
            if (hitInfo.InRow && !IsRowSelected(hitInfo.RowHandle))
            {
                FocusedRowHandle = hitInfo.RowHandle;
            }
            if (hitInfo.InRow && Grid != null && Grid.SelectionMode == DataGridViewSelectionMode.CellSelect &&
                !GetSelectedCells().Any(cell => cell.RowHandle == hitInfo.RowHandle && cell.Column == hitInfo.Column))
            {
                Grid.ClearSelection();
                FocusedRowHandle = hitInfo.RowHandle;
                FocusedColumn = hitInfo.Column;
            }
            // A right-click that is not on a row cell, a column header included, gets the User
            // type and an empty menu, which is shown only if a handler adds items; DevExpress
            // gives a header its own column menu with built-in items.
            var args = new GridMenuEventArgs(hitInfo.InRow ? GridMenuType.Row : GridMenuType.User, new DXPopupMenu(), hitInfo, point);
            PopupMenuShowing?.Invoke(this, args);
            ShowGridMenu?.Invoke(this, args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0)
            {
                args.Menu.CreateContextMenu().Show(GridControl, point);
            }
        }

        public virtual IEnumerable<GridColumn> VisibleColumns => Columns.Where(c => c.Visible && !GroupedColumns.Contains(c)).OrderBy(c => c.VisibleIndex);

        public int FindRowHandle(object row)
        {
            var index = rows.IndexOf(row);
            return index < 0 ? GridControl.InvalidRowHandle : index;
        }

        /// <summary>
        /// Every criterion must hold, as if all were joined by And, and each compares the
        /// lower-cased text of the value for equality only; a null field never matches, not even an
        /// empty value. DevExpress evaluates the whole criteria, with Or, other operators and typed
        /// values.
        /// </summary>
        private bool PassesFilter(object row)
        {
            return ActiveFilter.Criteria.All(c => Equals(ToFilterText(RecordFields.GetValue(row, c.Key)), c.Value));
        }

        private static string ToFilterText(object value)
        {
            return value?.ToString().ToLowerInvariant();
        }

        private void SortRows()
        {
            var grouped = GroupedColumns;
            var keys = grouped
                .Select(c => SortInfo.FirstOrDefault(s => s.Column == c) ?? new GridColumnSortInfo(c, ColumnSortOrder.Ascending))
                .Concat(SortInfo.Where(s => !grouped.Contains(s.Column)))
                .Concat(Columns.Where(c => c.SortOrder != ColumnSortOrder.None && !grouped.Contains(c) && SortInfo.All(s => s.Column != c))
                    .Select(c => new GridColumnSortInfo(c, c.SortOrder)))
                .ToList();
            if (keys.Count == 0)
            {
                return;
            }
            var values = rows.Select(r => keys.Select(k => IsUnbound(k.Column, r) ? null : RecordFields.GetValue(r, k.Column.FieldName)).ToArray()).ToList();
            var order = Enumerable.Range(0, rows.Count).ToList();
            order.Sort((a, b) =>
            {
                for (var i = 0; i < keys.Count; i++)
                {
                    var result = CompareCustom(keys[i], rows[a], rows[b]) ?? RecordFields.Compare(values[a][i], values[b][i]);
                    if (result != 0)
                    {
                        return keys[i].SortOrder == ColumnSortOrder.Descending ? -result : result;
                    }
                }
                return a.CompareTo(b);
            });
            var sorted = order.Select(i => rows[i]).ToList();
            rows.Clear();
            rows.AddRange(sorted);
        }

        private int? CompareCustom(GridColumnSortInfo key, object row1, object row2)
        {
            if (key.Column.SortMode != ColumnSortMode.Custom || CustomColumnSort == null)
            {
                return null;
            }
            var args = new CustomColumnSortEventArgs(key.Column, row1, row2, key.SortOrder);
            CustomColumnSort(this, args);
            if (!args.Handled)
            {
                return null;
            }
            return key.SortOrder == ColumnSortOrder.Descending ? -args.Result : args.Result;
        }

        private void Fill()
        {
            var grid = Grid;
            if (grid == null)
            {
                return;
            }
            filling = true;
            var previousFocus = focusedRowHandle;
            grid.Rows.Clear();
            grid.Columns.Clear();
            shownHandles.Clear();
            grid.MultiSelect = OptionsSelection.MultiSelect;
            ApplySelectionMode();
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            grid.ColumnHeadersVisible = HeadersVisible;
            if (OptionsView.EnableAppearanceOddRow && !Appearance.OddRow.BackColor.IsEmpty)
            {
                grid.AlternatingRowsDefaultCellStyle.BackColor = Appearance.OddRow.BackColor;
            }
            if (!Appearance.SelectedRow.BackColor.IsEmpty)
            {
                grid.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
            }
            if (!Appearance.SelectedRow.ForeColor.IsEmpty)
            {
                grid.DefaultCellStyle.SelectionForeColor = Appearance.SelectedRow.ForeColor;
            }
            if (!Appearance.HorzLine.ForeColor.IsEmpty)
            {
                grid.GridColor = Appearance.HorzLine.ForeColor;
            }
            foreach (var column in VisibleColumns)
            {
                DataGridViewColumn gridColumn;
                var items = column.ColumnEdit == null ? null : column.ColumnEdit.GetItems();
                if (items != null)
                {
                    var comboColumn = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton };
                    comboColumn.Items.AddRange(items.ToArray());
                    gridColumn = comboColumn;
                }
                else if (IsBooleanColumn(column))
                {
                    gridColumn = new DataGridViewCheckBoxColumn();
                }
                else
                {
                    gridColumn = new DataGridViewTextBoxColumn();
                }
                gridColumn.HeaderText = column.GetCaption();
                gridColumn.Width = Math.Max(column.Width, 20);
                gridColumn.FillWeight = gridColumn.Width;
                gridColumn.Tag = column;
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                // Mono's grid misses the first click of a row: the view toggles check boxes itself (CellMouseClick).
                gridColumn.ReadOnly = column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit || gridColumn is DataGridViewCheckBoxColumn;
                if (column.SortOrder != ColumnSortOrder.None)
                {
                    gridColumn.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                }
                grid.Columns.Add(gridColumn);
            }
            if (OptionsView.ColumnAutoWidth && grid.Columns.Count > 0)
            {
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            BuildGroups();
            if (grid.Columns.Count > 0)
            {
                AddShownRows(grid);
            }
            if (grid.Columns.Count > 0 && ShowsNewItemRow)
            {
                AddRow(grid, GridControl.NewItemRowHandle);
            }
            filling = false;
            var focus = shownHandles.Contains(previousFocus) ? previousFocus : shownHandles.Cast<int?>().FirstOrDefault(h => h >= 0) ?? GridControl.InvalidRowHandle;
            FocusedRowHandle = focus;
        }

        private void BuildGroups()
        {
            groups.Clear();
            var groupColumns = GroupedColumns;
            if (groupColumns.Count == 0)
            {
                return;
            }
            for (var handle = 0; handle < rows.Count; handle++)
            {
                var values = groupColumns.Select(c => GetRowCellValue(handle, c)).ToList();
                var key = string.Join("\u0001", values.Select(v => v?.ToString()));
                if (groups.Count == 0 || groups[groups.Count - 1].Key != key)
                {
                    groups.Add(new GroupInfo
                    {
                        Key = key,
                        Text = string.Join(" / ", groupColumns.Select((c, i) => c.GetCaption() + ": " + c.DisplayFormat.GetDisplayText(values[i])))
                    });
                }
                groups[groups.Count - 1].DataRows.Add(handle);
            }
        }

        private void AddShownRows(DataGridView grid)
        {
            if (groups.Count == 0)
            {
                for (var handle = 0; handle < rows.Count; handle++)
                {
                    AddRow(grid, handle);
                }
                return;
            }
            for (var i = 0; i < groups.Count; i++)
            {
                var group = groups[i];
                // A group that isn't in collapsedGroups is shown open, so new groups start
                // expanded here; in DevExpress groups start collapsed unless AutoExpandAllGroups
                // is set or they are expanded in code.
                var collapsed = collapsedGroups.Contains(group.Key);
                var index = grid.Rows.Add();
                var row = grid.Rows[index];
                row.Tag = (collapsed ? "+ " : "- ") + group.Text + " (" + group.DataRows.Count + ")";
                row.ReadOnly = true;
                shownHandles.Add(-i - 1);
                if (!collapsed)
                {
                    foreach (var handle in group.DataRows)
                    {
                        AddRow(grid, handle);
                    }
                }
            }
        }

        private void AddRow(DataGridView grid, int handle)
        {
            var index = grid.Rows.Add();
            shownHandles.Add(handle);
            FillRow(grid.Rows[index], handle);
        }

        private void FillRow(DataGridViewRow gridRow, int handle)
        {
            foreach (DataGridViewCell cell in gridRow.Cells)
            {
                var column = (GridColumn)cell.OwningColumn.Tag;
                var value = GetRowCellValue(handle, column);
                var args = new RowCellCustomDrawEventArgs(handle, column, cell is DataGridViewCheckBoxCell ? null : column.DisplayFormat.GetDisplayText(value))
                {
                    Cell = new GridCellInfo(cell == gridRow.DataGridView?.CurrentCell ? GridRowCellState.Focused : GridRowCellState.Default)
                };
                args.Appearance.Font = cell.InheritedStyle.Font;
                args.Appearance.Options.UseFont = false;
                // Raised once for each cell when its row is filled, not at every paint as in
                // DevExpress; only the display text and appearance the handler leaves in the
                // arguments are used.
                RaiseCustomDrawCell(args);
                var combo = cell as DataGridViewComboBoxCell;
                if (combo != null)
                {
                    // A row's value may be none of the items offered for the focused row (e.g. another product's size).
                    if (value != null && !combo.Items.Contains(value))
                    {
                        combo.Items.Add(value);
                    }
                    cell.Value = value;
                }
                else
                {
                    cell.Value = cell is DataGridViewCheckBoxCell ? (object)Equals(value, true) : args.DisplayText;
                }
                var style = new RowCellStyleEventArgs(handle, column);
                // Also raised only when the row is filled (by Fill or RefreshRow), so a style that
                // depends on focus or selection changes only when the row is filled again;
                // DevExpress raises this event each time a cell is drawn.
                RowCellStyle?.Invoke(this, style);
                style.Appearance.ApplyTo(cell.Style);
                args.Appearance.ApplyTo(cell.Style);
            }
        }

        private void RaiseCustomDrawCell(RowCellCustomDrawEventArgs args)
        {
            CustomDrawCell?.Invoke(this, args);
        }

        private bool IsBooleanColumn(GridColumn column)
        {
            if (column.UnboundType == UnboundColumnType.Boolean || column.ColumnEdit is RepositoryItemCheckEdit)
            {
                return true;
            }
            return rows.Count > 0 && column.UnboundType == UnboundColumnType.Bound && RecordFields.GetValue(rows[0], column.FieldName) is bool;
        }

        internal void Attach(DataGridView grid)
        {
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!filling && grid.CurrentCell != null && grid.CurrentCell.RowIndex < shownHandles.Count)
                {
                    SetFocusedRow(shownHandles[grid.CurrentCell.RowIndex]);
                }
                if (!filling && FocusedColumn != null && FocusedColumn != focusedColumn)
                {
                    var previous = focusedColumn;
                    focusedColumn = FocusedColumn;
                    FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, focusedColumn));
                }
            };
            grid.SelectionChanged += (s, e) =>
            {
                if (!filling)
                {
                    SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
                }
            };
            // One click anywhere on a group row opens or closes it here; DevExpress does so on a
            // double-click or on the group's expand button.
            grid.CellClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.RowIndex < shownHandles.Count && IsGroupRow(shownHandles[e.RowIndex]))
                {
                    var key = groups[-shownHandles[e.RowIndex] - 1].Key;
                    if (!collapsedGroups.Remove(key))
                    {
                        collapsedGroups.Add(key);
                    }
                    Fill();
                }
            };
            // OptionsCustomization.AllowSort and the Shift and Ctrl keys are not read: every left
            // click on a header replaces the whole sort by that column alone. DevExpress doesn't
            // sort on a click when AllowSort is false, and Shift+click adds the column to the
            // current sort.
            grid.ColumnHeaderMouseClick += (s, e) =>
            {
                var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
                if (e.Button != MouseButtons.Left || column == null)
                {
                    return;
                }
                var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                SortInfo.Clear();
                foreach (var other in Columns)
                {
                    other.SetSortOrder(ColumnSortOrder.None);
                }
                SortInfo.Add(new GridColumnSortInfo(column, order));
                RefreshData();
            };
            grid.RowPostPaint += (s, e) =>
            {
                var groupText = grid.Rows[e.RowIndex].Tag as string;
                if (groupText == null)
                {
                    return;
                }
                var bounds = new Rectangle(e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width - 1, e.RowBounds.Height - 1);
                var selected = grid.Rows[e.RowIndex].Selected;
                using (var back = new SolidBrush(selected ? grid.DefaultCellStyle.SelectionBackColor : SystemColors.ControlLight))
                    e.Graphics.FillRectangle(back, bounds);
                using (var font = new Font(grid.Font, FontStyle.Bold))
                    TextRenderer.DrawText(e.Graphics, groupText, font, bounds,
                        selected ? grid.DefaultCellStyle.SelectionForeColor : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            };
            // Mono's list cell tells a choice only when the cell is left: the choice is taken at once.
            grid.EditingControlShowing += (s, e) =>
            {
                var comboBox = e.Control as ComboBox;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged -= ListItemChosen;
                    comboBox.SelectedIndexChanged += ListItemChosen;
                }
            };
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (IsChoiceCell(grid.CurrentCell) && grid.IsCurrentCellDirty)
                {
                    grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            grid.CellValueChanged += (s, e) =>
            {
                var column = e.ColumnIndex < 0 ? null : grid.Columns[e.ColumnIndex].Tag as GridColumn;
                if (!filling && e.RowIndex >= 0 && column != null && IsChoiceCell(grid.Rows[e.RowIndex].Cells[e.ColumnIndex]))
                {
                    EditCellLater(grid, shownHandles[e.RowIndex], column, grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                }
            };
            grid.CellMouseClick += (s, e) =>
            {
                var column = e.ColumnIndex < 0 ? null : grid.Columns[e.ColumnIndex].Tag as GridColumn;
                if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.RowIndex >= shownHandles.Count || column == null ||
                    !(IsDataRow(shownHandles[e.RowIndex]) || IsNewItemRow(shownHandles[e.RowIndex])) || grid.ReadOnly || column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit)
                {
                    return;
                }
                if (grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    var args = new CancelEventArgs();
                    if (ShowingEditor != null)
                    {
                        ShowingEditor(this, args);
                    }
                    var value = GetRowCellValue(shownHandles[e.RowIndex], column);
                    if (!args.Cancel)
                    {
                        EditCell(shownHandles[e.RowIndex], column, !(value is bool && (bool)value));
                    }
                }
                else if (grid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn && grid.BeginEdit(true))
                {
                    var comboBox = grid.EditingControl as ComboBox;
                    if (comboBox != null)
                    {
                        comboBox.DroppedDown = true;
                    }
                }
            };
            grid.CellBeginEdit += (s, e) =>
            {
                editStartValue = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
                var args = new CancelEventArgs();
                if (ShowingEditor != null)
                {
                    ShowingEditor(this, args);
                }
                var combo = grid.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell;
                var editor = column == null || e.RowIndex >= shownHandles.Count ? null : GetCellEditor(shownHandles[e.RowIndex], column);
                args.Cancel = args.Cancel || (editor != null && editor.ReadOnly);
                if (!args.Cancel && combo != null && editor != null && editor.GetItems() != null)
                {
                    // The editor's items may have changed since the column was built (e.g. the sizes of the row's product).
                    combo.Items.Clear();
                    combo.Items.AddRange(editor.GetItems().ToArray());
                }
                e.Cancel = args.Cancel;
            };
            grid.CellEndEdit += (s, e) =>
            {
                var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
                var edited = !filling && !Equals(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, editStartValue);
                if (edited && e.RowIndex < shownHandles.Count && column != null && !IsChoiceCell(grid.Rows[e.RowIndex].Cells[e.ColumnIndex])
                    && !grid.Columns[e.ColumnIndex].ReadOnly)
                {
                    EditCellLater(grid, shownHandles[e.RowIndex], column, ParseCell(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, column));
                }
            };
        }

        private void RefuseEdit(int rowHandle)
        {
            if (Grid != null && Grid.IsCurrentCellInEditMode)
            {
                Grid.CancelEdit();
                Grid.EndEdit();
            }
            RefreshRow(rowHandle);
        }

        private void ListItemChosen(object sender, EventArgs e)
        {
            var chosen = ((ComboBox)sender).Text;
            var shown = Grid == null || Grid.CurrentCell == null ? null : Grid.CurrentCell.FormattedValue as string;
            if (Grid != null && Grid.IsCurrentCellInEditMode && chosen != (shown ?? string.Empty))
            {
                // A key typed into the open list chooses an item too; Mono's list fails once the edit ends under it.
                ((ComboBox)sender).DroppedDown = false;
                Grid.NotifyCurrentCellDirty(true);
                Grid.EndEdit();
            }
        }

        // Once the grid has ended its own handling of the edit: the edit may show the rows anew.
        private void EditCellLater(DataGridView grid, int rowHandle, GridColumn column, object value)
        {
            if (grid.IsHandleCreated)
            {
                grid.BeginInvoke((Action)(() => EditCell(rowHandle, column, value)));
            }
            else
            {
                EditCell(rowHandle, column, value);
            }
        }

        private static bool IsChoiceCell(DataGridViewCell cell)
        {
            return cell is DataGridViewComboBoxCell || cell is DataGridViewCheckBoxCell;
        }

        public void EditCell(int rowHandle, GridColumn column, object value)
        {
            var item = GetCellEditor(rowHandle, column);
            if (item != null && item.ReadOnly)
            {
                RefuseEdit(rowHandle);
                return;
            }
            if (IsNewItemRow(rowHandle) && newItemRow == null)
            {
                StartNewItem();
            }
            if (item != null)
            {
                value = item.ParseEditValue(value);
                if (!item.RaiseEditValueChanging(this, GetRowCellValue(rowHandle, column), value))
                {
                    RefuseEdit(rowHandle);
                    return;
                }
                pendingEdit = new CellValueChangedEventArgs(rowHandle, column, value);
                var checkEdit = item as RepositoryItemCheckEdit;
                if (checkEdit != null)
                {
                    using (var editor = new CheckEdit { Checked = value is bool && (bool)value })
                    {
                        checkEdit.RaiseCheckedChanged(editor);
                    }
                }
                item.RaiseEditValueChanged(this);
                if (pendingEdit == null)
                {
                    return;
                }
                pendingEdit = null;
            }
            SetRowCellValue(rowHandle, column, value);
        }

        private object ParseCell(object value, GridColumn column)
        {
            var current = GetRowCellValue(FocusedRowHandle, column);
            var row = GetRow(FocusedRowHandle);
            var property = row == null ? null : row.GetType().GetProperty(column.FieldName);
            var isDecimal = property != null && (property.PropertyType == typeof(decimal) || property.PropertyType == typeof(decimal?));
            var text = value as string;
            if (text != null && (current is decimal || isDecimal || column.UnboundType == UnboundColumnType.Decimal))
            {
                return decimal.TryParse(text, out var number) ? (object)number : null;
            }
            return value;
        }

        private void SetFocusedRow(int handle)
        {
            if (handle == focusedRowHandle)
            {
                return;
            }
            var previous = focusedRowHandle;
            focusedRowHandle = handle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
        }

        protected override void OnGridControlChanged()
        {
            Attach(GridControl.InnerGrid);
        }

        /// <summary>
        /// The new item row is shown only with AllowAddRows set to True, at the bottom and over an
        /// IBindingList; DevExpress also shows it when AllowAddRows is Default and the source
        /// allows new rows, and can place it at the top.
        /// </summary>
        private bool ShowsNewItemRow => OptionsBehavior.AllowAddRows == DefaultBoolean.True && OptionsView.NewItemRowPosition == NewItemRowPosition.Bottom
                                        && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && GridControl.DataSource is IBindingList;

        public bool IsNewItemRow(int rowHandle)
        {
            return rowHandle == GridControl.NewItemRowHandle;
        }

        /// <summary>
        /// Only a row begun in the new item row is committed and reported by RowUpdated here;
        /// DevExpress also raises RowUpdated when edits of an existing row are posted.
        /// </summary>
        public void UpdateCurrentRow()
        {
            if (!IsNewItemRow(FocusedRowHandle) || newItemRow == null)
            {
                return;
            }
            var row = newItemRow;
            newItemRow = null;
            RowUpdated?.Invoke(this, new RowObjectEventArgs(GridControl.NewItemRowHandle, row));
            RefreshData();
            if (FindRowHandle(row) != GridControl.InvalidRowHandle)
            {
                FocusedRowHandle = FindRowHandle(row);
            }
        }

        public GridCell[] GetSelectedCells()
        {
            if (Grid == null)
            {
                return new GridCell[0];
            }
            if (Grid.SelectionMode != DataGridViewSelectionMode.CellSelect)
            {
                return GetSelectedRows().SelectMany(handle => VisibleColumns.Select(column => new GridCell(handle, column))).ToArray();
            }
            return Grid.SelectedCells.Cast<DataGridViewCell>().Where(cell => cell.RowIndex < shownHandles.Count)
                .OrderBy(cell => cell.RowIndex).ThenBy(cell => cell.ColumnIndex)
                .Select(cell => new GridCell(shownHandles[cell.RowIndex], (GridColumn)cell.OwningColumn.Tag)).ToArray();
        }

        public void SelectCells(int startRowHandle, GridColumn startColumn, int endRowHandle, GridColumn endColumn)
        {
            var firstRow = shownHandles.IndexOf(startRowHandle);
            var lastRow = shownHandles.IndexOf(endRowHandle);
            var columns = Grid == null ? new List<int>() : Grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Tag == startColumn || c.Tag == endColumn).Select(c => c.Index).ToList();
            if (firstRow < 0 || lastRow < 0 || columns.Count == 0)
            {
                return;
            }
            for (var row = Math.Min(firstRow, lastRow); row <= Math.Max(firstRow, lastRow); row++)
            {
                if (Grid.SelectionMode != DataGridViewSelectionMode.CellSelect)
                {
                    Grid.Rows[row].Selected = true;
                    continue;
                }
                for (var column = columns.Min(); column <= columns.Max(); column++)
                {
                    Grid.Rows[row].Cells[column].Selected = true;
                }
            }
        }

        public GridViewInfo GetViewInfo()
        {
            return new GridViewInfo(shownHandles.Select(handle => new GridRowInfo(handle)).ToList());
        }

        public void DeleteSelectedRows()
        {
            var list = GridControl.DataSource as IList;
            var items = GetSelectedRows().Where(IsDataRow).Select(GetRow).ToList();
            if (list == null)
            {
                return;
            }
            foreach (var item in items)
            {
                list.Remove(item);
            }
            RefreshData();
        }

        private RepositoryItem GetCellEditor(int rowHandle, GridColumn column)
        {
            var args = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, args);
            return args.RepositoryItem;
        }

        private void StartNewItem()
        {
            dataUpdateCount++;
            newItemRow = ((IBindingList)GridControl.DataSource).AddNew();
            dataUpdateCount--;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
        }

        private void ApplySelectionMode()
        {
            var mode = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                ? DataGridViewSelectionMode.CellSelect
                : DataGridViewSelectionMode.FullRowSelect;
            if (Grid != null && Grid.SelectionMode != mode)
            {
                Grid.SelectionMode = mode;
            }
        }

        public event CustomColumnSortEventHandler CustomColumnSort;

        public void HideEditor()
        {
            if (Grid != null && Grid.IsCurrentCellInEditMode)
            {
                Grid.CancelEdit();
                Grid.EndEdit();
            }
        }

        public void MakeRowVisible(int rowHandle)
        {
            MakeRowVisible(rowHandle, false);
        }

        /// <summary>
        /// The invalidate argument is ignored; DevExpress repaints the row when it is true. The
        /// grid scrolls only when the row isn't displayed, and then the row becomes the top one.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            var index = shownHandles.IndexOf(rowHandle);
            if (Grid != null && index >= 0 && index < Grid.Rows.Count && !Grid.Rows[index].Displayed)
            {
                Grid.FirstDisplayedScrollingRowIndex = index;
            }
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return IsDataRow(rowHandle) || IsGroupRow(rowHandle);
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            var list = GridControl.DataSource as IList;
            return list != null && dataSourceIndex >= 0 && dataSourceIndex < list.Count ? FindRowHandle(list[dataSourceIndex]) : GridControl.InvalidRowHandle;
        }
    }

    public class ViewFilter
    {
        private int updateCount;

        internal Dictionary<string, string> Criteria { get; } = new Dictionary<string, string>();

        internal event EventHandler Changed;

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (--updateCount == 0)
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Clear()
        {
            Criteria.Clear();
            if (updateCount == 0)
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void SetColumnFilter(GridColumn column, ColumnFilterInfo filter)
        {
            Criteria.Remove(column.FieldName);
            if (!string.IsNullOrEmpty(filter.FilterString))
            {
                Add(column, filter);
            }
            else if (updateCount == 0)
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Add(GridColumn column, ColumnFilterInfo filter)
        {
            // Only [Field] = 'value' pairs are read, and each value ends at its first space or
            // quote; any other operator or grouping is dropped. Example: "[Name] = 'Red Wine'"
            // keeps "red", so a row whose Name is "Red Wine" is filtered out. DevExpress parses
            // the full criteria language.
            foreach (Match match in Regex.Matches(filter.FilterString, @"\[([^\]]+)\]\s*=\s*'?([^'\s]*)'?"))
            {
                Criteria[match.Groups[1].Value] = match.Groups[2].Value.ToLowerInvariant();
            }
            if (updateCount == 0)
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    [Flags]
    public enum GridRowCellState { Default = 0, Focused = 1 }

    public class GridCellInfo
    {
        public GridCellInfo(GridRowCellState state)
        {
            State = state;
        }

        public GridRowCellState State { get; }
    }

    public enum GridHitTest { None, RowCell, EmptyRow, Column }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; set; }

        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;

        public GridColumn Column { get; set; }

        public bool InRowCell => HitTest == GridHitTest.RowCell;

        public bool InRow => HitTest == GridHitTest.RowCell && RowHandle != GridControl.InvalidRowHandle;
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        /// <summary>
        /// The click handler is fixed by this constructor and can't be added later; in DevExpress
        /// Click is an event that handlers can subscribe to at any time.
        /// </summary>
        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            Click = click;
        }

        public string Caption { get; }

        public EventHandler Click { get; }
    }

    public class DXPopupMenu
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();

        public ContextMenuStrip CreateContextMenu()
        {
            var menu = new ContextMenuStrip();
            foreach (var item in Items)
            {
                menu.Items.Add(item.Caption, null, item.Click);
            }
            return menu;
        }
    }
}
