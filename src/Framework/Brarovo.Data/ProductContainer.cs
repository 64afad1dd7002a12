using System;

namespace Brarovo.Data
{
    public class ProductContainer
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public decimal ContainerWeight { get; set; }

        public bool UseInFront { get; set; }

        public bool Deleted { get; set; }
    }
}
