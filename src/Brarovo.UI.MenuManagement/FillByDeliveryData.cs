/*
 * Dialog that offers one price per product, taken from a day's stock movements, in a grid whose
 * rows can be checked and whose prices can be edited; ProductsPrices returns the checked rows that
 * still have a price. The public constructor loads the prices through the store service, and the
 * protected one builds the grid from any given list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.Common;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuManagement
{
    public class FillByDeliveryData : XtraForm
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Name = "grid"
        };

        public FillByDeliveryData(DateTime date) : this(DeliveryPrices(date))
        {
        }

        protected FillByDeliveryData(IEnumerable<KeyValuePair<ProductSizeComboKey, decimal>> prices)
        {
            Size = new Size(500, 400);
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Take", FillWeight = 20 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Product", ReadOnly = true, FillWeight = 60 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Price", ValueType = typeof(decimal), FillWeight = 30 });
            // Rows are sorted by the key's text, and each row keeps its key in Tag for
            // ProductsPrices.
            foreach (var price in prices.OrderBy(p => p.Key.ToString()))
            {
                // Every row starts checked.
                var row = grid.Rows[grid.Rows.Add(true, price.Key.ToString(), price.Value)];
                row.Tag = price.Key;
            }
            Controls.Add(grid);
            this.AddOkCancel("Fill by delivery data", DialogResult.OK);
        }

        /// <summary>
        /// Takes rows whose check cell holds exactly true and whose price cell is not empty,
        /// pairing each row's key from Tag with its price converted to decimal.
        /// </summary>
        public IEnumerable<KeyValuePair<ProductSizeComboKey, decimal>> ProductsPrices =>
            grid.Rows.Cast<DataGridViewRow>()
                .Where(row => Equals(row.Cells[0].Value, true) && row.Cells[2].Value != null)
                .Select(row => new KeyValuePair<ProductSizeComboKey, decimal>((ProductSizeComboKey)row.Tag, Convert.ToDecimal(row.Cells[2].Value)))
                .ToList();

        private static IEnumerable<KeyValuePair<ProductSizeComboKey, decimal>> DeliveryPrices(DateTime date)
        {
            var call = new AsyncCallHelper<List<StockMovement>>();
            // A failed call gives an empty list, so the dialog opens with no rows.
            if (!call.Call(ServiceClientFactory.StoreService.GetProductMovements(null, MultiDepartments.Instance.ChainOrRmsSingleDepartment, date)))
            {
                return new KeyValuePair<ProductSizeComboKey, decimal>[0];
            }
            // Only incoming movements that have a price count. They are grouped by product, and
            // the price of the last one in the returned order is taken. Example: two receipts of
            // one product at 10 and then 12 give 12.
            return call.Value.Where(movement => movement.Amount > 0 && movement.Price.HasValue)
                .GroupBy(movement => movement.Product)
                .Select(invoices => new KeyValuePair<ProductSizeComboKey, decimal>(new ProductSizeComboKey(invoices.Key), invoices.Last().Price.Value))
                .ToList();
        }
    }
}
