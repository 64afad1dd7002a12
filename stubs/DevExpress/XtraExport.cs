// Stand-in for the spreadsheet writer of DevExpress: writes the rows of a sheet as a CSV file that Excel opens.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.XtraExport
{
    public static class SpreadsheetWriter
    {
        public static void Write(string path, IEnumerable<IEnumerable<string>> rows)
        {
            File.WriteAllLines(path, rows.Select(r => string.Join(",", r.Select(Quote))), new UTF8Encoding(true));
        }

        private static string Quote(string cell)
        {
            cell = cell ?? string.Empty;
            return cell.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + cell.Replace("\"", "\"\"") + "\"" : cell;
        }
    }
}
