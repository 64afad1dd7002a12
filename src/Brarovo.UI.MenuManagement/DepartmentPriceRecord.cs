/*
 * Holds the menu-change state of one product, size or combo key for one department, or for a
 * parent entity above departments. The state covers the base price, whether the item is on sale,
 * the tax category, and per-client-price-category prices and inclusion flags. Most reads go
 * through CategoryProvider. When it reports the base price list, the base Price and Included
 * values are used. Otherwise the dictionaries are looked up by the current PriceCategory, and a
 * missing key means the category inherits the base value. The "Before" values hold the state
 * before editing, for showing old prices and price differences. Public setters raise Changed,
 * which also sets IsInDocument; the Apply methods write fields directly and let the caller decide
 * whether to mark the record changed.
 */
using Brarovo.Data;
using Brarovo.Framework.Common.Currency;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Properties;
using System;
using System.Collections.Generic;
using Brarovo.Framework.Common;

namespace Brarovo.UI.MenuManagement
{
	/// <summary>
	/// MenuChangesDocumentEditor:
	/// Управляет коллекцией цен и видимостью для табличной части
	/// по инвариантам: один sizeKey - несколько цен/видимостей в документе ценового изменения
	/// </summary>
	public class DepartmentPriceRecord : CorporationControlRecord, IDepartmentMenuRecord, IMenuRecord
	{
		/// <summary>
		/// Base on-sale flag; only ApplyPrice, ApplyIncluded, the Included setter, the constructors
		/// and Copy write it.
		/// </summary>
		private bool included;
		private decimal? price;
		private TaxCategory taxCategory;

		/// <summary>
		/// Builds a record that is not yet part of the document: it is not on sale, has no category
		/// entries, and takes its tax category from the product with tax override off.
		/// </summary>
		public DepartmentPriceRecord(ProductSizeComboKey productSizeKey, DepartmentEntity department, decimal? price, ICategoryProvider categoryProvider)
			: base(department)
		{
			ProductSizeComboKey = productSizeKey.Copy();
			this.price = price;
			taxCategory = ProductSizeComboKey?.Product.TaxCategory;
			isTaxCategoryEnabled = false;
			CategoryProvider = categoryProvider;
			included = false;
			IsDishOfDay = false;
			IsFlyerProgram = false;
			IsInDocument = false;
		}

		/// <summary>
		/// A missing key in these dictionaries means the category inherits the base Price or
		/// Included value; it does not mean zero or false.
		/// </summary>
		private IDictionary<ClientPriceCategory, decimal> categoryPrices = new Dictionary<ClientPriceCategory, decimal>(); // реальное - (PriceList, Price)
		private IDictionary<ClientPriceCategory, decimal> categoryPricesBefore = new Dictionary<ClientPriceCategory, decimal>(); // значения, которые они имели до того, как была открыта редактирующая форма (проставляется только при открытии уже имеющегося в базе прайса)
		private IDictionary<ClientPriceCategory, bool> categoryIncludes = new Dictionary<ClientPriceCategory, bool>(); // реальное - (PriceList, Include)
		private IDictionary<ClientPriceCategory, bool> categoryIncludesBefore = new Dictionary<ClientPriceCategory, bool>();

		/// <summary>
		/// Builds a record from an existing document item. The item's dictionaries are copied into
		/// new instances, so edits here leave the item unchanged.
		/// </summary>
		public DepartmentPriceRecord(TreeMenuChangeDocumentItem item, DepartmentEntity department, ICategoryProvider categoryProvider)
			: base(department)
		{
			ProductSizeComboKey = item.ProductSizeComboKey.Copy();
			included = item.Including;
			price = item.NewPrice;
			taxCategory = item.TaxCategory.Value;
			isTaxCategoryEnabled = item.TaxCategory.Enabled;
			CategoryPrices = new Dictionary<ClientPriceCategory, decimal>(item.PricesForCategories);
			CategoryIncludes = new Dictionary<ClientPriceCategory, bool>(item.IncludeForCategories);
			IsDishOfDay = item.IsDishOfDay.GetValueOrDefault();
			IsFlyerProgram = item.IsFlyerProgram.GetValueOrDefault();
			CategoryProvider = categoryProvider;
			IsInDocument = true;
		}

		/// <summary>
		/// Used for a non-department entity, such as a parent in the corporate tree; unless the
		/// entity is a DepartmentEntity, Department is null and IsParentRecord is true.
		/// </summary>
		public DepartmentPriceRecord(ProductSizeComboKey productSizeKey, PersistedEntity entity, ICategoryProvider categoryProvider)
			: base(entity)
		{
			ProductSizeComboKey = productSizeKey.Copy();
			IsInDocument = true;
			CategoryProvider = categoryProvider;
			taxCategory = ProductSizeComboKey?.Product.TaxCategory;
			isTaxCategoryEnabled = false;
		}

		public bool IsInDocument { get; private set; }

		private bool changed;
		/// <summary>
		/// Setting true also marks the record as part of the document; setting false leaves
		/// IsInDocument as it was.
		/// </summary>
		public bool Changed
		{
			get { return changed; }
			set
			{
				changed = value;
				if (changed)
				{
					IsInDocument = true;
				}
			}
		}

		public ICategoryProvider CategoryProvider { get; }

		public IDictionary<ClientPriceCategory, bool> CategoryIncludes
		{
			get { return categoryIncludes; }
			private set { categoryIncludes = value; }
		}
		/// <summary>
		/// Null when no category is selected or the category has no own price. The setter removes
		/// the entry on null, which makes the category inherit again. It raises Changed even when
		/// the value is the same.
		/// </summary>
		public decimal? CategoryPrice
		{
			get
			{
				var currentPriceCategory = CategoryProvider.PriceCategory;
				if (currentPriceCategory == null || !CategoryPrices.ContainsKey(currentPriceCategory))
				{
					return null;
				}

				return CategoryPrices[currentPriceCategory];
			}
			set
			{
				var currentPriceCategory = CategoryProvider.PriceCategory;
				if (currentPriceCategory == null)
				{
					return;
				}

				if (value == null)
				{
					CategoryPrices.Remove(currentPriceCategory);
				}
				else
				{
					CategoryPrices[currentPriceCategory] = value.Value;
				}
				Changed = true;
			}
		}
        public decimal? CategoryPriceBefore
        {
            get
            {
                var currentPriceCategory = CategoryProvider.PriceCategory;
                if (currentPriceCategory == null || !CategoryPricesBefore.ContainsKey(currentPriceCategory))
                {
                    return null;
                }

                return CategoryPricesBefore[currentPriceCategory];
            }
        }

        public IDictionary<ClientPriceCategory, decimal> CategoryPrices
		{
			get { return categoryPrices; }
			private set { categoryPrices = value; }
		}
		/// <summary>
		/// Fallback order: an empty key gives an empty string. With no category selected, or with
		/// no current or earlier category entry, the text is PriceStr. Otherwise the current
		/// category entry is used if present, else the earlier entry. For example, with
		/// IncludedInCategory null and CategoryIncludesBefore true for the category, the earlier
		/// category price is shown.
		/// </summary>
		public string CategoryPriceStr
		{
			get
			{
				if (ProductSizeComboKey.IsEmpty())
				{
					return string.Empty;
				}

				var currentPriceCategory = CategoryProvider.PriceCategory;
				if (currentPriceCategory == null)
				{
					return PriceStr;
				}

				if (IncludedInCategory == null)
				{
					bool includedInCategoryBefore;
					if (!CategoryIncludesBefore.TryGetValue(currentPriceCategory, out includedInCategoryBefore))
					{
						return PriceStr;
					}
					return includedInCategoryBefore
						? string.Format(CurrencyHelper.GetFormatLayout(), CategoryPriceBefore ?? 0)
						: Resources.MenuChangesDocumentEditorNotOnSale;
				}

				return IncludedInCategory.Value
					? string.Format(CurrencyHelper.GetFormatLayout(), CategoryPrice ?? 0)
					: Resources.MenuChangesDocumentEditorNotOnSale;
			}
			// Text that does not parse, using the current culture, becomes null.
			// ApplyCategoryPrice then marks the item as not on sale in the category.
			set
			{
				if (CategoryProvider.IsBasePriceList || IsEmptyRecord)
				{
					return;
				}

				decimal? newValue = null;
				decimal newDecimal;
				if (decimal.TryParse(value, out newDecimal))
				{
					newValue = newDecimal;
				}
				ApplyCategoryPrice(newValue);
			}
		}

		public IDictionary<ClientPriceCategory, decimal> CategoryPricesBefore
		{
			get { return categoryPricesBefore; }
			set { categoryPricesBefore = value; }
		}
		public IDictionary<ClientPriceCategory, bool> CategoryIncludesBefore
		{
			get { return categoryIncludesBefore; }
			set { categoryIncludesBefore = value; }
		}

		/// <summary>
		/// Cost as a percentage of the base price. For example, CostPerUnit 30 and Price 120 gives
		/// "25.00". A zero price with a known cost gives "-".
		/// </summary>
		public string CostPercentStr
		{
			get
			{
				if (IsParentRecord || ProductSizeComboKey.IsEmpty())
				{
					return null;
				}

				if (CostPerUnit != null && Price != null)
				{
					if (Price != 0)
					{
						return string.Format("{0:n2}", (CostPerUnit * 100) / Price);
					}
				}
				return CostPerUnit != null && Price == 0 ? "-" : string.Empty;
			}
		}
		public decimal? CostPerUnit { get; set; }
		public string CostPerUnitStr
		{
			get
			{
				if (IsParentRecord || ProductSizeComboKey.IsEmpty())
				{
					return null;
				}

				if (CostPerUnit == null)
					return string.Empty;

				return string.Format(CurrencyHelper.GetFormatLayout(), CostPerUnit.Value);
			}
		}
		public DepartmentEntity Department
		{
			get { return Entity as DepartmentEntity; }
		}
		/// <summary>
		/// Assigning the same value does nothing, so Changed is not raised.
		/// </summary>
		public bool Included
		{
			get { return included; }
			set
			{
				if (included == value)
				{
					return;
				}

				included = value;
				Changed = true;
			}
		}
		public bool? IncludedInCategory
		{
			get
			{
				if (IsParentRecord)
				{
					return null;
				}

				var currentPriceCategory = CategoryProvider.PriceCategory;
				if (currentPriceCategory == null || !CategoryIncludes.ContainsKey(currentPriceCategory))
				{
					return null;
				}

				return CategoryIncludes[currentPriceCategory];
			}
			set
			{
				var currentPriceCategory = CategoryProvider.PriceCategory;
				if (currentPriceCategory == null)
				{
					return;
				}

				if (value == null)
				{
					CategoryIncludes.Remove(currentPriceCategory);
				}
				else
				{
					CategoryIncludes[currentPriceCategory] = value.Value;
				}
				Changed = true;
			}
		}
		/// <summary>
		/// A parent row shows AllChildRecordsIncludedInCategory, which is set from outside. A
		/// department row shows its category flag, falling back to the base Included flag.
		/// </summary>
		public bool IncludedInCategoryChecked
		{
			get
			{
				return IsParentRecord
					? AllChildRecordsIncludedInCategory
					: IncludedInCategory ?? Included;

			}
		}
		public bool AllChildRecordsIncludedInCategory { get; set; }
		/// <summary>
		/// Without an own category flag, the base flag's text is wrapped in the IncludeTextInherit
		/// format to show that it is inherited.
		/// </summary>
		public string IncludedInCategoryStr
		{
			get
			{
				if (!IsDepartmentable || ProductSizeComboKey.IsEmpty())
				{
					return string.Empty;
				}
				if (IncludedInCategory == null)
				{
					return string.Format(Resources.IncludeTextInherit, GetIncludeText(Included));
				}
				return GetIncludeText(IncludedInCategory.Value);
			}
		}
		public bool IsDepartmentable
		{
			get { return Section is Department; }
		}
		public bool IsDishOfDay { get; set; }
		public bool IsEmptyRecord
		{
			get { return ProductSizeComboKey.IsEmpty(); }
		}
		public bool IsFlyerProgram { get; set; }
		public bool IsParentRecord
		{
			get { return Department == null; }
		}
		public decimal? PlanMarkupPercent
		{
			get
			{
				if (IsParentRecord || ProductSizeComboKey.IsEmpty())
					return null;

				return ProductSizeComboKey.Product.GetMarkupForDepartment(Department);
			}
		}
		public decimal? Price
		{
			get { return price; }
			set
			{
				if (price == value)
				{
					return;
				}

				price = value;
				Changed = true;
			}
		}
        public decimal? PriceBefore { get; set; }
        /// <summary>
        /// In a category with no earlier entry, the earlier base price is shown wrapped as
        /// inherited. An earlier entry of false leaves newValue null, so the text is "not on sale".
        /// A null PriceBefore also shows "not on sale".
        /// </summary>
        public string PriceBeforeStr
		{
			get
			{
				if (IsParentRecord || ProductSizeComboKey.IsEmpty())
				{
					return string.Empty;
				}

				decimal? newValue = null;
				var recursiveCalculated = false;
				if (CategoryProvider.IsBasePriceList)
				{
					newValue = PriceBefore;
				}
				else
				{
					if (!CategoryIncludesBefore.ContainsKey(CategoryProvider.PriceCategory))
					{
						recursiveCalculated = true;
						newValue = PriceBefore;
					}
					else if (CategoryIncludesBefore.ContainsKey(CategoryProvider.PriceCategory)
						&& CategoryIncludesBefore[CategoryProvider.PriceCategory])
					{
						newValue = CategoryPricesBefore[CategoryProvider.PriceCategory];
					}
				}

				var result = !newValue.HasValue ? Resources.MenuChangesDocumentEditorNotOnSale : string.Format(CurrencyHelper.GetFormatLayout(), newValue);

				if (recursiveCalculated)
				{
					result = string.Format(Resources.IncludeTextInherit, result.ToLower());
				}

				return result;
			}
		}
		/// <summary>
		/// Difference between the current price and the earlier price. In a category, each side
		/// inherits the base value when it has no entry. For example, with no earlier entry,
		/// PriceBefore 100 and CategoryPrice 120 give 20. Either side being excluded gives null.
		/// </summary>
		public decimal? PriceChangeSum
		{
			get
			{
				decimal? newValue = null;
				if (CategoryProvider.IsBasePriceList)
				{
					if (Included && Price != null && PriceBefore != null)
					{
						newValue = Price - PriceBefore;
					}
				}
				else
				{
					bool? categoryIncludedBefore = null;
					if (CategoryIncludesBefore.ContainsKey(CategoryProvider.PriceCategory))
					{
						categoryIncludedBefore = CategoryIncludesBefore[CategoryProvider.PriceCategory];
					}

					decimal? oldValue = null;
					if (categoryIncludedBefore == null)
					{
						oldValue = PriceBefore;
					}
					else if (categoryIncludedBefore.Value)
					{
						oldValue = CategoryPricesBefore[CategoryProvider.PriceCategory];
					}

					decimal? curValue = null;
					if (IncludedInCategory == null)
					{
						curValue = Price;
					}
					else if (IncludedInCategory.Value)
					{
						curValue = CategoryPrice;
					}

					if (oldValue != null && curValue != null)
					{
						newValue = curValue - oldValue;
					}
				}

				return newValue;
			}
		}
		public bool PriceRecalculated { get; set; }
		/// <summary>
		/// When the item is not on sale, DoNotSell is shown if it had an earlier price and
		/// NotOnSale otherwise.
		/// </summary>
		public string PriceStr
		{
			get
			{
				if (IsParentRecord || !IsDepartmentable || ProductSizeComboKey.IsEmpty())
				{
					return string.Empty;
				}
				if (!Included)
				{
					return PriceBefore != null
						? Resources.MenuChangesDocumentEditorDoNotSell
						: Resources.MenuChangesDocumentEditorNotOnSale;
				}

				return Price != null ? string.Format(CurrencyHelper.GetFormatLayout(), Price) : string.Empty;
			}
			// Text that does not parse becomes null, and ApplyPrice then takes the item off sale.
			set
			{
				if (IsEmptyRecord)
				{
					return;
				}

				decimal? newValue = null;
				decimal newDecimal;
				if (decimal.TryParse(value, out newDecimal))
				{
					newValue = newDecimal;
				}
				ApplyPrice(newValue);
			}
		}
		public Product Product
		{
			get { return ProductSizeComboKey?.Product; }
			// With no key yet, a new key is created that holds only the product.
			set
			{
				if (ProductSizeComboKey == null)
				{
					ProductSizeComboKey = new ProductSizeComboKey(value, null, null, null);
					return;
				}
				ProductSizeComboKey.Product = value;
			}
		}
		public ProductSize Size
		{
			get { return ProductSizeComboKey?.ProductSize; }
			// Ignored while there is no key, unlike the Product setter.
			set
			{
				if (ProductSizeComboKey == null)
				{
					return;
				}
				ProductSizeComboKey.ProductSize = value;
			}
		}
		public ProductSizeComboKey ProductSizeComboKey { get; set; }
		public Combo Combo
		{
			get { return ProductSizeComboKey?.ComboGroup?.Combo; }
		}
		public ProductSize ComboSize
		{
			get { return ProductSizeComboKey?.ComboSize; }
		}
		public ComboGroup ComboGroup
		{
			get { return ProductSizeComboKey?.ComboGroup; }
		}
		public CorporatedEntity Section
		{
			get { return Entity as CorporatedEntity; }
		}
		/// <summary>
		/// Example: CostPerUnit 40 and price 50 give (100 × 10) / 40 = 25. In a category, the
		/// category's own price is used, with no base fallback.
		/// </summary>
		public string TheoryMarkupPercentStr
		{
			// Теоретическая наценка = (Цена прод. - Ведомосная стоим.) * 100 / Ведомосная стоим.
			get
			{
				if (IsParentRecord || !Included)
				{
					return null;
				}

				if (CostPerUnit == null || CostPerUnit == 0)
				{
					return "-";
				}

				var localPrice = CategoryProvider.IsBasePriceList ? Price : CategoryPrice;

				var curLayout = CurrencyHelper.GetFormatLayout();
				return string.Format(curLayout, ((100 * (localPrice - CostPerUnit)) / CostPerUnit));
			}
		}
		public TaxCategory TaxCategory
		{
			get { return taxCategory; }
			set
			{
				if (!Equals(taxCategory, value))
				{
					taxCategory = value;
					Changed = true;
				}
			}
		}

		private TaxCategory taxCategoryBefore;
		public TaxCategory TaxCategoryBefore { get; set; }

        public bool isTaxCategoryEnabled;
		public bool IsTaxCategoryEnabled
		{
			get { return isTaxCategoryEnabled; }
			set
			{
				if (isTaxCategoryEnabled != value)
				{
					isTaxCategoryEnabled = value;
					Changed = true;
				}
			}
		}

		/// <summary>
		/// Writes the fields directly. Turning the item on restores PriceBefore, or the product's
		/// sale price if PriceBefore is null. Turning it off sets the price to 0, not null. A
		/// record already in the document has PriceRecalculated reset.
		/// </summary>
		public void ApplyIncluded(bool newValue, bool updateRecordChanged = true)
		{
			if (IsEmptyRecord)
			{
				return;
			}

			included = newValue;

			decimal? newPrice = null;
			if (included)
			{
				newPrice = PriceBefore ?? ProductSizeComboKey.Product.SalePrice;
			}

			price = newPrice ?? decimal.Zero;

			if (updateRecordChanged)
			{
				Changed = true;
			}
			if (IsInDocument)
			{
				PriceRecalculated = false;
			}
		}

		/// <summary>
		/// Has no effect on the base price list. When the category flag is null, the base Included
		/// value decides. An included category gets its earlier price, then the base price, then 0.
		/// An excluded category has its price entry removed.
		/// </summary>
		public void ApplyIncludedInCategory(bool? newValue)
		{
			if (CategoryProvider.IsBasePriceList)
			{
				return;
			}

			IncludedInCategory = newValue;

			//Записи, к которым не применялись Категория+Барвид и например Категория сейлса по Цене => становятся не видимыми по Цене, но в прайсе есть
			//Фиксим тем, что для них устанавливается минимум цена 0
			var tmpIncluded = newValue ?? Included;
			var tmpPrice = tmpIncluded
					? (CategoryPriceBefore ?? Price ?? decimal.Zero)
					: (decimal?)null;
			CategoryPrice = tmpPrice;
		}

		/// <summary>
		/// A null price means not on sale, so the base flag always follows whether a price is
		/// given.
		/// </summary>
		public void ApplyPrice(decimal? newValue, bool updateRecordChanged = true)
		{
			if (IsEmptyRecord)
			{
				return;
			}

			price = newValue;
			included = newValue != null;
			if (updateRecordChanged)
			{
				Changed = true;
			}
		}

		/// <summary>
		/// Both setters below raise Changed. A null price removes the category price and sets the
		/// category flag to false, rather than making it inherit.
		/// </summary>
		public void ApplyCategoryPrice(decimal? newValue)
		{
			if (IsEmptyRecord || CategoryProvider.IsBasePriceList)
			{
				return;
			}

			CategoryPrice = newValue;
			IncludedInCategory = newValue != null;
		}

		/// <summary>
		/// Copies the given dictionaries, so later edits to the caller's instances are not seen
		/// here. Changed is not raised.
		/// </summary>
		public void SetCategoryIncludesAndPrices(IDictionary<ClientPriceCategory, bool> includeForCategories, IDictionary<ClientPriceCategory, decimal> pricesForCategories)
		{
			CategoryIncludes = new Dictionary<ClientPriceCategory, bool>(includeForCategories);
			CategoryPrices = new Dictionary<ClientPriceCategory, decimal>(pricesForCategories);
		}

		/// <summary>
		/// Writes both fields directly, so Changed is raised only when updateRecordChanged is true.
		/// </summary>
		public void ApplyTaxCategory(TaxCategory newTaxCategory, bool newIsTaxCategoryEnabled, bool updateRecordChanged)
		{
			if (IsEmptyRecord)
			{
				return;
			}

			taxCategory = newTaxCategory;
			isTaxCategoryEnabled = newIsTaxCategoryEnabled;
			if (updateRecordChanged)
			{
				Changed = true;
			}
		}

		#region Invariants
		void Invariant()
		{
		}

		/// <summary>
		/// True for a department row that is on sale but has no base price.
		/// </summary>
		bool SellAtNullPrice()
		{
			return !IsParentRecord && Included && !Price.HasValue;
		}

		string GetIncludeText(bool isIncluded)
		{
			return !isIncluded ? Resources.IncludeTextFalse : Resources.IncludeTextTrue;
		}
		#endregion

		/// <summary>
		/// The Before and current category dictionaries are assigned by reference, so both records
		/// then share the same instances. IsDishOfDay, IsFlyerProgram, Changed and CategoryProvider
		/// keep this record's values.
		/// </summary>
		public void Copy(DepartmentPriceRecord record)
		{
			ProductSizeComboKey = record.ProductSizeComboKey.Copy();
			included = record.Included;
			price = record.Price;
			PriceBefore = record.PriceBefore;
			taxCategory = record.TaxCategory;
			TaxCategoryBefore = record.TaxCategoryBefore;
			isTaxCategoryEnabled = record.IsTaxCategoryEnabled;
			CostPerUnit = record.CostPerUnit;
			Entity = record.Entity;
			CategoryPricesBefore = record.CategoryPricesBefore;
			CategoryIncludesBefore = record.CategoryIncludesBefore;
			CategoryPrices = record.CategoryPrices;
			CategoryIncludes = record.CategoryIncludes;
			IsInDocument = record.IsInDocument;
		}
	}
}
