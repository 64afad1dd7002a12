/*
 * Starts the program on the shared data file, opens the upload tab and checks its two ways of
 * exporting goods. The grid's row menu exports or copies only the selected rows. The Excel button
 * exports every shown row, or reports that there is nothing to export. Message boxes are answered
 * by setting XtraMessageBox.TestAnswer before the click and resetting it after, and the exported
 * file's path is read back from the last message's text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.UploadNomenclatureToScales;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using Xunit;
using static Brarovo.Office.Tests.UploadScreen;

namespace Brarovo.Office.Tests
{
    /// <summary>The exports and the copy of the goods of the "Upload to scales" tab.</summary>
    public class UploadToScalesExportTest
    {
        [Fact]
        public void TheRowMenuExportsAndCopiesTheSelectedRows()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                var grid = Ui.Find<BrarovoGrid>(editor, "brarovoGridGoods");
                var view = (BrarovoGridView)grid.MainView;
                // Selection is cleared first so that only the two rows chosen below are exported;
                // FindRowHandle maps each record to its handle in the view.
                view.ClearSelection();
                foreach (var name in new[] { "Olives", "Parmesan" })
                {
                    view.SelectRow(view.FindRowHandle(grid.GetRows<MenuScaleRecord>(false).Single(r => r.Name == name)));
                }
                DXPopupMenu menu = null;
                // The handler keeps the menu the grid builds for the right click, so its items can
                // be read and clicked directly.
                view.ShowGridMenu += (s, e) => menu = e.Menu;
                // The right click lands on a selected row, and the export below shows that both
                // selections survive it.
                Ui.RightClick(grid.InnerGrid, view.GetSelectedRows().Last());
                Assert.Equal(new[] { "Export to Excel", "Copy to clipboard" }, menu.Items.Select(i => i.Caption));

                XtraMessageBox.TestAnswer = DialogResult.OK;
                menu.Items[0].Click(null, EventArgs.Empty);
                XtraMessageBox.TestAnswer = null;
                // The message is "Exported to " followed by the file's path, so cutting that
                // prefix leaves the path.
                var file = XtraMessageBox.LastText.Substring("Exported to ".Length);
                // A caption that holds a comma, like the price column's, is quoted, and numbers
                // use a point as decimal separator.
                Assert.Equal(new[] { "Nomenclature for scales", "Quick code,Article,Name,\"Price, EUR\",\"Tare weight, kg\"",
                    "41,401,Olives,18.5,0.025", "42,402,Parmesan,34,0.004" }, File.ReadAllLines(file));

                menu.Items[1].Click(null, EventArgs.Empty);
                // The copy has no title or header line: one tab-separated row per selected item,
                // each ending in \n.
                Assert.Equal("41\t401\tOlives\t18.5\t0.025\n42\t402\tParmesan\t34\t0.004\n", Clipboard.GetText());
            }
        }

        [Theory]
        [InlineData(null, 13, "Exported to ")]
        [InlineData(Edition.Chain, 0, "There is no data to export.")]
        public void TheExcelButtonExportsTheShownRows(Edition? edition, int lines, string message)
        {
            // A null edition starts the default; under Chain the grid shows no rows, so the export
            // only reports that there is no data.
            using (var mainForm = Program.Start(TestData.DataFile, edition))
            {
                var editor = Open(mainForm);
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Ui.Find<ExcelExportControl>(editor, "excelExportControl").PerformClick();
                XtraMessageBox.TestAnswer = null;
                Assert.StartsWith(message, XtraMessageBox.LastText);
                // The no-data message carries no file path, so there is nothing further to read.
                if (lines == 0)
                {
                    return;
                }
                var exported = File.ReadAllLines(XtraMessageBox.LastText.Substring(message.Length));
                // 13 lines are the title, the header and the 11 goods shown.
                Assert.Equal(lines, exported.Length);
                Assert.Equal("Nomenclature for scales", exported[0]);
                // Feta in brine has no quick code, so its first field is empty and a zero tare is
                // written as 0.
                Assert.Equal(",403,Feta in brine,16,0", exported[2]);
            }
        }
    }
}
