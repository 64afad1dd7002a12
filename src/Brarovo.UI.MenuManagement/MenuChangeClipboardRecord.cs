/*
 * Keeps the result of the record key's Copy() together with its price so the record can be pasted
 * later. ToMenuChangeRecord builds a new record for the given category provider and applies the
 * kept price only when there is one.
 */
using Brarovo.Data;

namespace Brarovo.UI.MenuManagement
{
    public class MenuChangeClipboardRecord
    {
        public MenuChangeClipboardRecord(MenuChangeRecord record)
        {
            ProductSizeComboKey = record.ProductSizeComboKey?.Copy();
            Price = record.Price;
        }

        public ProductSizeComboKey ProductSizeComboKey { get; }

        public decimal? Price { get; set; }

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
