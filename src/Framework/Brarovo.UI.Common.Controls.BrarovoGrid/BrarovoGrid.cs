/*
 * A DevExpress grid control that adds a row double-click event, a right-click context menu and
 * clipboard operations. The constructor creates the grid's BrarovoGridClipboard and wires the
 * inner grid's mouse events to the event and the menu. The context menu is rebuilt on every right
 * click. External handlers fill it first, then optional Copy, Cut and Paste items call the
 * clipboard, and an optional Delete item raises ContextAction with the focused row. Helper methods
 * set currency captions on columns and collect row objects. BrarovoGridView forwards focus changes
 * as row objects and carries the per-view clipboard permissions.
 */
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
    public class BrarovoGrid : GridControl
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public BrarovoGrid()
        {
            Clipboard = new BrarovoGridClipboard.BrarovoGridClipboard(this);
            InnerGrid.CellDoubleClick += (s, e) =>
            {
                var view = MainView as GridView;
                // A negative RowIndex means the click was not on a row. The focused row must be a
                // data row, so group rows do not raise the event.
                if (view != null && e.RowIndex >= 0 && view.IsDataRow(view.FocusedRowHandle))
                {
                    // Passes the focused row handle, not the clicked RowIndex.
                    RowDoubleClicked?.Invoke(this, view.FocusedRowHandle);
                }
            };
            InnerGrid.MouseClick += (s, e) => OnMouseClick(e);
            // The menu opens on mouse-up, which ShowContextMenuAt filters down to the right
            // button.
            InnerGrid.MouseUp += (s, e) => ShowContextMenuAt(e);
        }

        public event RowDoubleClicked RowDoubleClicked;

        public event ContextActionDelegate ContextAction;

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

        public void SetDefaultCurrencyCaption(GridColumn column)
        {
            // Appends ", " and the GUI currency name to the current caption, so each call adds one
            // more suffix: "Sum" becomes "Sum, USD".
            column.Caption = string.Format("{0}, {1}", column.GetCaption(), CurrencyHelper.GuiCurrencyName);
            (MainView as GridView)?.RefreshData();
        }

        /// <summary>Applies the user's saved layout of the grid; the grid keeps its designed layout here.</summary>
        public void UpdateSettings()
        {
        }

        public void UpdateSettings(string layoutName)
        {
        }

        public void SetCurrencyCaption(GridColumn column, string currency, string moneyFormat)
        {
            // Uses the caption as a format string. "Price, {0}" with "EUR" becomes "Price, EUR". A
            // caption with no placeholder stays as it is, and stray braces make string.Format
            // throw.
            column.Caption = string.Format(column.GetCaption(), currency);
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            column.DisplayFormat.FormatString = moneyFormat;
            (MainView as GridView)?.RefreshData();
        }

        private void ShowContextMenuAt(MouseEventArgs e)
        {
            var view = MainView as GridView;
            // Nothing is shown unless it is a right click, ShowContextMenu is on and the main view
            // is a GridView.
            if (e.Button != MouseButtons.Right || !ShowContextMenu || view == null)
            {
                return;
            }
            // One menu, emptied each time: an item that a handler adds again shows its text only in the menu it came from.
            menu.Items.Clear();
            // Handler items come first, and the built-in items are added after them.
            OnPopulateContextMenu?.Invoke(this, e, menu.Items);
            var clipboardView = view as BrarovoGridView;
            var bandedView = view as BrarovoBandedGridView;
            if (ShowClipboardMenu && (clipboardView != null || bandedView != null))
            {
                // Clipboard items appear only for the two Brarovo view types. Each item is enabled
                // by that view's Allow flag, and those flags default to false on BrarovoGridView.
                menu.Items.Add("Copy", null, (s, a) => Clipboard.CopyToClipboard()).Enabled = clipboardView != null ? clipboardView.AllowCopy : bandedView.AllowCopy;
                menu.Items.Add("Cut", null, (s, a) => Clipboard.CutToClipBoard()).Enabled = clipboardView != null ? clipboardView.AllowCut : bandedView.AllowCut;
                menu.Items.Add("Paste", null, (s, a) => Clipboard.PasteFromClipBoard()).Enabled = clipboardView != null ? clipboardView.AllowPaste : bandedView.AllowPaste;
            }
            if (ShowDeleteMenuItem)
            {
                // The focused row handle is read when the item is clicked, not when the menu is
                // built.
                menu.Items.Add("Delete", null, (s, a) => ContextAction?.Invoke(this, new ContextMenuActionArgs(view.FocusedRowHandle, ActionType.Delete)));
            }
            // An empty menu is not shown at all.
            if (menu.Items.Count > 0)
            {
                menu.Show(this, e.Location);
            }
        }

        public IEnumerable<T> GetRows<T>(bool onlySelected)
        {
            var view = (GridView)MainView;
            // Without onlySelected, this takes the data row handles 0 to DataRowCount-1 in view
            // order. Rows that are not of type T are dropped. The cast throws if the main view is
            // not a GridView.
            var handles = onlySelected ? view.GetSelectedRows().Where(view.IsDataRow) : Enumerable.Range(0, view.DataRowCount);
            return handles.Select(view.GetRow).OfType<T>().ToList();
        }
    }

    public delegate void RowDoubleClicked(object sender, int rowIndex);

    public enum ActionType
    {
        Delete
    }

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

    public class FocusedDataRecordChangedEventArgs : EventArgs
    {
        public FocusedDataRecordChangedEventArgs(object record)
        {
            // Null when the focused handle has no row object.
            Record = record;
        }

        public object Record { get; }
    }

    public class DefaultMenuItemsFactory
    {
    }

    public class BrarovoGridView : GridView
    {
        public BrarovoGridView()
        {
            // Turns each focus change into the row object at the new handle.
            FocusedRowChanged += (s, e) => FocusedDataRecordChanged?.Invoke(this, new FocusedDataRecordChangedEventArgs(GetRow(e.FocusedRowHandle)));
        }

        public event EventHandler<FocusedDataRecordChangedEventArgs> FocusedDataRecordChanged;

        public string ExcelExportGridHeader { get; set; }

        public bool AllowCopy { get; set; }

        public bool AllowCut { get; set; }

        public bool AllowPaste { get; set; }
    }

    public class BrarovoGridColumn : GridColumn, IBrarovoGridClipboardColumn
    {
        public string BoundedDataId { get; set; }

        /// <summary>
        /// Columns allow copy and paste by default, unlike the view's flags, which default to
        /// false.
        /// </summary>
        public bool AllowCopy { get; set; } = true;

        public bool AllowPaste { get; set; } = true;

        /// <summary>
        /// Satisfies IBrarovoGridClipboardColumn by returning the column itself.
        /// </summary>
        public GridColumn Column => this;
    }
}
