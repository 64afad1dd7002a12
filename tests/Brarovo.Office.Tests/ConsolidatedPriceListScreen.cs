/*
 * Opens the consolidated price list and reads its cells back for the tests. Open has to run first,
 * since it both shows the tab and sets the date. The other helpers go through the grid named
 * gridControl: Rows reads its DataSource, View its banded view, and Cell combines the two to find
 * one value by product and band captions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.ConsolidatedPriceList;
using DevExpress.XtraEditors;

namespace Brarovo.Office.Tests
{
    /// <summary>Drives the consolidated price list as a user does.</summary>
    public static class ConsolidatedPriceListScreen
    {
        public const string Bistro = "Central Bistro", Grill = "Harbour Grill", Base = "Base price list", Students = "Students";

        public static ConsolidatedPriceListControl Open(Form mainForm, DateTime date)
        {
            mainForm.Show();
            TabManager.INSTANCE.AddOrSelectPage(new ConsolidatedPriceListTab());
            // The page is added or selected first, so the current tab is the price list when its
            // control is fetched.
            var control = (ConsolidatedPriceListControl)TabManager.INSTANCE.GetControlById(TabManager.INSTANCE.GetCurrentTabId());
            Ui.Find<BrarovoDateEdit>(control, "dateEditDate").DateTime = date;
            return control;
        }

        /// <summary>Checks Central Bistro and Harbour Grill, the base price list and Students.</summary>
        public static void CheckTwoDepartmentsAndOneCategory(ConsolidatedPriceListControl control)
        {
            foreach (var name in new[] { "dropDownDepartments", "dropDownCategories" })
            {
                var chooser = Ui.Find<CheckedComboBoxEdit>(control, name);
                for (var i = 0; i < chooser.Properties.Items.Count; i++)
                {
                    // The same four names serve both choosers. Departments match on Bistro and
                    // Grill, categories on Base and Students, and every other entry is unticked.
                    chooser.SetItemChecked(i, new[] { Bistro, Grill, Base, Students }.Contains(chooser.Properties.Items[i].ToString()));
                }
            }
        }

        public static void Update(ConsolidatedPriceListControl control)
        {
            Ui.Find<ActiveButton>(control, "buttonUpdate").PerformClick();
        }

        public static BrarovoBandedGridView View(ConsolidatedPriceListControl control)
        {
            return (BrarovoBandedGridView)Ui.Find<BrarovoGrid>(control, "gridControl").MainView;
        }

        public static List<ConsolidatedPriceListItem> Rows(ConsolidatedPriceListControl control)
        {
            // The DataSource stays null until an update has filled it; ToList on it then throws.
            return ((IEnumerable<ConsolidatedPriceListItem>)Ui.Find<BrarovoGrid>(control, "gridControl").DataSource).ToList();
        }

        /// <summary>The value of a product's cell under the captions of its bands, rounded to cents.</summary>
        public static decimal? Cell(ConsolidatedPriceListControl control, string product, string captions)
        {
            var view = View(control);
            // The row is found by its item object, so the product name must be unique among the
            // rows.
            var row = view.FindRowHandle(Rows(control).Single(r => r.ProductName == product));
            // The column is matched on its full caption, band titles joined by " / ", e.g.
            // "Central Bistro / Cost, EUR". The cast throws unless the cell holds a decimal or
            // null.
            var value = (decimal?)view.GetRowCellValue(row, view.Columns.Single(c => c.GetCaption() == captions));
            // Rounding to cents lets a markup like 111.2403... compare equal to 111.24. An empty
            // cell, such as a product not sold there, stays null.
            return value.HasValue ? Math.Round(value.Value, 2) : (decimal?)null;
        }
    }
}
