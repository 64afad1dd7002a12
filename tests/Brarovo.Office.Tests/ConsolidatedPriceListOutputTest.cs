/*
 * Runs the consolidated price list through its outputs and rules. A print is made without pressing
 * Update and read back from the written file; the Excel export is checked the same way; the update
 * is checked with no department ticked; and the default edition, started without an edition
 * argument, is checked for its single department.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using DevExpress.XtraEditors;
using Xunit;
using static Brarovo.Office.Tests.ConsolidatedPriceListScreen;
using static Brarovo.Office.Tests.Ui;

namespace Brarovo.Office.Tests
{
    /// <summary>The consolidated price list printed and exported, its message, and the RMS edition.</summary>
    public class ConsolidatedPriceListOutputTest
    {
        [Fact]
        public void PrintBuildsTheListFirstAndPrintAndExcelWriteTheCells()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var control = Open(mainForm, new DateTime(2026, 12, 10));
                CheckTwoDepartmentsAndOneCategory(control);
                // Update was never pressed: the print builds the list itself.
                Ui.Find<SimpleButton>(control, "buttonPrintReport").PerformClick();
                var printed = File.ReadAllText(NewestReport());
                Assert.Contains("Consolidated price list by department", printed);
                // The Students row carries markup 111.24 = 100 * (10.90 - 5.16) / 5.16.
                Assert.Contains("<td>Beef stroganoff</td><td>101</td><td>Central Bistro</td><td>Students</td><td>10.90</td><td>111.24</td><td>5.16</td>", printed);

                // The message box after the export is answered with OK, and the answer is cleared
                // right after.
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Ui.Find<ExcelExportControl>(control, "excelExportControl1").PerformClick();
                XtraMessageBox.TestAnswer = null;
                var lines = File.ReadAllLines(NewestReport());
                // The first line holds band captions joined by " / ", quoted because they contain
                // spaces and symbols.
                Assert.Contains("\"Central Bistro / Students / Markup, %\"", lines[0]);
                // After product, article and group, each department has its base price and markup,
                // then its Students price and markup, then one cost. Central Bistro: 12.90,
                // 150.00, 10.90, 111.24, cost 5.16. Harbour Grill: 12.90, 100.00, 10.90, 68.99,
                // cost 6.45.
                Assert.Contains("Beef stroganoff,101,Hot dishes,12.90,150.00,10.90,111.24,5.16,12.90,100.00,10.90,68.99,6.45", lines);
            }
        }

        [Fact]
        public void WithoutDepartmentsUpdateTellsTheUserToSelectOne()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var control = Open(mainForm, new DateTime(2026, 12, 10));
                var departments = Ui.Find<CheckedComboBoxEdit>(control, "dropDownDepartments");
                for (var i = 0; i < departments.Properties.Items.Count; i++)
                {
                    // Every department is unticked, so Update has none to build for.
                    departments.SetItemChecked(i, false);
                }
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Update(control);
                XtraMessageBox.TestAnswer = null;
                Assert.Equal(UI.Properties.Resources.ErrorMessageNoDepartments, XtraMessageBox.LastText);
                // The update stops at the message: the grid's DataSource is never set.
                Assert.Null(Ui.Find<BrarovoGrid>(control, "gridControl").DataSource);
            }
        }

        [Fact]
        public void TheRmsEditionShowsItsOneDepartment()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var control = Open(mainForm, new DateTime(2026, 12, 10));
                var departments = Ui.Find<BrarovoCorporativeObjectsChooser>(control, "dropDownDepartments");
                // The chooser is disabled and holds just Central Bistro, so the grid gets no
                // Harbour Grill columns.
                Assert.False(departments.Enabled);
                Assert.Equal(Bistro, departments.GetCheckedItems<DepartmentEntity>().Single().NameLocal);
                Update(control);
                Assert.Equal(5.16m, Cell(control, "Beef stroganoff", "Central Bistro / Cost, EUR"));
                Assert.DoesNotContain(View(control).VisibleColumns, c => c.GetCaption().StartsWith(Grill));
            }
        }
    }
}
