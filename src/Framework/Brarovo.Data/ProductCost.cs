/*
 * A stored cost of a product in a department, in force from DateFrom.
 */
using System;

namespace Brarovo.Data
{
    public class ProductCost : PersistedEntity
    {
        public Product Product { get; set; }

        public DepartmentEntity Department { get; set; }

        public DateTime DateFrom { get; set; }

        public decimal? Cost { get; set; }
    }
}
