/*
 * Turns the selected rows of a grid bound to a list of menu change records into clipboard data,
 * removing them from the list on a cut. The public entry rejects a grid with no data source. The
 * private worker then wraps each selected record under one key that the matching loader reads
 * back.
 */
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridClipboard;
using Brarovo.Framework.Common;

namespace Brarovo.UI.MenuManagement
{
    public class MenuChangeRecordClipboardDataFormer: BrarovoGridClipboardDataFormer
    {
        public override BrarovoClipboardData FormClipboardData(BrarovoClipboardOperationType operationType, BrarovoGridClipboard clipboard, GridView gridView)
        {
            if( gridView.DataSource == null )
                throw new BrarovoException("Data source is null.");
            return this.FormClipboardDataImpl(operationType, clipboard, gridView);
        }

        /// <summary>
        /// Key for each copied row's record, which the loader looks up through this same constant.
        /// </summary>
        public const string ClipboardRecordKey = "record";

        private BrarovoClipboardData FormClipboardDataImpl(BrarovoClipboardOperationType operationType, BrarovoGridClipboard clipboard, GridView gridView)
        {
            var dataSource = gridView.DataSource as IList<MenuChangeRecord>;
            if (dataSource == null)
                throw new BrarovoException( $"Incorrect data source type: {gridView.DataSource.GetType()}." );

            this.gridView = gridView;

            var clipboardData = new BrarovoClipboardData();
            var selectedRows = new List<int>(gridView.GetSelectedRows());
            foreach (var rowIndex in selectedRows)
            {
                var dataRow = gridView.GetDataSourceRowIndex(rowIndex);
                // A row handle with no data source index gives a negative value and adds no
                // clipboard entry.
                if (dataRow < 0)
                    continue;
                var record = dataSource[dataRow];
                var rowData = new Dictionary<string, object>();
                rowData[ClipboardRecordKey] = new MenuChangeClipboardRecord(record);
                clipboardData.DataSource.Add(rowData);
            }

            // Removal runs only after every selected record is copied, so the indices read above
            // still match their records.
            if (operationType == BrarovoClipboardOperationType.Cut)
            {
                RemoveDataFromDataSource(selectedRows, clipboard);
            }
            return clipboardData;
        }
    }
}
