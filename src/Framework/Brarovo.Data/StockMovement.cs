using System;

namespace Brarovo.Data
{
    /// <summary>An amount of a product that came into a department's store (positive) or went out of it (negative).</summary>
    public class StockMovement : PersistedEntity
    {
        public Product Product { get; set; }

        public DepartmentEntity Department { get; set; }

        public DateTime Date { get; set; }

        public decimal Amount { get; set; }

        /// <summary>The document that moved the product, such as an incoming invoice.</summary>
        public string Document { get; set; }

        /// <summary>The price of a unit in the document, such as the price an incoming invoice bought it at.</summary>
        public decimal? Price { get; set; }
    }
}
