/*
 * Copies, cuts and pastes rows between DevExpress grids through one static data object shared by
 * every BrarovoGridClipboard. A pluggable data former turns the selected rows into dictionaries of
 * values. A pluggable loader turns those dictionaries back into objects of the target grid's row
 * type. Paste appends the loaded objects to the grid's IList data source. Events let callers
 * cancel the whole paste or single records, and report the list indexes that were affected. Copy
 * also puts the visible cell texts on the Windows clipboard; cut and paste do not touch it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridClipboard
{
    public enum BrarovoClipboardOperationType
    {
        Copy,
        Cut
    }

    public class BrarovoClipboardData
    {
        public List<Dictionary<string, object>> DataSource { get; } = new List<Dictionary<string, object>>();
    }

    public interface IBrarovoGridClipboardColumn
    {
        GridColumn Column { get; }
    }

    public abstract class BrarovoGridClipboardDataFormer
    {
        protected GridView gridView;

        public abstract BrarovoClipboardData FormClipboardData(BrarovoClipboardOperationType operationType, BrarovoGridClipboard clipboard,
            GridView view);

        /// <summary>
        /// Does nothing unless the clipboard grid's main view is a GridView bound to an IList. It
        /// works from the clipboard's own grid, not from the gridView field.
        /// </summary>
        protected void RemoveDataFromDataSource(IEnumerable<int> rowHandles, BrarovoGridClipboard clipboard)
        {
            var view = clipboard.Grid.MainView as GridView;
            var list = view == null ? null : view.DataSource as IList;
            if (list != null)
            {
                // Row objects are resolved from handles before any removal, so removing from the
                // list cannot shift the handles still to be read. Handles with no row object are
                // skipped.
                foreach (var row in rowHandles.Select(view.GetRow).Where(r => r != null).ToList())
                {
                    list.Remove(row);
                }
                view.RefreshData();
            }
        }
    }

    public abstract class BrarovoGridClipboardDataLoader
    {
        protected abstract object CreateObject(Type gridDataSourceType, Dictionary<string, object> record);

        public IEnumerable<object> LoadRecords(Type gridDataSourceType, BrarovoClipboardData data)
        {
            // Records for which CreateObject returns null are dropped. ToList builds every object
            // at once, before paste starts adding them.
            return data.DataSource.Select(record => CreateObject(gridDataSourceType, record)).Where(o => o != null).ToList();
        }
    }

    public class BrarovoGridClipboard
    {
        public BrarovoGridClipboard(DevExpress.XtraGrid.GridControl grid)
        {
            Grid = grid;
        }

        /// <summary>
        /// Static, so data formed in one grid can be pasted into any other grid. The data stays
        /// after a paste, so pasting again adds the same records again.
        /// </summary>
        public static BrarovoClipboardData Data { get; private set; }

        public DevExpress.XtraGrid.GridControl Grid { get; }

        /// <summary>
        /// Must be set before copy or cut, which call it without a null check.
        /// </summary>
        public BrarovoGridClipboardDataFormer CilpboardDataFormer { get; set; }

        public BrarovoGridClipboardDataLoader ClipboardDataLoader { get; set; }

        public event Action<BrarovoClipboardOperationInfo> BeforePasteFromClipBoard;

        public event Action<BrarovoClipboardOperationInfo> BeforePasteRecord;

        public event Action<BrarovoClipboardOperationDataInfo> AfterPasteFromClipBoard;

        public event Action<BrarovoClipboardOperationDataInfo> AfterCuttingRecord;

        public void CopyToClipboard()
        {
            var view = (GridView)Grid.MainView;
            Data = CilpboardDataFormer.FormClipboardData(BrarovoClipboardOperationType.Copy, this, view);
            var columns = view.VisibleColumns.ToList();
            // Builds one line per selected data row, with tabs between the display texts of the
            // visible columns in view order. Group rows are skipped.
            var text = string.Join(Environment.NewLine, view.GetSelectedRows().Where(view.IsDataRow)
                .Select(h => string.Join("\t", columns.Select(c => view.GetRowCellDisplayText(h, c)))));
            // With nothing selected the text is empty and the Windows clipboard is left as it was.
            if (text.Length > 0)
            {
                Clipboard.SetText(text);
            }
        }

        public void CutToClipBoard()
        {
            var view = (GridView)Grid.MainView;
            var list = (IList)view.DataSource;
            // Indexes are taken before the former runs, because a cut former may remove these rows
            // from the list. A row that is not in the list gives -1.
            var indexes = view.GetSelectedRows().Where(view.IsDataRow).Select(handle => list.IndexOf(view.GetRow(handle))).ToList();
            Data = CilpboardDataFormer.FormClipboardData(BrarovoClipboardOperationType.Cut, this, view);
            AfterCuttingRecord?.Invoke(new BrarovoClipboardOperationDataInfo(indexes));
        }

        public void PasteFromClipBoard()
        {
            var view = (GridView)Grid.MainView;
            var list = view.DataSource as IList;
            // Pasting quietly does nothing when nothing has been copied, no loader is set, or the
            // data source is not an IList.
            if (Data == null || ClipboardDataLoader == null || list == null)
            {
                return;
            }
            var pasteInfo = new BrarovoClipboardOperationInfo(null);
            // A handler sets Cancel to stop the paste before any record is loaded.
            BeforePasteFromClipBoard?.Invoke(pasteInfo);
            if (pasteInfo.Cancel)
            {
                return;
            }
            // Uses the list's first generic argument as the record type: a List<Order> gives
            // Order, and a non-generic list gives object.
            var recordType = list.GetType().GetGenericArguments().FirstOrDefault() ?? typeof(object);
            var indexes = new List<int>();
            foreach (var record in ClipboardDataLoader.LoadRecords(recordType, Data))
            {
                var recordInfo = new BrarovoClipboardOperationInfo(record);
                BeforePasteRecord?.Invoke(recordInfo);
                if (!recordInfo.Cancel)
                {
                    // IList.Add returns the new item's position, and these positions are what
                    // AfterPasteFromClipBoard reports.
                    indexes.Add(list.Add(record));
                }
            }
            view.RefreshData();
            AfterPasteFromClipBoard?.Invoke(new BrarovoClipboardOperationDataInfo(indexes));
        }
    }
}
