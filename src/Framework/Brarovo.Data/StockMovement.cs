/*
 * A stored stock movement: an amount of a product in a department on a date, with an optional
 * price.
 */
using System;

namespace Brarovo.Data
{
    public class StockMovement : PersistedEntity
    {
        public Product Product { get; set; }

        public DepartmentEntity Department { get; set; }

        public DateTime Date { get; set; }

        public decimal Amount { get; set; }

        public string Document { get; set; }

        public decimal? Price { get; set; }
    }
}
