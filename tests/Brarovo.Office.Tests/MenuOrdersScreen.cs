using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using DevExpress.XtraEditors;

namespace Brarovo.Office.Tests
{
    /// <summary>Drives the list of menu orders and their editors as a user does, from the main menu on.</summary>
    public static class MenuOrdersScreen
    {
        /// <summary>
        /// Shows the main form, clicks Menu orders in the first item of the main menu, and returns
        /// the list of the tab that opens.
        /// </summary>
        public static MenuChangesDocumentManager Open(Form mainForm)
        {
            mainForm.Show();
            var screens = mainForm.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First();
            screens.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == "Menu orders").PerformClick();
            return (MenuChangesDocumentManager)TabManager.INSTANCE.GetControlById(MenuChangesDocumentTab.Id);
        }

        /// <summary>Shows the orders of the period, from the tab of the list.</summary>
        public static void ShowPeriod(MenuChangesDocumentManager manager, DateTime from, DateTime to)
        {
            var period = Ui.Find<PeriodControl>(manager, "periodControl");
            period.DateFrom = from;
            period.DateTo = to;
            // The period takes effect only on Refresh.
            Click(manager, "buttonRefresh");
        }

        public static string[] Numbers(MenuChangesDocumentManager manager)
        {
            // Rows are kept in the grid's order, and deleted orders are marked " deleted".
            return Ui.Find<BrarovoGrid>(manager, "grid").GetRows<MenuChangeDocumentListRecord>(false)
                .Select(record => record.Number + (record.Deleted ? " deleted" : "")).ToArray();
        }

        /// <summary>Selects the list's tab and the order of the number, and clicks a button of the list.</summary>
        public static void Click(MenuChangesDocumentManager manager, string button, string number = null)
        {
            // The list's tab is selected again, since an editor's tab may be the one shown.
            TabManager.INSTANCE.AddOrSelectPage(new MenuChangesDocumentTab());
            if (number != null)
            {
                var grid = Ui.Find<BrarovoGrid>(manager, "grid");
                var view = (BrarovoGridView)grid.MainView;
                // Single throws unless exactly one order of the list has the number.
                view.FocusedRowHandle = view.FindRowHandle(grid.GetRows<MenuChangeDocumentListRecord>(false).Single(r => r.Number == number));
            }
            Ui.Find<Button>(manager, button).PerformClick();
        }

        /// <summary>The editor of the tab shown.</summary>
        public static MenuChangesDocumentEditor Editor()
        {
            // The cast throws when the tab shown is not an editor.
            return (MenuChangesDocumentEditor)TabManager.INSTANCE.GetControlById(TabManager.INSTANCE.GetCurrentTabId());
        }

        public static BrarovoGridView Items(MenuChangesDocumentEditor editor)
        {
            return (BrarovoGridView)Ui.Find<BrarovoGrid>(editor, "gridItems").MainView;
        }

        /// <summary>Types or ticks a cell of the editor's row, as the user does in the grid.</summary>
        public static void Edit(MenuChangesDocumentEditor editor, int row, string field, object value)
        {
            var view = Items(editor);
            // The row is focused before its cell is edited, as a user's click would do.
            view.FocusedRowHandle = row;
            view.EditCell(row, view.Columns[field], value);
            // Lets the queued window messages run, so the edit's effects on the rows are in place
            // before the next step.
            Application.DoEvents();
        }

        public static string[] Records(MenuChangesDocumentEditor editor)
        {
            // The empty record is left out. Included rows show their price with two decimals in
            // the invariant culture.
            return editor.Records.Where(record => !record.IsEmptyRecord)
                .Select(record => record.ProductSizeComboKey + " " + (record.Included ? record.Price.Value.ToString("0.00", CultureInfo.InvariantCulture) : "excluded"))
                .ToArray();
        }

        /// <summary>Clicks a button of the editor, answering the message boxes it shows as given.</summary>
        public static void Click(MenuChangesDocumentEditor editor, string button, DialogResult answer = DialogResult.OK)
        {
            XtraMessageBox.TestAnswer = answer;
            try
            {
                Ui.Find<SimpleButton>(editor, button).PerformClick();
            }
            finally
            {
                // Reset even when the click throws, so no preset answer is left for later message
                // boxes.
                XtraMessageBox.TestAnswer = null;
            }
        }

        /// <summary>Clicks an item of the editor's Actions or Documents menu, answering the message boxes it shows as given.</summary>
        public static void Choose(MenuChangesDocumentEditor editor, string item, DialogResult? answer = null)
        {
            XtraMessageBox.TestAnswer = answer;
            try
            {
                Ui.Find<ToolStripMenuItem>(editor, item).PerformClick();
            }
            finally
            {
                XtraMessageBox.TestAnswer = null;
            }
        }

        /// <summary>Right-clicks a row of the editor and clicks the item of the grid's menu that opens.</summary>
        public static void RightClick(MenuChangesDocumentEditor editor, int row, string item, DialogResult? answer = null)
        {
            var grid = Ui.Find<BrarovoGrid>(editor, "gridItems");
            ToolStripItemCollection menu = null;
            // The grid's menu is only reachable through OnPopulateContextMenu, so it is captured
            // while the right-click runs.
            ContexMenuShowedDelegate opened = (sender, e, items) => menu = items;
            grid.OnPopulateContextMenu += opened;
            Ui.RightClick(grid.InnerGrid, row);
            // The handler is removed so that a later right-click does not overwrite the captured
            // menu.
            grid.OnPopulateContextMenu -= opened;
            XtraMessageBox.TestAnswer = answer;
            try
            {
                // Single throws unless the menu has exactly one item of the text.
                menu.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            }
            finally
            {
                XtraMessageBox.TestAnswer = null;
            }
        }
    }
}
