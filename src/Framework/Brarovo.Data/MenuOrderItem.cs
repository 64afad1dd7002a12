namespace Brarovo.Data
{
    /// <summary>A product (size) of a part of a menu order's print, with its new price.</summary>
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
