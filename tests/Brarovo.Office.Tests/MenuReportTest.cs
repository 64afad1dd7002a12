/*
 * Checks the menu report tab: the prices it finds in force for a date, price category, department
 * and schedules, and what its print, export, template, price tag, copy and grouping buttons
 * produce. OpenReport shows the main form, selects the report tab, sets a fixed date and
 * refreshes. After that, tests change a filter, refresh again through activeButton, and read rows
 * from the grid. Printed and exported output is checked through the newest file that NewestReport
 * returns. The chain test also builds a MenuReportRepository directly over all departments,
 * bypassing the tab's department choice.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridClipboard;
using Brarovo.UI.MenuTemplates.Clipboard;
using Brarovo.UI.PriceTags;
using Brarovo.UI.ReportUtils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static Brarovo.Office.Tests.Ui;

namespace Brarovo.Office.Tests
{
    public class MenuReportTest
    {
        private static MenuReportControl OpenReport(Form mainForm)
        {
            mainForm.Show();
            TabManager.INSTANCE.AddOrSelectPage(new MenuReportTab());
            var report = (MenuReportControl)TabManager.INSTANCE.GetControlById(MenuReportTab.Id);
            // The data file's orders are dated around this day: the tests do not depend on the day they run.
            report.Date = new DateTime(2026, 12, 10);
            // Tests refresh after each change of date or filter before they read rows.
            Refresh(report);
            return report;
        }

        private static BrarovoGridView View(MenuReportControl report)
        {
            return (BrarovoGridView)Ui.Find<BrarovoGrid>(report, "brarovoGrid").MainView;
        }

        private static MenuReportRecord[] Rows(MenuReportControl report)
        {
            return Ui.Find<BrarovoGrid>(report, "brarovoGrid").GetRows<MenuReportRecord>(false).ToArray();
        }

        private static void Refresh(MenuReportControl report)
        {
            Ui.Find<SimpleButton>(report, "activeButton").PerformClick();
        }

        [Fact]
        public void TheRmsReportShowsThePricesInForceOnTheDateForTheCategory()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var report = OpenReport(mainForm);
                var beef = Rows(report).Single(r => r.Name == "Beef stroganoff" && r.ScheduleName == "");
                // The base row takes 12.90 from order 1. The next price and its date come from a
                // later order.
                Assert.Equal(new object[] { 12.90m, 13.90m, new DateTime(2027, 1, 15), "1", "Hot dishes" },
                    new object[] { beef.Price, beef.NextPrice, beef.NextPriceDate, beef.DocumentNumber, beef.Group });
                var lunch = Rows(report).Single(r => r.Name == "Beef stroganoff" && r.ScheduleName == "Lunch");
                // The Lunch schedule has its own row, priced by order 3.
                Assert.Equal(new object[] { 10.90m, "3" }, new object[] { lunch.Price, lunch.DocumentNumber });

                Ui.Find<BrarovoCompletion>(report, "completionPriceCategory").EditValue =
                    EntityManager.INSTANCE.GetAll<ClientPriceCategory>().Single(c => c.NameLocal == "Students");
                Refresh(report);
                // With the Students category chosen, the base row shows that category's 10.90
                // instead of 12.90.
                Assert.Equal(10.90m, Rows(report).Single(r => r.Name == "Beef stroganoff" && r.ScheduleName == "").Price);

                // Orange juice has no price of its own for the category: the base price of the order valid from 20 to
                // 27 November, then again the earlier order's.
                report.Date = new DateTime(2026, 11, 25);
                Refresh(report);
                var juice = Rows(report).Single(r => r.Name == "Orange juice");
                Assert.Equal(new object[] { 2.50m, "2", 3.20m, new DateTime(2026, 11, 27) },
                    new object[] { juice.Price, juice.DocumentNumber, juice.NextPrice, juice.NextPriceDate });

                report.Date = new DateTime(2026, 10, 1);
                Refresh(report);
                // No order is in force on this date, so the report has no rows.
                Assert.Empty(Rows(report));
            }
        }

        [Fact]
        public void TheChainReportShowsTheChosenDepartmentAndSchedules()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var report = OpenReport(mainForm);
                // The chain edition shows nothing until a department is chosen.
                Assert.Empty(Rows(report));
                var departments = Ui.Find<ComboBoxEdit>(report, "comboDepartment");
                departments.SelectedItem = departments.Properties.Items.Cast<Department>().Single(d => d.NameLocal == "Park Cafe");
                var schedules = Ui.Find<CheckedComboBoxEdit>(report, "cmbSchedules");
                // Only the Lunch item is ticked. That department has no Lunch rows, so the report
                // stays empty.
                for (var i = 0; i < schedules.Properties.Items.Count; i++)
                {
                    schedules.SetItemChecked(i, schedules.Properties.Items[i].ToString() == "Lunch");
                }
                Refresh(report);
                Assert.Equal("Lunch", schedules.Text);
                Assert.Empty(Rows(report));

                // Ticking the first item as well brings the department's base rows: its Beef
                // stroganoff at 12.90, but no Chicken curry.
                schedules.SetItemChecked(0, true);
                Refresh(report);
                Assert.Contains(Rows(report), r => r.Name == "Beef stroganoff" && r.Price == 12.90m);
                Assert.DoesNotContain(Rows(report), r => r.Name == "Chicken curry");

                // Over several departments, each department's record takes its own department's next price.
                var all = EntityManager.INSTANCE.GetAll<Department>().Cast<DepartmentEntity>().ToList();
                var records = new MenuReportRepository(report, report.Date, all, null, null, true).GetMenuReportRecords();
                // All three matching records carry the same next price and date, so each
                // department's record found its own next price.
                Assert.Equal(3, records.Values.SelectMany(r => r).Count(r => r.Name == "Beef stroganoff" && r.Schedule == null
                    && r.NextPrice == 13.90m && r.NextPriceDate == new DateTime(2027, 1, 15)));
            }
        }

        [Fact]
        public void PrintExcelAndTemplatesWriteTheReportsRows()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var report = OpenReport(mainForm);
                Ui.Find<BarButtonItem>(report, "barButtonItemPrint").PerformClick();
                // Each output writes a file, and NewestReport picks the latest one.
                var printed = File.ReadAllText(NewestReport());
                Assert.Contains("Margherita (Large)", printed);
                Assert.Contains("Maria Lopez", printed);

                // A print cancelled while its rows are prepared shows nothing, not the earlier price list.
                var printedFile = NewestReport();
                // Select is lazy: the print's row pass cancels the LongTaskDialog's worker on its
                // first row, while the print is running.
                var cancelling = Rows(report).Select(r =>
                {
                    Ui.Find<BackgroundWorker>(Application.OpenForms.OfType<LongTaskDialog>().Single(), "worker").CancelAsync();
                    return r;
                });
                PriceReportHelper.PrintPriceListAsync(report, report.Date, new[] { report.SelectedDepartment }, false, null, null, cancelling, Rows(report));
                // The newest file is unchanged, so the cancelled print wrote nothing.
                Assert.Equal(printedFile, NewestReport());

                Ui.Find<BarButtonItem>(report, "barButtonItemExcel").PerformClick();
                Assert.EndsWith(".csv", NewestReport());
                // The Excel export writes a CSV file, with one line per row holding the product,
                // price and schedule.
                Assert.Contains(File.ReadAllLines(NewestReport()), l => l.Contains("Chicken curry") && l.Contains("9.90") && l.Contains("Lunch"));

                var view = View(report);
                view.ClearSelection();
                view.SelectRow(view.FindRowHandle(Rows(report).Single(r => r.Name == "Olives")));
                // Printing selected rows covers only the single selected Olives row.
                Ui.Find<BarButtonItem>(report, "barButtonItemPrintSelected").PerformClick();
                var selected = File.ReadAllText(NewestReport());
                Assert.Contains("Olives", selected);
                Assert.DoesNotContain("Parmesan", selected);

                Ui.Find<DropDownButton>(report, "buttonActions").PerformClick();
                // The custom templates submenu holds one template. Its output file name carries
                // the template's name, and its text holds the product weight.
                Ui.Find<BarSubItem>(report, "barCustomTemplates").ItemLinks.Single().Item.PerformClick();
                Assert.Contains("Menu board", NewestReport());
                Assert.Contains("250 g", File.ReadAllText(NewestReport()));
            }
        }

        [Fact]
        public void PriceTagsCopyAndGroupsWorkOnTheSelectedRows()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var report = OpenReport(mainForm);
                var view = View(report);
                view.ClearSelection();
                XtraMessageBox.TestAnswer = DialogResult.OK;
                Ui.Find<BarButtonItem>(report, "barButtonItemPrintPrice").PerformClick();
                // With nothing selected, price tags refuse and show this message; the OK answer is
                // reset right after.
                Assert.Equal(UI.Properties.Resources.MenuChangesDocumentEditorSelectElements, XtraMessageBox.LastText);
                XtraMessageBox.TestAnswer = null;

                foreach (var name in new[] { "Beef stroganoff", "Olives" })
                {
                    view.SelectRow(view.FindRowHandle(Rows(report).First(r => r.Name == name)));
                }
                Ui.WithDialog<PriceTagsForm>(() => Ui.Find<BarButtonItem>(report, "barButtonItemPrintPrice").PerformClick(), form =>
                {
                    var tags = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Find<BrarovoGrid>(form, "grid").MainView;
                    // Each selected report row becomes one row in the price tag form.
                    Assert.Equal(2, tags.DataRowCount);
                    tags.SelectRow(0);
                    tags.SelectRow(1);
                    Ui.Find<CheckEdit>(form, "printCompositionCheckEdit").Checked = true;
                    Ui.Find<SimpleButton>(form, "btnPrint").PerformClick();
                });
                var printed = File.ReadAllText(NewestReport());
                Assert.Contains("Beef, Mushrooms, Sour cream", printed);
                // Printing with composition adds the ingredients, and prices carry the currency.
                Assert.Contains("18.50 EUR", printed);

                Ui.Find<BarButtonItem>(report, "barButtonItemCopy").PerformClick();
                // The clipboard's last record is Olives, the second row selected.
                var copied = (MenuTemplateClipboardItem)BrarovoGridClipboard.Data.DataSource.Last()["record"];
                Assert.Equal(new object[] { "Olives", 18.50m }, new object[] { copied.ProductSizeComboKey.Product.NameLocal, copied.PriceForBaseCategory });

                Ui.Find<BarButtonItem>(report, "barButtonItemCollapseAll").PerformClick();
                // Collapsed, the grid shows only its 4 group rows. Expanded, every data row is
                // added below them.
                Assert.Equal(4, Ui.Find<BrarovoGrid>(report, "brarovoGrid").InnerGrid.Rows.Count);
                Ui.Find<BarButtonItem>(report, "barButtonItemExpandAll").PerformClick();
                Assert.Equal(4 + Rows(report).Length, Ui.Find<BrarovoGrid>(report, "brarovoGrid").InnerGrid.Rows.Count);
            }
        }
    }
}
