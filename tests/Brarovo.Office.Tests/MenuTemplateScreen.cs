using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.Buttons;
using Brarovo.UI.MenuTemplates;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Brarovo.Office.Tests
{
    /// <summary>Opens the menu templates and works their list and editor as a user does.</summary>
    public static class MenuTemplateScreen
    {
        /// <summary>Opens the list on the period of the data file's templates.</summary>
        public static MenuTemplateGrid OpenList(Form mainForm)
        {
            mainForm.Show();
            TabManager.INSTANCE.AddOrSelectPage(new MenuTemplateGridTab());
            var list = (MenuTemplateGrid)TabManager.INSTANCE.GetControlById(MenuTemplateGridTab.Id);
            var period = Ui.Find<PeriodControl>(list, "periodControl");
            // 1 November is early enough to take in the data file's templates.
            period.DateFrom = new DateTime(2026, 11, 1);
            // The end is tomorrow, so templates created during a test, dated today, are also
            // listed.
            period.DateTo = DateTime.Today.AddDays(1);
            Ui.Find<ActiveButton>(list, "buttonRefresh").PerformClick();
            return list;
        }

        public static BrarovoGridView View(Control screen)
        {
            return Ui.Find<BrarovoGridView>(screen, "gridView");
        }

        /// <summary>The names in the list, in its order.</summary>
        public static string[] Names(MenuTemplateGrid list)
        {
            var view = View(list);
            // Handles 0 to DataRowCount - 1 are the data rows in their shown order, so sorting or
            // grouping changes the result.
            return Enumerable.Range(0, view.DataRowCount).Select(h => view.GetRowCellDisplayText(h, view.Columns["Name"])).ToArray();
        }

        /// <summary>Focuses a template of the list and clicks a button.</summary>
        public static void Click(MenuTemplateGrid list, string name, string button)
        {
            // The list tab is selected again because an editor tab opened by an earlier Click may
            // be the current one.
            TabManager.INSTANCE.AddOrSelectPage(new MenuTemplateGridTab());
            var view = View(list);
            // First throws when no row has the name. The first of several equal names is the one
            // taken.
            view.FocusedRowHandle = Enumerable.Range(0, view.DataRowCount).First(h => (string)view.GetRowCellValue(h, "Name") == name);
            Ui.Find<SimpleButton>(list, button).PerformClick();
        }

        /// <summary>The editor in the current tab.</summary>
        public static MenuTemplateForm Editor()
        {
            // The cast fails unless the current tab holds an editor. Call it right after the click
            // that opens one.
            return (MenuTemplateForm)TabManager.INSTANCE.GetControlById(TabManager.INSTANCE.GetCurrentTabId());
        }

        public static MenuTemplateForm Open(MenuTemplateGrid list, string name)
        {
            Click(list, name, "buttonOpen");
            return Editor();
        }

        /// <summary>The column of a field, or of a price category by its name.</summary>
        public static GridColumn Column(MenuTemplateForm editor, string name)
        {
            var category = EntityManager.INSTANCE.GetAll<ClientPriceCategory>().FirstOrDefault(c => c.NameLocal == name);
            // Price category columns are keyed by the category's Id. A name matching no category
            // is used as a field name, so a category named like a field would hide that field.
            return View(editor).Columns[category == null ? name : category.Id.ToString()];
        }

        /// <summary>Types a product's name into the row for a new item.</summary>
        public static void AddProduct(MenuTemplateForm editor, string name)
        {
            var view = View(editor);
            // Focusing the new item row first makes the edit create a row instead of changing a
            // focused one.
            view.FocusedRowHandle = GridControl.NewItemRowHandle;
            view.EditCell(GridControl.NewItemRowHandle, Column(editor, "Product"), name);
        }

        /// <summary>Edits a cell of the row of a product (and size) as the user does.</summary>
        public static void Edit(MenuTemplateForm editor, string product, string column, object value, string size = null)
        {
            var view = View(editor);
            // With no size, the first row of the product is edited.
            view.FocusedRowHandle = Row(editor, product, size);
            view.EditCell(view.FocusedRowHandle, Column(editor, column), value);
        }

        /// <summary>Right-clicks the cell of a product's row in a column, which opens the cell menu.</summary>
        public static void RightClick(MenuTemplateForm editor, string product, string column)
        {
            var grid = Ui.Find<BrarovoGrid>(editor, "gridControl").InnerGrid;
            // The inner grid column is found through its Tag, the matching grid column. The row is
            // found by cell 2, the product's shown name, and Single throws if the product is on
            // two rows.
            var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == Column(editor, column)).Index,
                Enumerable.Range(0, grid.Rows.Count).Single(i => grid.Rows[i].Cells[2].FormattedValue as string == product), false);
            // OnMouseDown is protected, so it is invoked by reflection. The right button at the
            // cell's centre opens the cell menu as a real click does.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
        }

        /// <summary>Selects the cells of a product's row from one column to another.</summary>
        public static void SelectCells(MenuTemplateForm editor, string product, string fromColumn, string toColumn)
        {
            var view = View(editor);
            view.FocusedColumn = Column(editor, toColumn);
            view.ClearSelection();
            // The range lies within one row, from one column to another.
            view.SelectCells(Row(editor, product), Column(editor, fromColumn), Row(editor, product), Column(editor, toColumn));
        }

        public static int Row(MenuTemplateForm editor, string product, string size = null)
        {
            var view = View(editor);
            // Rows are matched in shown order on the product's and size's local names. First
            // throws when nothing matches.
            return Enumerable.Range(0, view.DataRowCount).First(h => view.GetRow<MenuTemplateItem>(h).Product.NameLocal == product &&
                (size == null || view.GetRow<MenuTemplateItem>(h).ProductSize.NameLocal == size));
        }

        /// <summary>The shown text of each row's cells of the columns, joined by "|".</summary>
        public static string[] Rows(MenuTemplateForm editor, params string[] columns)
        {
            var view = View(editor);
            return Enumerable.Range(0, view.DataRowCount)
                .Select(h => string.Join("|", columns.Select(c => view.GetRowCellDisplayText(h, Column(editor, c))))).ToArray();
        }

        public static ButtonsPanelControl Buttons(MenuTemplateForm editor)
        {
            return Ui.Find<ButtonsPanelControl>(editor, "buttonsPanelControl");
        }

        public static void Save(MenuTemplateForm editor)
        {
            Buttons(editor).ButtonSave.PerformClick();
        }

        public static MenuTemplate Stored(string name)
        {
            // The widest period finds the template whatever its dates. Deleted templates come back
            // too, which the delete test reads. Single requires a unique name.
            var templates = ServiceClientFactory.MenuService.GetMenuTemplates(DateTime.MinValue, DateTime.MaxValue).CallSync();
            // The template itself, with its price table, is loaded by the Id found.
            return ServiceClientFactory.MenuService.GetMenuTemplate(templates.Single(t => t.Name == name).Id).CallSync();
        }
    }
}
