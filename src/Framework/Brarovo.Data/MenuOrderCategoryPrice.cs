/*
 * Category price entry with no public setters; Included starts as true.
 */
namespace Brarovo.Data
{
    public class MenuOrderCategoryPrice
    {
        private MenuOrderCategoryPrice()
        {
        }

        public ClientPriceCategory Category { get; private set; }

        public bool Included { get; private set; } = true;

        public decimal? Price { get; private set; }
    }
}
