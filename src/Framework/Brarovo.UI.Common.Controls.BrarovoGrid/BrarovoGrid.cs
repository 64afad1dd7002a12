using System.Collections.Generic;
using System.Linq;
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
        public BrarovoGrid()
        {
            Clipboard = new BrarovoGridClipboard.BrarovoGridClipboard(this);
        }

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

        /// <summary>The rows shown, or only the selected ones, as T.</summary>
        public IEnumerable<T> GetRows<T>(bool onlySelected)
        {
            var view = (GridView)MainView;
            var handles = onlySelected ? view.GetSelectedRows().Where(view.IsDataRow) : Enumerable.Range(0, view.DataRowCount);
            return handles.Select(view.GetRow).OfType<T>().ToList();
        }
    }

    /// <summary>Makes the items of the grid's own context menu.</summary>
    public class DefaultMenuItemsFactory
    {
    }

    /// <summary>The view of the program's grid.</summary>
    public class BrarovoGridView : GridView
    {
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
