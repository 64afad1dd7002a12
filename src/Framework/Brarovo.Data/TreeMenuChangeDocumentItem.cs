/*
 * One line of a menu order: a product, optionally in a size or combo, with its inclusion flag, new
 * price, tax category and cooking place, plus overrides per client price category and the
 * departments it applies to. Lines sort by Num. Copy builds a line for another document, which is
 * how TreeMenuChangeDocument.DeepClone copies its items.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    public class TreeMenuChangeDocumentItem : PersistedEntity, IComparable<TreeMenuChangeDocumentItem>
    {
        /// <summary>
        /// Gives TaxCategory a non-null value when no other constructor runs.
        /// </summary>
        private TreeMenuChangeDocumentItem()
        {
            TaxCategory = new CachedSwitchable<TaxCategory>(false, null);
        }

        public TreeMenuChangeDocumentItem(Guid id, TreeMenuChangeDocument document, int num, Product product,
            ProductSize productSize, Combo combo, ProductSize comboSize, ComboGroup comboGroup, bool including,
            decimal? newPrice, CachedSwitchable<TaxCategory> taxCategory, CookingPlaceType cookingPlaceType) : base(id)
        {
            Document = document;
            Num = num;
            Product = product;
            ProductSize = productSize;
            Combo = combo;
            ComboSize = comboSize;
            ComboGroup = comboGroup;
            Including = including;
            NewPrice = newPrice;
            TaxCategory = taxCategory;
            CookingPlaceType = cookingPlaceType;
        }

        /// <summary>
        /// Set internally so TreeMenuChangeDocument can point restored items back at itself after
        /// deserialization.
        /// </summary>
        public TreeMenuChangeDocument Document { get; internal set; }

        public int Num { get; set; }

        public Product Product { get; private set; }

        public ProductSize ProductSize { get; private set; }

        public Combo Combo { get; private set; }

        public ProductSize ComboSize { get; private set; }

        public ComboGroup ComboGroup { get; private set; }

        public bool Including { get; private set; }

        public decimal? NewPrice { get; private set; }

        public CachedSwitchable<TaxCategory> TaxCategory { get; private set; }

        public CookingPlaceType CookingPlaceType { get; private set; }

        public bool? IsDishOfDay { get; set; }

        public bool? IsFlyerProgram { get; set; }

        public Guid? ContainerId { get; set; }

        public IDictionary<ClientPriceCategory, bool> IncludeForCategories { get; } = new Dictionary<ClientPriceCategory, bool>();

        public IDictionary<ClientPriceCategory, decimal> PricesForCategories { get; } = new Dictionary<ClientPriceCategory, decimal>();

        /// <summary>
        /// Merges into the existing dictionaries without clearing them; inclusion is always set, a
        /// price only when present. A category given twice keeps its last values.
        /// </summary>
        public IEnumerable<MenuOrderCategoryPrice> CategoryPrices
        {
            set
            {
                foreach (var categoryPrice in value)
                {
                    IncludeForCategories[categoryPrice.Category] = categoryPrice.Included;
                    if (categoryPrice.Price.HasValue)
                    {
                        PricesForCategories[categoryPrice.Category] = categoryPrice.Price.Value;
                    }
                }
            }
        }

        /// <summary>
        /// A set, so adding a department twice keeps one entry.
        /// </summary>
        public HashSet<DepartmentEntity> Departments { get; } = new HashSet<DepartmentEntity>();

        public ProductSizeComboKey ProductSizeComboKey => new ProductSizeComboKey(Product, ProductSize, ComboSize, ComboGroup);

        /// <summary>
        /// The copy gets its own dictionaries and department set filled from this item's, while
        /// TaxCategory and the other references are shared.
        /// </summary>
        public TreeMenuChangeDocumentItem Copy(TreeMenuChangeDocument document, Guid id)
        {
            var copy = new TreeMenuChangeDocumentItem(id, document, Num, Product, ProductSize, Combo, ComboSize, ComboGroup, Including,
                NewPrice, TaxCategory, CookingPlaceType)
            {
                IsDishOfDay = IsDishOfDay,
                IsFlyerProgram = IsFlyerProgram,
                ContainerId = ContainerId
            };
            copy.IncludeForCategories.AddRange(IncludeForCategories);
            copy.PricesForCategories.AddRange(PricesForCategories);
            copy.Departments.AddRange(Departments);
            return copy;
        }

        /// <summary>
        /// Orders lines by Num only; equal numbers compare as equal.
        /// </summary>
        public int CompareTo(TreeMenuChangeDocumentItem other)
        {
            return Num.CompareTo(other.Num);
        }
    }
}
