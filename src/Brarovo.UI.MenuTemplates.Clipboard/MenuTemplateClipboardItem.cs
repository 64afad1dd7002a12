using System.Collections.Generic;



using Brarovo.Data;

using Brarovo.Framework.Common;

using System.Runtime.Serialization;



namespace Brarovo.UI.MenuTemplates.Clipboard {
    /// <summary>

    /// Позиция меню-шаблона. Хранится в буфере обмена.

    /// </summary>

    [DataContract]

    public class MenuTemplateClipboardItem {



        [DataMember]

        public ProductSizeComboKey ProductSizeComboKey;



        [DataMember]

        public decimal? PriceForBaseCategory;



        [DataMember]

        public readonly Dictionary<ClientPriceCategory, decimal> PricesForCategories;



        /// <summary>

        /// Конструктор для внутреннего использования. Чтоб был.

        /// </summary>

        private MenuTemplateClipboardItem() {

        }



        /// <summary>

        /// Создать позицию для меню-шаблона из itemа.

        /// </summary>

        /// <param name="item">Позиция меню-шаблона.</param>

        public MenuTemplateClipboardItem(MenuTemplateItem item) : this() {

            ProductSizeComboKey = new ProductSizeComboKey(item.Product, item.ProductSize, null, null);

            PriceForBaseCategory = item.PriceForBaseCategory;

            // A null map from the item becomes an empty one, so CreateMenuTemplateItem can copy it
            // as it is.
            PricesForCategories = item.PricesForCategories ?? new Dictionary<ClientPriceCategory, decimal>();

        }



        /// <summary>

        /// Создать позицию для меню-шаблона из записи списка отчета по ценам.

        /// </summary>

        /// <param name="record">Запись списка отчета по ценам.</param>

        /// <param name="category">Категория цены к которой относится запись.</param>

        public MenuTemplateClipboardItem(IMenuReportRecord record, ClientPriceCategory category) {

            ProductSizeComboKey = record.ProductSizeComboKey;
            // A null category means the base price. Price 150 with no category gives
            // PriceForBaseCategory 150 and an empty map. With category X it gives a null base
            // price and {X: 150}.
            PriceForBaseCategory = (category == null ? record.Price : null as decimal?);
            PricesForCategories = (category == null ? new Dictionary<ClientPriceCategory, decimal>() : new Dictionary<ClientPriceCategory, decimal> { { category, record.Price } });
        }



        /// <summary>

        /// Создать позицию для меню-шаблона.

        /// </summary>

        /// <returns>Позиция меню-шаблона.</returns>

        public MenuTemplateItem CreateMenuTemplateItem() {

            var item = new MenuTemplateItem();



            // With no combo key, Product and ProductSize stay unset on the new item.
            if (ProductSizeComboKey != null) {

                item.Product = ProductSizeComboKey.Product;

                item.ProductSize = ProductSizeComboKey.ProductSize;

            }



            // A new dictionary is made so the created item never shares the instance held by this
            // clipboard item.
            item.PricesForCategories = new Dictionary<ClientPriceCategory, decimal>();

            item.PricesForCategories.AddRange(PricesForCategories);



            item.PriceForBaseCategory = PriceForBaseCategory;

            return item;

        }

    }

}
