/*
 * Shows how stock of one product moved in a department over a date range, as a read-only grid with
 * a running balance. ShowProductMove gets every movement up to the end date from the store
 * service. It sums the movements dated before the start into an opening balance row, then adds one
 * row for each later movement. Positive amounts go under Incoming, and negative ones go under
 * Outgoing with the sign flipped.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI.MenuManagement
{
    public class GoodMoveReport : UserControl
    {
        private readonly Label labelTitle = new Label { Dock = DockStyle.Top, Height = 28, Name = "labelTitle" };

        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Name = "grid"
        };

        public GoodMoveReport()
        {
            grid.Columns.Add("Date", "Date");
            grid.Columns.Add("Department", "Department");
            grid.Columns.Add("Document", "Document");
            grid.Columns.Add("Incoming", "Incoming");
            grid.Columns.Add("Outgoing", "Outgoing");
            grid.Columns.Add("Balance", "Balance");
            Controls.Add(grid);
            // The label is added after the Fill-docked grid, so the layout docks the label at the
            // top first and the grid takes the remaining space.
            Controls.Add(labelTitle);
        }

        public void ShowProductMove(Product product, DepartmentEntity department, DateTime from, DateTime to)
        {
            labelTitle.Text = string.Format("{0}: {1:d} - {2:d}", product.NameLocal, from, to);
            grid.Rows.Clear();
            var call = new AsyncCallHelper<System.Collections.Generic.List<StockMovement>>(this);
            // If the call fails, the grid stays empty and only the new title is shown.
            if (!call.Call(ServiceClientFactory.StoreService.GetProductMovements(product, department, to)))
            {
                return;
            }
            // Example: movements of +10 and -3 before the start and +5 after it give an opening
            // balance of 7, then a row with 5 under Incoming and a balance of 12.
            var balance = call.Value.Where(movement => movement.Date < from.Date).Sum(movement => movement.Amount);
            grid.Rows.Add(from.ToShortDateString(), null, "Opening balance", null, null, balance);
            foreach (var movement in call.Value.Where(movement => movement.Date >= from.Date))
            {
                balance += movement.Amount;
                grid.Rows.Add(movement.Date.ToShortDateString(), movement.Department.NameLocal, movement.Document,
                    movement.Amount > 0 ? (object)movement.Amount : null, movement.Amount < 0 ? (object)(-movement.Amount) : null, balance);
            }
        }
    }
}
