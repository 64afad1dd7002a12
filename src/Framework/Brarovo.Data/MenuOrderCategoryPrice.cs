namespace Brarovo.Data
{
    /// <summary>
    /// The inclusion and price that a menu order line sets for one price category, in the form the data file lists them
    /// (see <see cref="TreeMenuChangeDocumentItem.CategoryPrices"/>).
    /// </summary>
    public class MenuOrderCategoryPrice
    {
        private MenuOrderCategoryPrice()
        {
        }

        public ClientPriceCategory Category { get; private set; }

        public bool Included { get; private set; } = true;

        /// <summary>The category's price; null when the line's price applies.</summary>
        public decimal? Price { get; private set; }
    }
}
