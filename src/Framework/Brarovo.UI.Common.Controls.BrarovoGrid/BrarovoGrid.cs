using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Framework.Common.Currency;
using Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridClipboard;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>The program's grid.</summary>
    public class BrarovoGrid : GridControl
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public BrarovoGrid()
        {
            Clipboard = new BrarovoGridClipboard.BrarovoGridClipboard(this);
            InnerGrid.CellDoubleClick += (s, e) =>
            {
                var view = MainView as GridView;
                if (view != null && e.RowIndex >= 0 && view.IsDataRow(view.FocusedRowHandle))
                {
                    RowDoubleClicked?.Invoke(this, view.FocusedRowHandle);
                }
            };
            InnerGrid.MouseClick += (s, e) => OnMouseClick(e);
            InnerGrid.MouseUp += (s, e) => ShowContextMenuAt(e);
        }

        /// <summary>Raised when the user double-clicks a data row, with its handle.</summary>
        public event RowDoubleClicked RowDoubleClicked;

        /// <summary>Raised when the user chooses an action of the grid's own context menu, such as Delete.</summary>
        public event ContextActionDelegate ContextAction;

        /// <summary>Raised while the context menu is built: a handler adds its own items.</summary>
        public event ContexMenuShowedDelegate OnPopulateContextMenu;

        public bool ColumnsRemovingAvailable { get; set; }

        public bool RestoreLayout { get; set; }

        public bool SaveLayout { get; set; }

        public bool ShowAddMenuItem { get; set; }

        public bool ShowClipboardMenu { get; set; }

        public bool ShowContextMenu { get; set; }

        public bool ShowDeleteMenuItem { get; set; }

        public bool ShowEditMenuItem { get; set; }

        public bool UseFieldChooser { get; set; }

        public bool UseMultyColumnSortHelper { get; set; }

        public DefaultMenuItemsFactory MenuItemsFactory { get; set; }

        public BrarovoGridClipboard.BrarovoGridClipboard Clipboard { get; }

        /// <summary>Adds the currency to a column's caption.</summary>
        public void SetDefaultCurrencyCaption(GridColumn column)
        {
            column.Caption = string.Format("{0}, {1}", column.GetCaption(), CurrencyHelper.GuiCurrencyName);
            (MainView as GridView)?.RefreshData();
        }

        /// <summary>Applies the user's saved layout of the grid; the grid keeps its designed layout here.</summary>
        public void UpdateSettings()
        {
        }

        /// <summary>Applies the user's saved layout of the grid under a name; the grid keeps its designed layout here.</summary>
        public void UpdateSettings(string layoutName)
        {
        }

        /// <summary>Puts the currency into a caption that holds {0} and shows the column's values as amounts.</summary>
        public void SetCurrencyCaption(GridColumn column, string currency, string moneyFormat)
        {
            column.Caption = string.Format(column.GetCaption(), currency);
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            column.DisplayFormat.FormatString = moneyFormat;
            (MainView as GridView)?.RefreshData();
        }

        /// <summary>Shows the grid's context menu under a right click: the items the handlers add, then the clipboard and Delete if shown.</summary>
        private void ShowContextMenuAt(MouseEventArgs e)
        {
            var view = MainView as GridView;
            if (e.Button != MouseButtons.Right || !ShowContextMenu || view == null)
            {
                return;
            }
            // One menu, emptied each time: an item that a handler adds again shows its text only in the menu it came from.
            menu.Items.Clear();
            OnPopulateContextMenu?.Invoke(this, e, menu.Items);
            var clipboardView = view as BrarovoGridView;
            if (ShowClipboardMenu && clipboardView != null)
            {
                menu.Items.Add("Copy", null, (s, a) => Clipboard.CopyToClipboard()).Enabled = clipboardView.AllowCopy;
                menu.Items.Add("Cut", null, (s, a) => Clipboard.CutToClipBoard()).Enabled = clipboardView.AllowCut;
                menu.Items.Add("Paste", null, (s, a) => Clipboard.PasteFromClipBoard()).Enabled = clipboardView.AllowPaste;
            }
            if (ShowDeleteMenuItem)
            {
                menu.Items.Add("Delete", null, (s, a) => ContextAction?.Invoke(this, new ContextMenuActionArgs(view.FocusedRowHandle, ActionType.Delete)));
            }
            if (menu.Items.Count > 0)
            {
                menu.Show(this, e.Location);
            }
        }

        /// <summary>The rows shown, or only the selected ones, as T.</summary>
        public IEnumerable<T> GetRows<T>(bool onlySelected)
        {
            var view = (GridView)MainView;
            var handles = onlySelected ? view.GetSelectedRows().Where(view.IsDataRow) : Enumerable.Range(0, view.DataRowCount);
            return handles.Select(view.GetRow).OfType<T>().ToList();
        }
    }

    /// <summary>Handles a double click on a data row of a grid.</summary>
    public delegate void RowDoubleClicked(object sender, int rowIndex);

    /// <summary>An action of a grid's own context menu.</summary>
    public enum ActionType
    {
        Delete
    }

    /// <summary>The action chosen in a grid's context menu and the row it was chosen on.</summary>
    public class ContextMenuActionArgs : EventArgs
    {
        public ContextMenuActionArgs(int rowHandle, ActionType action)
        {
            RowHandle = rowHandle;
            Action = action;
        }

        public int RowHandle { get; }

        public ActionType Action { get; }
    }

    public delegate void ContextActionDelegate(object sender, ContextMenuActionArgs arg);

    public delegate void ContexMenuShowedDelegate(object sender, EventArgs e, ToolStripItemCollection toolStrip);

    /// <summary>The record that has come into focus.</summary>
    public class FocusedDataRecordChangedEventArgs : EventArgs
    {
        public FocusedDataRecordChangedEventArgs(object record)
        {
            Record = record;
        }

        public object Record { get; }
    }

    /// <summary>Makes the items of the grid's own context menu.</summary>
    public class DefaultMenuItemsFactory
    {
    }

    /// <summary>The view of the program's grid.</summary>
    public class BrarovoGridView : GridView
    {
        public BrarovoGridView()
        {
            FocusedRowChanged += (s, e) => FocusedDataRecordChanged?.Invoke(this, new FocusedDataRecordChangedEventArgs(GetRow(e.FocusedRowHandle)));
        }

        /// <summary>Raised when another record comes into focus.</summary>
        public event EventHandler<FocusedDataRecordChangedEventArgs> FocusedDataRecordChanged;

        /// <summary>The header of the sheet when the view is exported to Excel.</summary>
        public string ExcelExportGridHeader { get; set; }

        public bool AllowCopy { get; set; }

        public bool AllowCut { get; set; }

        public bool AllowPaste { get; set; }
    }

    public class BrarovoGridColumn : GridColumn, IBrarovoGridClipboardColumn
    {
        public string BoundedDataId { get; set; }

        /// <summary>Whether the column's values go to the clipboard when rows are copied.</summary>
        public bool AllowCopy { get; set; } = true;

        /// <summary>Whether pasted rows bring their values of this column.</summary>
        public bool AllowPaste { get; set; } = true;

        public GridColumn Column => this;
    }
}
