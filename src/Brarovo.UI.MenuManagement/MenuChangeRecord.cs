/*
 * An abstract menu-change grid row built around a product/size/combo key, which it mirrors into a
 * list of per-department price records supplied by subclasses. Setting the product, size or whole
 * key pushes the same value into every department record so they stay in step. It also drops the
 * selected barcode when the new product no longer lists it. The Apply* methods take per-department
 * dictionaries (prices, earlier prices, tax categories, costs) and write them into the leaf
 * department records only, doing nothing while the key is empty. Subclasses provide initialization
 * through the two DoInit overloads and implement the aggregate price, inclusion and tax members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common.Db;
using Brarovo.Data;
using Brarovo.Data.Objects;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.MenuManagement
{
	public abstract class MenuChangeRecord : IMenuRecord
	{
		private ProductSizeComboKey productSizeComboKey;

		private BarcodeCompletionData barcode;

		private ProductNumCompletionData productNum;

		/// <summary>
		/// The setter stores the barcode first and then sets Product, so the Product setter's
		/// barcode check sees the new barcode. If that product's Barcodes do not contain the
		/// barcode's container, the barcode is cleared again. A null value clears the barcode and
		/// leaves the product as it is.
		/// </summary>
		public Brarovo.Data.BarcodeCompletionData Barcode
		{
			get
			{
				return this.barcode;
			}
			set
			{
				this.barcode = value;
				if (value != null)
				{
					this.Product = value.Product;
				}
			}
		}

		/// <summary>
		/// ProductNum and every Apply* and Include* method treat a record with an empty key as a
		/// placeholder row and leave it untouched.
		/// </summary>
		public bool IsEmptyRecord
		{
			get
			{
				return this.productSizeComboKey.IsEmpty();
			}
		}

		public Product Product
		{
			get
			{
				return this.ProductSizeComboKey != null ? this.ProductSizeComboKey.Product : null;
			}
			set
			{
				// This goes through the ProductSizeComboKey setter, which also gives each
				// department record a copy. Because the new key's size and combo parts are null,
				// changing the product discards any chosen size or combo.
				this.ProductSizeComboKey = new ProductSizeComboKey(value, null, null, null);
				foreach (DepartmentPriceRecord item in this.DepartmentPriceList)
				{
					item.ProductSizeComboKey.Product = value;
				}
				if (this.barcode != null)
				{
					if (this.productSizeComboKey.Product.Barcodes == null || !this.productSizeComboKey.Product.Barcodes.Values.Contains(this.barcode.BarcodeContainer))
					{
						this.barcode = null;
					}
				}
			}
		}

		public ProductSize Size
		{
			get
			{
				return this.ProductSizeComboKey != null ? this.ProductSizeComboKey.ProductSize : null;
			}
			// With no key set, assigning a size does nothing. Otherwise the existing key and each
			// department record's key are changed in place rather than replaced.
			set
			{
				if (this.ProductSizeComboKey != null)
				{
					this.ProductSizeComboKey.ProductSize = value;
					foreach (DepartmentPriceRecord item in this.DepartmentPriceList)
					{
						item.ProductSizeComboKey.ProductSize = value;
					}
				}
			}
		}

		public ProductSizeComboKey ProductSizeComboKey
		{
			get
			{
				return this.productSizeComboKey;
			}
			set
			{
				// The record and each department record get the results of separate Copy calls
				// instead of sharing the caller's instance, because Size later mutates keys in
				// place.
				this.productSizeComboKey = value.Copy();
				foreach (DepartmentPriceRecord item in this.DepartmentPriceList)
				{
					item.ProductSizeComboKey = value.Copy();
				}
				// The barcode is cleared when the new key has no product, when the product has no
				// barcodes, or when the product's barcodes do not include this barcode's
				// container.
				if (this.barcode != null)
				{
					if (this.productSizeComboKey.Product == null || this.productSizeComboKey.Product.Barcodes == null || !this.productSizeComboKey.Product.Barcodes.Values.Contains(this.barcode.BarcodeContainer))
					{
						this.barcode = null;
					}
				}
			}
		}

		public Combo Combo
		{
			get
			{
				// Returns null when either the key or its combo group is missing.
				return this.ProductSizeComboKey != null && this.ProductSizeComboKey.ComboGroup != null ? this.ProductSizeComboKey.ComboGroup.Combo : null;
			}
		}

		public ProductSize ComboSize
		{
			get
			{
				return this.ProductSizeComboKey != null ? this.ProductSizeComboKey.ComboSize : null;
			}
		}

		public ComboGroup ComboGroup
		{
			get
			{
				return this.ProductSizeComboKey != null ? this.ProductSizeComboKey.ComboGroup : null;
			}
		}

		public ProductNumCompletionData ProductNum
		{
			get
			{
				ProductNumCompletionData result;
				// The value is cached in productNum: it is reset to null for an empty key, and
				// otherwise SameOrNew gets the cached value plus the current product and its
				// result is stored for the next read.
				if (this.productSizeComboKey.IsEmpty())
				{
					this.productNum = null;
					result = null;
				}
				else
				{
					result = (this.productNum = ProductNumCompletionData.SameOrNew(this.productNum, this.productSizeComboKey.Product));
				}
				return result;
			}
			set
			{
				// A null value sets Product to null, which clears size, combo and barcode along
				// with it.
				this.Product = value != null ? value.Product : null;
			}
		}

		public bool HasNoDepartmentRecordsInDocument
		{
			get
			{
				// Only departmentable records count. When there are none, All over the empty
				// sequence returns true, so the record still reports no department records in the
				// document.
				return this.DepartmentPriceList.Where(dpl => dpl.IsDepartmentable).All(dpl => !dpl.IsInDocument);
			}
		}

		protected ICategoryProvider CategoryProvider { get; private set; }

		/// <summary>
		/// DoInit is called from the base constructor, so it runs before any subclass constructor
		/// body, with only CategoryProvider set.
		/// </summary>
		protected MenuChangeRecord(ProductSizeComboKey productSizeKey, ICategoryProvider categoryProvider)
		{
			this.CategoryProvider = categoryProvider;
			this.DoInit(productSizeKey);
		}

		/// <summary>
		/// Chains to the two-argument constructor, so DoInit(key) runs first and then DoInit(key,
		/// items).
		/// </summary>
		protected MenuChangeRecord(ProductSizeComboKey productSizeKey, ICollection<TreeMenuChangeDocumentItem> items, ICategoryProvider categoryProvider) : this(productSizeKey, categoryProvider)
		{
			this.DoInit(productSizeKey, items);
		}

		private IEnumerable<DepartmentPriceRecord> GetLeafRecords()
		{
			// Parent records are skipped, so every Apply* and Include* method writes only to leaf
			// department records. The result is materialized into a list before the loops run.
			return (from rec in this.DepartmentPriceList
			where !rec.IsParentRecord
			select rec).ToList();
		}

		protected abstract void DoInit(ProductSizeComboKey productSizeKey, ICollection<TreeMenuChangeDocumentItem> items);

		protected abstract void DoInit(ProductSizeComboKey productSizeKey);

		public abstract void ApplyIncluded(bool newValue);

		public abstract void ApplyIncludedInCategory(bool? newValue);

		/// <summary>
		/// For each leaf department with an entry, the price is applied and so are the category
		/// includes and prices that pass ExtractValidCategories. A leaf with no entry gets a null
		/// price and both category dictionaries cleared. After the loop, the dish-of-day and flyer
		/// flags are copied from the product.
		/// </summary>
		public void ApplyPrices(IDictionary<DepartmentEntity, PriceListItemDto> newPrices)
		{
			if (!this.IsEmptyRecord)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					PriceListItemDto itemDto;
					if (newPrices.TryGetValue(rec.Department, out itemDto))
					{
						rec.ApplyPrice(itemDto.Price, rec.IsInDocument);
						IDictionary<Guid, bool> includedForCategoryIds;
						IDictionary<Guid, decimal> pricesForCategoriyIds;
						MenuChangeRecord.ExtractValidCategories(itemDto, out includedForCategoryIds, out pricesForCategoriyIds);
						rec.SetCategoryIncludesAndPrices(MenuChangeRecord.GetCategoriesByIds(includedForCategoryIds), MenuChangeRecord.GetCategoriesByIds(pricesForCategoriyIds));
					}
					else
					{
						rec.ApplyPrice(null, rec.IsInDocument);
						rec.CategoryPrices.Clear();
						rec.CategoryIncludes.Clear();
					}
				}
				this.IsDishOfDay = this.ProductSizeComboKey.Product.IsDishOfDay;
				this.IsFlyerProgram = this.ProductSizeComboKey.Product.IsFlyerProgram;
			}
		}

		public void ApplyPricesBefore(IDictionary<DepartmentEntity, PriceListItemDto> newPricesBefore)
		{
			if (!this.IsEmptyRecord)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					PriceListItemDto itemDto;
					if (newPricesBefore.TryGetValue(rec.Department, out itemDto))
					{
						decimal? price;
						// An entry that is not included records a null earlier price, whatever its
						// Price holds.
						if (!itemDto.Included)
						{
							price = null;
						}
						else
						{
							price = itemDto.Price;
						}
						rec.PriceBefore = price;
						IDictionary<Guid, bool> includedForCategoryIds;
						IDictionary<Guid, decimal> pricesForCategoriyIds;
						MenuChangeRecord.ExtractValidCategories(itemDto, out includedForCategoryIds, out pricesForCategoriyIds);
						rec.CategoryPricesBefore = MenuChangeRecord.GetCategoriesByIds(pricesForCategoriyIds);
						rec.CategoryIncludesBefore = MenuChangeRecord.GetCategoriesByIds(includedForCategoryIds);
					}
					else
					{
						// When there is no entry, combo rows fall back to 0 and plain products to
						// the product's DefaultSalePrice, or 0 if that is null. For example, a
						// default price of 150 gives 150 for a plain product, but 0 once the key
						// has a combo group or combo size.
						if (this.productSizeComboKey.ComboGroup != null || this.productSizeComboKey.ComboSize != null)
						{
							rec.PriceBefore = 0;
						}
						else
						{
							rec.PriceBefore = this.productSizeComboKey.Product.DefaultSalePrice ?? 0;
						}
						rec.CategoryPricesBefore = new Dictionary<ClientPriceCategory, decimal>();
						rec.CategoryIncludesBefore = new Dictionary<ClientPriceCategory, bool>();
					}
					// For records not in the document, the current category includes and prices
					// are copied from the earlier values, so they show the previous state.
					if (!rec.IsInDocument)
					{
						rec.SetCategoryIncludesAndPrices(rec.CategoryIncludesBefore, rec.CategoryPricesBefore);
					}
				}
			}
		}

		public void ApplyZeroCosts()
		{
			if (!this.IsEmptyRecord)
			{
				foreach (DepartmentPriceRecord departmentPriceRecord in this.GetLeafRecords())
				{
					departmentPriceRecord.CostPerUnit = 0;
				}
			}
		}

		public void ApplyTaxCategories(IDictionary<DepartmentEntity, PriceListItemDto> newPricesBefore)
		{
			if (!this.IsEmptyRecord)
			{
				foreach (DepartmentPriceRecord item in this.GetLeafRecords())
				{
					PriceListItemDto itemDto;
					if (newPricesBefore.TryGetValue(item.Department, out itemDto))
					{
						item.ApplyTaxCategory(itemDto.TaxCategory.Value, itemDto.TaxCategory.Enabled, item.IsInDocument);
					}
					else
					{
						// A department with no entry gets the product's tax category with the
						// enabled flag set to false.
						item.ApplyTaxCategory(this.productSizeComboKey.Product.TaxCategory, false, item.IsInDocument);
					}
				}
			}
		}

		public void ApplyTaxCategoriesBefore(IDictionary<DepartmentEntity, PriceListItemDto> newPricesBefore)
		{
			if (!this.IsEmptyRecord)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					PriceListItemDto itemDto;
					if (newPricesBefore.TryGetValue(rec.Department, out itemDto))
					{
						rec.TaxCategoryBefore = itemDto.TaxCategory.Value;
					}
					else
					{
						rec.TaxCategoryBefore = this.productSizeComboKey.Product.TaxCategory;
					}
				}
			}
		}

		public void ApplyCosts(Dictionary<DepartmentEntity, EvaluableDecimalValue> newCosts)
		{
			if (!this.IsEmptyRecord)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					EvaluableDecimalValue evaluableDecimalValue;
					if (newCosts.TryGetValue(rec.Department, out evaluableDecimalValue))
					{
						rec.CostPerUnit = evaluableDecimalValue.Value;
					}
					else
					{
						// A department missing from newCosts has its cost reset to 0 rather than
						// kept.
						rec.CostPerUnit = 0;
					}
				}
			}
		}

		public void ApplyPricesIfIncluded(ClientPriceCategory priceCategory, IDictionary<DepartmentEntity, decimal> newPrices)
		{
			if (!this.IsEmptyRecord)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					decimal value;
					if (newPrices.TryGetValue(rec.Department, out value))
					{
						// With no price category, only the base price of included records changes.
						// With a category, only that category's price changes, and only where its
						// include flag exists and is true. Departments missing from newPrices are
						// left alone.
						if (priceCategory == null && rec.Included)
						{
							rec.Price = value;
						}
						else
						{
							if (priceCategory != null && rec.CategoryIncludes.ContainsKey(priceCategory) && rec.CategoryIncludes[priceCategory])
							{
								rec.CategoryPrices[priceCategory] = value;
							}
						}
					}
				}
			}
		}

		public void IncludeInDepartment(DepartmentEntity dep)
		{
			if (!this.IsEmptyRecord)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					// Includes the leaf record for dep and excludes it from every other
					// department.
					rec.ApplyIncluded(object.Equals(dep, rec.Department), true);
				}
			}
		}

		public void IncludeInAllDepartments()
		{
			if (!this.IsEmptyRecord)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					rec.ApplyIncluded(true, true);
				}
			}
		}

		/// <summary>
		/// Keeps included categories only when they also have a price, and always keeps exclusions.
		/// For example, includes {A:true, B:true, C:false} with prices {A:10, C:5} give includes
		/// {A:true, C:false} and prices {A:10}. B is dropped because it has no price, and C's price
		/// is dropped because C is excluded.
		/// </summary>
		private static void ExtractValidCategories(PriceListItemDto priceListItem, out IDictionary<Guid, bool> includedForCategories, out IDictionary<Guid, decimal> pricesForCategories)
		{
			Dictionary<Guid, bool> includedCategories = new Dictionary<Guid, bool>();
			Dictionary<Guid, bool> excludedCategories = new Dictionary<Guid, bool>();
			foreach (KeyValuePair<Guid, bool> keyValuePair in priceListItem.IncludedForCategories)
			{
				(keyValuePair.Value ? includedCategories : excludedCategories).Add(keyValuePair.Key, keyValuePair.Value);
			}
			IEnumerable<Guid> validIncludedCategories = includedCategories.Keys.Intersect(priceListItem.PricesForCategories.Keys);
			includedForCategories = (from pair in priceListItem.IncludedForCategories
			where validIncludedCategories.Contains(pair.Key)
			select pair).ToDictionary(pair => pair.Key, pair => pair.Value);
			includedForCategories.AddRange(excludedCategories);
			pricesForCategories = (from pair in priceListItem.PricesForCategories
			where validIncludedCategories.Contains(pair.Key)
			select pair).ToDictionary(pair => pair.Key, pair => pair.Value);
		}

		private static Dictionary<ClientPriceCategory, T> GetCategoriesByIds<T>(IDictionary<Guid, T> dictionary)
		{
			// Each Guid key is resolved to its ClientPriceCategory entity through EntityManager,
			// so the result is keyed by entity objects instead of ids.
			return dictionary.ToDictionary(category => EntityManager.INSTANCE.Get<ClientPriceCategory>(category.Key), category => category.Value);
		}

		private void Invariant()
		{
		}

		private bool InvariantNestedItemsProductCorrect()
		{
			// True when every department record's key equals this record's key, which is the state
			// the key setters above maintain.
			return this.DepartmentPriceList.All(item => object.Equals(item.ProductSizeComboKey, this.productSizeComboKey));
		}

		public abstract decimal? PriceChangeSum { get; }

		public abstract bool Included { get; set; }

		public abstract bool? IncludedInCategory { get; set; }

		public abstract bool IncludedInCategoryChecked { get; }

		public abstract string IncludedInCategoryStr { get; }

		public abstract bool IsDishOfDay { get; set; }

		public abstract bool IsFlyerProgram { get; set; }

		public abstract decimal? PlanMarkupPercent { get; }

		public abstract decimal? Price { get; set; }

		public abstract decimal? PriceBefore { get; set; }

		public abstract string PriceBeforeStr { get; }

		public abstract bool PriceRecalculated { get; set; }

		public abstract string PriceStr { get; set; }

		public abstract string TheoryMarkupPercentStr { get; }

		public abstract TaxCategory TaxCategory { get; set; }

		public abstract TaxCategory TaxCategoryBefore { get; set; }

		public abstract bool IsTaxCategoryEnabled { get; set; }

		public abstract void ApplyPrice(decimal? newValue);

		public abstract void ApplyCategoryPrice(decimal? newValue);

		public abstract decimal? CategoryPriceBefore { get; }

		public abstract decimal? CategoryPrice { get; }

		public abstract string CategoryPriceStr { get; set; }

		public abstract string CostPercentStr { get; }

		public abstract string CostPerUnitStr { get; }

		/// <summary>
		/// The key setters iterate this list, so it has to be available whenever they run,
		/// including from inside DoInit.
		/// </summary>
		public abstract IEnumerable<DepartmentPriceRecord> DepartmentPriceList { get; set; }
	}
}
