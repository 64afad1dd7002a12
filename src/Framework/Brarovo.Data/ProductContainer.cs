using System;

namespace Brarovo.Data
{
    /// <summary>A container a product is sold or stored in: its weight is the tare weighed with the product.</summary>
    public class ProductContainer
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        /// <summary>The weight of the empty container, in kg.</summary>
        public decimal ContainerWeight { get; set; }

        /// <summary>The container is used at the front (at the counter and on the scales).</summary>
        public bool UseInFront { get; set; }

        public bool Deleted { get; set; }
    }
}
