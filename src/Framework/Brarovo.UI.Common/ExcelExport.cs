/*
 * Writes the visible columns of a grid or tree list to a CSV file in a temp reports folder, using
 * the display texts the control shows, then shows the user the path. Export picks the tree path or
 * the grid path, and each builds a list of text lines. Write names the file through NewFile and
 * hands the lines to SpreadsheetWriter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarovo.UI.Common.Helpers;
using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// One block of a grid export: a caption line followed by the given rows. A null Rows list
    /// means all data rows of the view.
    /// </summary>
    public class ExcelSheetInfo
    {
        public ExcelSheetInfo(IList rows, string caption)
        {
            Rows = rows;
            Caption = caption;
        }

        public IList Rows { get; }

        public string Caption { get; }
    }

    public class ExcelExportParams
    {
        public IPrintable DataSource { get; set; }

        public List<ExcelSheetInfo> Sheets { get; set; }

        public string Header { get; set; }

        public bool AddDateTimeToFileName { get; set; } = true;

        public IWin32Window Owner { get; set; }
    }

    public static class ExcelExport
    {
        public static string ReportsFolder => Path.Combine(Path.GetTempPath(), "BrarovoReports");

        /// <summary>
        /// DataSource must be a TreeList, or a GridControl whose main view is a GridView; anything
        /// else fails the cast.
        /// </summary>
        public static string Export(ExcelExportParams param)
        {
            var tree = param.DataSource as TreeList;
            if (tree != null)
            {
                return ExportTree(tree, param);
            }
            var view = (GridView)((GridControl)param.DataSource).MainView;
            var columns = view.VisibleColumns.ToList();
            // Without Sheets, one block is exported with Header as its caption and all rows. Each
            // block repeats the column header line.
            var sheets = param.Sheets ?? new List<ExcelSheetInfo> { new ExcelSheetInfo(null, param.Header) };
            var lines = new List<IEnumerable<string>>();
            foreach (var sheet in sheets)
            {
                if (!string.IsNullOrEmpty(sheet.Caption))
                {
                    lines.Add(new[] { sheet.Caption });
                }
                lines.Add(columns.Select(c => c.GetCaption()));
                // Listed rows are mapped to grid row handles, so their order in Rows, not the
                // grid's sort, sets the output order.
                var handles = sheet.Rows == null
                    ? Enumerable.Range(0, view.DataRowCount)
                    : sheet.Rows.Cast<object>().Select(view.FindRowHandle);
                lines.AddRange(handles.Select(h => columns.Select(c => view.GetRowCellDisplayText(h, c))));
            }
            // The file is named after the first block's caption.
            return Write(lines, sheets[0].Caption, param);
        }

        private static string ExportTree(TreeList tree, ExcelExportParams param)
        {
            var columns = tree.VisibleColumns.ToList();
            var lines = new List<IEnumerable<string>>();
            if (!string.IsNullOrEmpty(param.Header))
            {
                lines.Add(new[] { param.Header });
            }
            lines.Add(columns.Select(c => c.Caption));
            lines.AddRange(tree.GetNodeList().Select(node => columns.Select(c => node.GetDisplayText(c.FieldName))));
            return Write(lines, param.Header, param);
        }

        private static string Write(List<IEnumerable<string>> lines, string name, ExcelExportParams param)
        {
            var path = NewFile(name ?? "Export", ".csv", param.AddDateTimeToFileName);
            SpreadsheetWriter.Write(path, lines);
            GuiUtil.ShowInfoMessage(param.Owner, "Exported to " + path);
            return path;
        }

        /// <summary>
        /// Characters not allowed in file names become underscores, so a header Sales/Q1 yields
        /// Sales_Q1 plus the _yyyyMMdd_HHmmss_fff stamp and the extension.
        /// </summary>
        public static string NewFile(string name, string extension, bool addDateTime = true)
        {
            Directory.CreateDirectory(ReportsFolder);
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return Path.Combine(ReportsFolder, name + (addDateTime ? DateTime.Now.ToString("_yyyyMMdd_HHmmss_fff") : string.Empty) + extension);
        }
    }
}
