using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>The program's grid.</summary>
    public class BrarovoGrid : GridControl
    {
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

        public T GetRow<T>(int rowHandle)
        {
            return (T)GetRow(rowHandle);
        }
    }

    public class BrarovoGridColumn : DevExpress.XtraGrid.Columns.GridColumn
    {
        public string BoundedDataId { get; set; }
    }
}
