// Stand-in for DevExpress.XtraGrid: a GridControl shows its view's visible columns and the data source's rows in an
// inner DataGridView; the view sorts, groups and filters the rows and raises the events of the DevExpress grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize, IPrintable
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        private object dataSource;
        private BaseView mainView;
        private ToolTipController toolTipController;

        public GridControl()
        {
            InnerGrid = new InnerDataGridView { ReadOnly = true };
            SetUpInnerGrid(InnerGrid);
            InnerGrid.DoubleClick += (s, e) => OnDoubleClick(e);
            InnerGrid.KeyDown += (s, e) => OnKeyDown(e);
            InnerGrid.CellPainting += PaintStrikeout;
            InnerGrid.MouseDown += (s, e) => OnMouseDown(e);
            InnerGrid.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(InnerGrid);
        }

        public DataGridView InnerGrid { get; }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                value?.Attach(this, InnerGrid);
            }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                var oldList = dataSource as IBindingList;
                if (oldList != null)
                {
                    oldList.ListChanged -= DataSourceListChanged;
                }
                dataSource = value;
                var list = value as IBindingList;
                if (list != null)
                {
                    list.ListChanged += DataSourceListChanged;
                }
                MainView?.RefreshData();
            }
        }

        // A list filled after it became the data source is shown when the grid appears.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BeginInvoke((Action)(() =>
            {
                var view = MainView as GridView;
                var list = DataSource as IList;
                if (view != null && view.DataRowCount == 0 && list != null && list.Count > 0)
                {
                    view.RefreshData();
                }
            }));
        }

        private void DataSourceListChanged(object sender, ListChangedEventArgs e)
        {
            MainView?.RefreshData();
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    value.RefreshData();
                }
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public object MenuManager { get; set; }

        public GridEmbeddedNavigator EmbeddedNavigator { get; } = new GridEmbeddedNavigator();

        public GridLevelNode LevelTree { get; } = new GridLevelNode();

        public override bool Focused => base.Focused || InnerGrid.Focused;

        // Mono's grid does not draw struck-out fonts.
        internal static void SetUpInnerGrid(DataGridView grid)
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.BackgroundColor = SystemColors.Window;
            grid.BorderStyle = BorderStyle.None;
            grid.DataError += (s, e) => e.ThrowException = false;
        }

        internal static void PaintStrikeout(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.CellStyle.Font == null || !e.CellStyle.Font.Strikeout || !(e.FormattedValue is string))
            {
                return;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            var width = TextRenderer.MeasureText(e.FormattedValue?.ToString() ?? string.Empty, e.CellStyle.Font).Width;
            var y = e.CellBounds.Top + e.CellBounds.Height / 2;
            using (var pen = new Pen(e.CellStyle.ForeColor))
                e.Graphics.DrawLine(pen, e.CellBounds.Left + 2, y, e.CellBounds.Left + 2 + Math.Min(width, e.CellBounds.Width - 4), y);
            e.Handled = true;
        }

        /// <summary>
        /// Only the inner grid's layout is suspended, so painting and data refreshes still happen
        /// before EndUpdate. DevExpress holds visual updates until EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            InnerGrid.SuspendLayout();
        }

        public void EndUpdate()
        {
            InnerGrid.ResumeLayout();
        }

        public void RefreshDataSource()
        {
            MainView?.RefreshData();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            MainView?.RefreshData();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var view = MainView as GridView;
            if (e.Button == MouseButtons.Right && view != null)
            {
                view.ShowContextMenu(e.Location);
            }
        }
    }

    public class GridEmbeddedNavigator
    {
        public string Name { get; set; }

        public Padding Margin { get; set; }
    }

    public enum ColumnSortMode { Default, Value, Custom }

    public class GridLevelNode
    {
        public string RelationName { get; set; }

        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowMove { get; set; } = true;

        public bool AllowShowHide { get; set; } = true;

        public bool AllowEdit { get; set; } = true;

        public bool ReadOnly { get; set; }

        public bool ShowInCustomizationForm { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public DefaultBoolean AllowSort { get; set; }
    }

    public enum AutoFilterCondition { Contains }

    public class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }

        public bool AllowAutoFilter { get; set; } = true;

        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumn : Component
    {
        private bool visible;
        private int visibleIndex = -1;
        private ColumnSortOrder sortOrder;
        private int groupIndex = -1;
        private ColumnFilterInfo filterInfo = new ColumnFilterInfo();

        public string Name { get; set; }

        public string FieldName { get; set; } = string.Empty;

        public string Caption { get; set; }

        public int Width { get; set; } = 75;

        public object Tag { get; set; }

        public GridView View { get; internal set; }

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (value && visibleIndex < 0 && View != null)
                {
                    visibleIndex = View.Columns.Count(c => c.Visible && c != this);
                }
                if (!value)
                {
                    visibleIndex = -1;
                }
                View?.LayoutChanged();
            }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            // Only this column's index is stored, so another visible column can keep the same
            // index. In DevExpress the other visible columns shift to make room.
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                View?.LayoutChanged();
            }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public UnboundColumnType UnboundType { get; set; }

        public RepositoryItem ColumnEdit { get; set; }

        public ColumnFilterInfo FilterInfo
        {
            get => filterInfo;
            set
            {
                filterInfo = value;
                View?.ActiveFilter.SetColumnFilter(this, value);
            }
        }

        public ColumnSortMode SortMode { get; set; }

        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set { sortOrder = value; View?.RefreshData(); }
        }

        internal void SetSortOrder(ColumnSortOrder order)
        {
            sortOrder = order;
        }

        public int GroupIndex
        {
            get => groupIndex;
            set
            {
                if (groupIndex == value)
                {
                    return;
                }
                groupIndex = value;
                View?.GroupingChanged();
            }
        }

        public virtual string GetCaption()
        {
            return string.IsNullOrEmpty(Caption) ? FieldName : Caption;
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly GridView view;

        public GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public new void Add(GridColumn column)
        {
            column.View = view;
            base.Add(column);
            view.LayoutChanged();
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }

        public new void Remove(GridColumn column)
        {
            base.Remove(column);
            view.LayoutChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }

        public ColumnSortOrder SortOrder { get; }
    }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo()
        {
        }

        public ColumnFilterInfo(string filterString)
        {
            FilterString = filterString;
        }

        public ColumnFilterInfo(GridColumn column, object value)
        {
            FilterString = string.Format("[{0}] = {1}", column.FieldName, value);
        }

        public string FilterString { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Never }

    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                if (value != null)
                {
                    OnGridControlChanged();
                }
            }
        }

        protected virtual void OnGridControlChanged()
        {
        }

        public string Name { get; set; }

        public virtual void RefreshData()
        {
        }

        public void BeginInit()
        {
        }

        public virtual void EndInit()
        {
            RefreshData();
        }
    }

    public class ColumnView : BaseView
    {
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }

        public int FocusedRowHandle { get; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }

        public int ListSourceRowIndex { get; }

        public object Row { get; }

        public object Value { get; set; }

        public bool IsGetData { get; }

        public bool IsSetData => !IsGetData;
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object Value { get; }
    }

    public class CustomRowCellEventArgs : EventArgs
    {
        public CustomRowCellEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomRowCellEventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, string displayText) : base(rowHandle, column)
        {
            DisplayText = displayText;
        }

        public string DisplayText { get; set; }

        public object Cell { get; set; } = new Grid.ViewInfo.GridCellInfo(Grid.ViewInfo.GridRowCellState.Default);
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object rowObject1, object rowObject2, ColumnSortOrder sortOrder)
        {
            Column = column;
            RowObject1 = rowObject1;
            RowObject2 = rowObject2;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }

        public object RowObject1 { get; }

        public object RowObject2 { get; }

        public ColumnSortOrder SortOrder { get; }

        public int Result { get; set; }

        public bool Handled { get; set; }
    }
}
