/*
 * Turns any IPrintTemplateContainer into a simple table report and shows it. The readable public
 * properties of container.Properties become header fields, the properties of the first item's type
 * become the columns, and each item becomes a row of texts made by Display. The report is written
 * to a new .csv file when inExcel is set, otherwise to an .html file, then previewed, and the
 * file's path is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Brarovo.UI.Common;
using DevExpress.XtraReports.UI;

namespace Brarovo.UI.PrintTemplates
{
    public class PrintTemplateProvider
    {
        public static readonly PrintTemplateProvider Instance = new PrintTemplateProvider();

        public string ShowReport(IPrintTemplateContainer container, bool inExcel)
        {
            var report = new XtraReport { Name = container.Title };
            if (container.Properties != null)
            {
                report.HeaderFields.AddRange(Fields(container.Properties.GetType())
                    .Select(p => new KeyValuePair<string, string>(p.Name, Display(p.GetValue(container.Properties)))));
            }
            var items = container.Items.Cast<object>().ToList();
            // The columns come from the first item's type alone; with no items there are no
            // columns and no rows.
            var columns = items.Count == 0 ? new List<PropertyInfo>() : Fields(items[0].GetType()).ToList();
            report.Columns.AddRange(columns.Select(c => c.Name));
            report.Rows.AddRange(items.Select(item => columns.Select(c => Display(c.GetValue(item))).ToArray()));
            var file = ExcelExport.NewFile(container.Title, inExcel ? ".csv" : ".html");
            if (inExcel)
            {
                report.ExportToCsv(file);
            }
            else
            {
                report.ExportToHtml(file);
            }
            report.ShowPreview(file);
            return file;
        }

        private static IEnumerable<PropertyInfo> Fields(Type type)
        {
            // Indexers are left out because GetValue without index arguments can't read them.
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
        }

        /// <summary>
        /// Turns a value into its cell text: null gives an empty string, a date at midnight only
        /// its short date, a decimal two decimals in the current culture (1234.5 gives "1,234.50"
        /// in en-US) and an image its size.
        /// </summary>
        private static string Display(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            var image = value as Image;
            if (image != null)
            {
                return string.Format("(image {0}x{1})", image.Width, image.Height);
            }
            if (value is DateTime)
            {
                var date = (DateTime)value;
                return date.TimeOfDay == TimeSpan.Zero ? date.ToShortDateString() : date.ToString(CultureInfo.CurrentCulture);
            }
            if (value is decimal)
            {
                return ((decimal)value).ToString("n2");
            }
            var sequence = value as IEnumerable;
            // A string is IEnumerable of its chars, so it is excluded here; any other sequence is
            // shown as its items' texts joined by ", ", each made by Display in turn.
            if (sequence != null && !(value is string))
            {
                return string.Join(", ", sequence.Cast<object>().Select(Display));
            }
            return value.ToString();
        }
    }
}
