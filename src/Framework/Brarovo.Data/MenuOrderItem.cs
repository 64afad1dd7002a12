/*
 * Immutable menu order line: a product, its size and an optional price.
 */
namespace Brarovo.Data
{
    public class MenuOrderItem
    {
        public MenuOrderItem(Product product, ProductSize productSize, decimal? price)
        {
            Product = product;
            ProductSize = productSize;
            Price = price;
        }

        public Product Product { get; }

        public ProductSize ProductSize { get; }

        public decimal? Price { get; }
    }
}
