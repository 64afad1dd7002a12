/*
 * Checks the consolidated price list on screen in the Chain edition. It is opened on a fixed date
 * with two departments and the Students category ticked, then updated. The tests read the rows,
 * the band captions and the cells, switch to the by-category layout, turn on product grouping, and
 * change the date before updating.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.ConsolidatedPriceList;
using DevExpress.XtraEditors;
using Xunit;
using static Brarovo.Office.Tests.ConsolidatedPriceListScreen;

namespace Brarovo.Office.Tests
{
    /// <summary>The consolidated price list on the screen; the expected figures are worked out by hand from data.json.</summary>
    public class ConsolidatedPriceListTest
    {
        [Fact]
        public void UpdateShowsARowAProductWithPricesMarkupsAndCostsByDepartment()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var control = Open(mainForm, new DateTime(2026, 12, 10));
                CheckTwoDepartmentsAndOneCategory(control);
                Update(control);

                var names = Rows(control).Select(r => r.ProductName).ToList();
                // Each product appears in one row only, whatever the number of departments and
                // categories.
                Assert.Equal(names.Distinct(), names);
                Assert.Contains("Margherita (Large)", names);
                // Beef stroganoff: 12.90 (Students 10.90); cost 5.16 in the Bistro (from 1 Dec), 6.45 in the Grill.
                Assert.Equal(new decimal?[] { 12.90m, 150.00m, 10.90m, 111.24m, 5.16m, 12.90m, 100.00m, 10.90m, 68.99m, 6.45m },
                    View(control).VisibleColumns.Skip(3).Select(c => Cell(control, "Beef stroganoff", c.GetCaption())).ToArray());
                var captions = View(control).VisibleColumns.Skip(3).Select(c => c.GetCaption()).ToList();
                Assert.Equal(new[] { "Central Bistro / Base price list / Price, EUR", "Central Bistro / Cost, EUR", "Harbour Grill / Students / Markup, %" },
                    new[] { captions[0], captions[4], captions[8] });
                // Chicken curry has no computable cost in the Grill: cost 0, no markup. Olives are not sold there.
                Assert.Equal(new decimal?[] { 0m, null, null }, new[] { Cell(control, "Chicken curry", "Harbour Grill / Cost, EUR"),
                    Cell(control, "Chicken curry", "Harbour Grill / Base price list / Markup, %"), Cell(control, "Olives", "Harbour Grill / Base price list / Price, EUR") });
            }
        }

        [Fact]
        public void ByCategoryRegroupsTheColumnsAndGroupingPutsTheRowsUnderTheirGroups()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var control = Open(mainForm, new DateTime(2026, 12, 10));
                CheckTwoDepartmentsAndOneCategory(control);
                // Index 1 is the by-category layout: bands are category first, then department.
                Ui.Find<ComboBoxEdit>(control, "comboReportType").SelectedIndex = 1;
                Update(control);
                Assert.Equal(new[] { "Product", "Article", "Product group", "Base price list / Central Bistro / Price, EUR",
                        "Base price list / Central Bistro / Markup, %", "Base price list / Central Bistro / Cost, EUR", "Base price list / Harbour Grill / Price, EUR" },
                    View(control).VisibleColumns.Take(7).Select(c => c.GetCaption()));
                // The same cell as in the default layout (68.99), reached under its regrouped
                // caption.
                Assert.Equal(68.99m, Cell(control, "Beef stroganoff", "Students / Harbour Grill / Markup, %"));

                Ui.Find<CheckEdit>(control, "checkBoxGroupProducts").Checked = true;
                var view = View(control);
                // Group rows get handles -1, -2 and so on. TakeWhile stops at the first handle
                // that is not a group row, and 20 is only an upper bound.
                var groups = Enumerable.Range(1, 20).Select(i => -i).TakeWhile(view.IsGroupRow)
                    .Select(h => view.GetDataRowHandlesOfGroup(h).Select(r => (ConsolidatedPriceListItem)view.GetRow(r)).ToList()).ToList();
                Assert.Equal(new[] { "Drinks", "Hot dishes", "Pizza", "Weighed goods" }, groups.Select(g => g.Select(r => r.Group.Name).Distinct().Single()));
                Assert.Equal(new[] { "Beef stroganoff", "Chicken curry" }, groups[1].Select(r => r.ProductName));
                // Once rows are grouped, the group column is hidden.
                Assert.DoesNotContain(view.VisibleColumns, c => c.GetCaption() == "Product group");
            }
        }

        [Fact]
        public void AnotherDateFollowsInTheCaptionAndUpdateGivesThatDatesPricesAndCosts()
        {
            using (var mainForm = Program.Start(TestData.DataFile, Edition.Chain))
            {
                var control = Open(mainForm, new DateTime(2026, 12, 10));
                CheckTwoDepartmentsAndOneCategory(control);
                var date = new DateTime(2026, 11, 22);
                Ui.Find<BrarovoDateEdit>(control, "dateEditDate").DateTime = date;
                // The tab caption follows the new date at once, before any update.
                Assert.Equal("Consolidated price list for " + date.ToShortDateString(), mainForm.Controls.OfType<TabControl>().Single().SelectedTab.Text);
                Update(control);
                // Orange juice costs 2.50 from 20 to 27 Nov; the Bistro's beef cost 4.30 until 1 Dec: 100 * (12.90 - 4.30) / 4.30 = 200.
                Assert.Equal(new decimal?[] { 2.50m, 56.25m, 4.30m, 200.00m }, new[] { Cell(control, "Orange juice", "Central Bistro / Base price list / Price, EUR"),
                    Cell(control, "Orange juice", "Central Bistro / Base price list / Markup, %"), Cell(control, "Beef stroganoff", "Central Bistro / Cost, EUR"),
                    Cell(control, "Beef stroganoff", "Central Bistro / Base price list / Markup, %") });
            }
        }
    }
}
