using Brarovo.Data;

namespace Brarovo.UI.MenuManagement
{
    /// <summary>A record of a menu order put on the clipboard: its product (size) and price.</summary>
    public class MenuChangeClipboardRecord
    {
        public MenuChangeClipboardRecord(MenuChangeRecord record)
        {
            ProductSizeComboKey = record.ProductSizeComboKey?.Copy();
            Price = record.Price;
        }

        public ProductSizeComboKey ProductSizeComboKey { get; }

        public decimal? Price { get; set; }

        /// <summary>A new record of a menu order for the product (size), with the price, if any.</summary>
        public MenuChangeRecord ToMenuChangeRecord(ICategoryProvider categoryProvider)
        {
            var record = MenuChangeRecordFactory.Create(ProductSizeComboKey, categoryProvider);
            if (Price.HasValue)
            {
                record.ApplyPrice(Price);
            }
            return record;
        }
    }
}
