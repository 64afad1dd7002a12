// Stand-in for DevExpress reporting (XtraReports): a report is its header fields and a table of rows. Printing writes
// it as an HTML page, exporting as a CSV file that Excel opens; both show it in a plain, non-modal preview window.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraExport;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport
    {
        public string Name { get; set; }

        public List<KeyValuePair<string, string>> HeaderFields { get; } = new List<KeyValuePair<string, string>>();

        public List<string> Columns { get; } = new List<string>();

        public List<string[]> Rows { get; } = new List<string[]>();

        public void ExportToHtml(string path)
        {
            var html = new StringBuilder();
            html.Append("<html><head><meta charset=\"utf-8\"><title>").Append(Encode(Name)).Append("</title></head><body>");
            html.Append("<h1>").Append(Encode(Name)).Append("</h1>");
            foreach (var field in HeaderFields)
            {
                html.Append("<p><b>").Append(Encode(field.Key)).Append(":</b> ").Append(Encode(field.Value)).Append("</p>");
            }
            html.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\"><tr>");
            foreach (var column in Columns)
            {
                html.Append("<th>").Append(Encode(column)).Append("</th>");
            }
            html.Append("</tr>");
            foreach (var row in Rows)
            {
                html.Append("<tr>").Append(string.Concat(row.Select(cell => "<td>" + Encode(cell) + "</td>"))).Append("</tr>");
            }
            html.Append("</table></body></html>");
            File.WriteAllText(path, html.ToString(), new UTF8Encoding(false));
        }

        public void ExportToCsv(string path)
        {
            SpreadsheetWriter.Write(path, new[] { new[] { Name } }
                .Concat(HeaderFields.Select(f => new[] { f.Key, f.Value }))
                .Concat(new[] { Columns.ToArray() })
                .Concat(Rows));
        }

        /// <summary>
        /// The file argument only goes into the window title. The form holds a header label and a
        /// read-only grid with no paging or print commands, unlike the DevExpress print preview.
        /// </summary>
        public Form ShowPreview(string file)
        {
            var form = new Form { Text = Name + " - " + file, Size = new Size(900, 600), StartPosition = FormStartPosition.CenterScreen };
            var header = new Label
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                Padding = new Padding(6),
                Text = string.Join("\n", new[] { Name }.Concat(HeaderFields.Select(f => f.Key + ": " + f.Value)))
            };
            var table = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
            };
            foreach (var column in Columns)
            {
                table.Columns.Add(column, column);
            }
            foreach (var row in Rows)
            {
                table.Rows.Add(row.Cast<object>().ToArray());
            }
            form.Controls.Add(table);
            form.Controls.Add(header);
            form.Show();
            return form;
        }

        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text ?? string.Empty).Replace("\n", "<br>");
        }
    }
}
