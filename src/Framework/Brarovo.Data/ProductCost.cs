using System;

namespace Brarovo.Data
{
    /// <summary>
    /// The operating cost of a unit of a product in a department from a date on, until a later cost of it there; no cost
    /// when it could not be worked out.
    /// </summary>
    public class ProductCost : PersistedEntity
    {
        public Product Product { get; set; }

        public DepartmentEntity Department { get; set; }

        public DateTime DateFrom { get; set; }

        public decimal? Cost { get; set; }
    }
}
