/*
 * One line of a menu template: a numbered product and size with a base price and a price for each
 * price category. The dictionary holds only the categories the product is sold to. For that
 * reason, SetPriceForCategory with null removes a category, and the CategoryPrices setter keeps
 * only included entries that have a price. The copy constructor gives the copy its own dictionary,
 * and the equality helpers compare by product, or by product and size.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    public class MenuTemplateItem
    {
        public MenuTemplateItem()
        {
        }

        public MenuTemplateItem(MenuTemplateItem item)
        {
            Num = item.Num;
            Product = item.Product;
            ProductSize = item.ProductSize;
            PriceForBaseCategory = item.PriceForBaseCategory;
            // A null dictionary in the source becomes an empty one, so the copy never holds null.
            PricesForCategories = new Dictionary<ClientPriceCategory, decimal>(item.PricesForCategories ?? new Dictionary<ClientPriceCategory, decimal>());
        }

        public MenuTemplateItem(int num, Product product, ProductSize productSize, decimal? priceForBaseCategory)
        {
            Num = num;
            Product = product;
            ProductSize = productSize;
            PriceForBaseCategory = priceForBaseCategory;
        }

        public int Num { get; set; }

        public Product Product { get; set; }

        public ProductNumCompletionData ProductNum
        {
            get { return Product == null ? null : new ProductNumCompletionData(Product); }
            // Setting null clears the product.
            set { Product = value?.Product; }
        }

        public ProductSize ProductSize { get; set; }

        public string Group => Product?.Parent?.NameLocal;

        public decimal? PriceForBaseCategory { get; set; }

        /// <summary>The price of each category the product is sold to; a category without a price is excluded.</summary>
        public Dictionary<ClientPriceCategory, decimal> PricesForCategories { get; set; } = new Dictionary<ClientPriceCategory, decimal>();

        public IEnumerable<MenuOrderCategoryPrice> CategoryPrices
        {
            // Example: an included category with no price and an excluded category with a price
            // are both left out.
            set { PricesForCategories = value.Where(price => price.Included && price.Price.HasValue).ToDictionary(price => price.Category, price => price.Price.Value); }
        }

        public void SetPriceForCategory(ClientPriceCategory category, decimal? price)
        {
            if (price.HasValue)
            {
                PricesForCategories[category] = price.Value;
            }
            else
            {
                PricesForCategories.Remove(category);
            }
        }

        public bool EqualByProduct(MenuTemplateItem item)
        {
            return Equals(Product, item.Product);
        }

        public bool EqualByProductAndSize(MenuTemplateItem item)
        {
            return EqualByProduct(item) && Equals(ProductSize, item.ProductSize);
        }
    }
}
