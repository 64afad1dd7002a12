/*
 * A container weight for a product, with front-end use and deleted flags.
 */
namespace Brarovo.Data
{
    public class ProductContainer
    {
        public decimal ContainerWeight { get; set; }

        public bool UseInFront { get; set; }

        public bool Deleted { get; set; }
    }
}
