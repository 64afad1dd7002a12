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

		public Brarovo.Data.BarcodeCompletionData Barcode
		{
			get
			{
				return this.barcode;
			}
			set
			{
				this.barcode = value;
				bool flag = value != null;
				if (flag)
				{
					this.Product = value.Product;
				}
			}
		}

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
				ProductSizeComboKey productSizeComboKey = this.ProductSizeComboKey;
				return (productSizeComboKey != null) ? productSizeComboKey.Product : null;
			}
			set
			{
				this.ProductSizeComboKey = new ProductSizeComboKey(value, null, null, null);
				foreach (DepartmentPriceRecord item in this.DepartmentPriceList)
				{
					item.ProductSizeComboKey.Product = value;
				}
				bool flag = this.barcode != null;
				if (flag)
				{
					bool flag2 = this.productSizeComboKey.Product.Barcodes == null || !this.productSizeComboKey.Product.Barcodes.Values.Contains(this.barcode.BarcodeContainer);
					if (flag2)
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
				ProductSizeComboKey productSizeComboKey = this.ProductSizeComboKey;
				return (productSizeComboKey != null) ? productSizeComboKey.ProductSize : null;
			}
			set
			{
				bool flag = this.ProductSizeComboKey == null;
				if (!flag)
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
				this.productSizeComboKey = value.Copy();
				foreach (DepartmentPriceRecord item in this.DepartmentPriceList)
				{
					item.ProductSizeComboKey = value.Copy();
				}
				bool flag = this.barcode != null;
				if (flag)
				{
					bool flag2 = this.productSizeComboKey.Product == null || this.productSizeComboKey.Product.Barcodes == null || !this.productSizeComboKey.Product.Barcodes.Values.Contains(this.barcode.BarcodeContainer);
					if (flag2)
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
				ProductSizeComboKey productSizeComboKey = this.ProductSizeComboKey;
				return ((productSizeComboKey != null) ? productSizeComboKey.ComboGroup : null) != null ? this.ProductSizeComboKey.ComboGroup.Combo : null;
			}
		}

		public ProductSize ComboSize
		{
			get
			{
				ProductSizeComboKey productSizeComboKey = this.ProductSizeComboKey;
				return (productSizeComboKey != null) ? productSizeComboKey.ComboSize : null;
			}
		}

		public ComboGroup ComboGroup
		{
			get
			{
				ProductSizeComboKey productSizeComboKey = this.ProductSizeComboKey;
				return (productSizeComboKey != null) ? productSizeComboKey.ComboGroup : null;
			}
		}

		public ProductNumCompletionData ProductNum
		{
			get
			{
				bool flag = this.productSizeComboKey.IsEmpty();
				ProductNumCompletionData result;
				if (flag)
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
				ProductNumCompletionData product = value;
				this.Product = ((product != null) ? product.Product : null);
			}
		}

		public bool HasNoDepartmentRecordsInDocument
		{
			get
			{
				return this.DepartmentPriceList.Where((DepartmentPriceRecord dpl) => dpl.IsDepartmentable).All((DepartmentPriceRecord dpl) => !dpl.IsInDocument);
			}
		}

		protected ICategoryProvider CategoryProvider { get; private set; }

		protected MenuChangeRecord(ProductSizeComboKey productSizeKey, ICategoryProvider categoryProvider)
		{
			this.CategoryProvider = categoryProvider;
			this.DoInit(productSizeKey);
		}

		protected MenuChangeRecord(ProductSizeComboKey productSizeKey, ICollection<TreeMenuChangeDocumentItem> items, ICategoryProvider categoryProvider) : this(productSizeKey, categoryProvider)
		{
			this.DoInit(productSizeKey, items);
		}

		private IEnumerable<DepartmentPriceRecord> GetLeafRecords()
		{
			return (from rec in this.DepartmentPriceList
			where !rec.IsParentRecord
			select rec).ToList<DepartmentPriceRecord>();
		}

		protected abstract void DoInit(ProductSizeComboKey productSizeKey, ICollection<TreeMenuChangeDocumentItem> items);

		protected abstract void DoInit(ProductSizeComboKey productSizeKey);

		public abstract void ApplyIncluded(bool newValue);

		public abstract void ApplyIncludedInCategory(bool? newValue);

		public void ApplyPrices(IDictionary<DepartmentEntity, PriceListItemDto> newPrices)
		{
			bool flag = this.IsEmptyRecord;
			if (!flag)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					PriceListItemDto itemDto;
					bool flag2 = newPrices.TryGetValue(rec.Department, out itemDto);
					if (flag2)
					{
						rec.ApplyPrice(itemDto.Price, rec.IsInDocument);
						IDictionary<Guid, bool> includedForCategoryIds;
						IDictionary<Guid, decimal> pricesForCategoriyIds;
						MenuChangeRecord.ExtractValidCategories(itemDto, out includedForCategoryIds, out pricesForCategoriyIds);
						rec.SetCategoryIncludesAndPrices(MenuChangeRecord.GetCategoriesByIds<bool>(includedForCategoryIds), MenuChangeRecord.GetCategoriesByIds<decimal>(pricesForCategoriyIds));
					}
					else
					{
						rec.ApplyPrice(default(decimal?), rec.IsInDocument);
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
			bool flag = this.IsEmptyRecord;
			if (!flag)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					PriceListItemDto itemDto;
					bool flag2 = newPricesBefore.TryGetValue(rec.Department, out itemDto);
					if (flag2)
					{
						DepartmentPriceRecord departmentPriceRecord = rec;
						decimal? price;
						if (!itemDto.Included)
						{
							price = default(decimal?);
						}
						else
						{
							decimal? price2 = itemDto.Price;
							price = price2;
						}
						departmentPriceRecord.PriceBefore = price;
						IDictionary<Guid, bool> includedForCategoryIds;
						IDictionary<Guid, decimal> pricesForCategoriyIds;
						MenuChangeRecord.ExtractValidCategories(itemDto, out includedForCategoryIds, out pricesForCategoriyIds);
						rec.CategoryPricesBefore = MenuChangeRecord.GetCategoriesByIds<decimal>(pricesForCategoriyIds);
						rec.CategoryIncludesBefore = MenuChangeRecord.GetCategoriesByIds<bool>(includedForCategoryIds);
					}
					else
					{
						bool flag3 = this.productSizeComboKey.ComboGroup != null || this.productSizeComboKey.ComboSize != null;
						if (flag3)
						{
							rec.PriceBefore = new decimal?(0);
						}
						else
						{
							rec.PriceBefore = new decimal?(this.productSizeComboKey.Product.DefaultSalePrice ?? 0);
						}
						rec.CategoryPricesBefore = new Dictionary<ClientPriceCategory, decimal>();
						rec.CategoryIncludesBefore = new Dictionary<ClientPriceCategory, bool>();
					}
					bool flag4 = !rec.IsInDocument;
					if (flag4)
					{
						rec.SetCategoryIncludesAndPrices(rec.CategoryIncludesBefore, rec.CategoryPricesBefore);
					}
				}
			}
		}

		public void ApplyZeroCosts()
		{
			bool flag = this.IsEmptyRecord;
			if (!flag)
			{
				foreach (DepartmentPriceRecord departmentPriceRecord in this.GetLeafRecords())
				{
					departmentPriceRecord.CostPerUnit = new decimal?(0);
				}
			}
		}

		public void ApplyTaxCategories(IDictionary<DepartmentEntity, PriceListItemDto> newPricesBefore)
		{
			bool flag = this.IsEmptyRecord;
			if (!flag)
			{
				foreach (DepartmentPriceRecord item in this.GetLeafRecords())
				{
					PriceListItemDto itemDto;
					bool flag2 = newPricesBefore.TryGetValue(item.Department, out itemDto);
					if (flag2)
					{
						item.ApplyTaxCategory(itemDto.TaxCategory.Value, itemDto.TaxCategory.Enabled, item.IsInDocument);
					}
					else
					{
						item.ApplyTaxCategory(this.productSizeComboKey.Product.TaxCategory, false, item.IsInDocument);
					}
				}
			}
		}

		public void ApplyTaxCategoriesBefore(IDictionary<DepartmentEntity, PriceListItemDto> newPricesBefore)
		{
			bool flag = this.IsEmptyRecord;
			if (!flag)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					PriceListItemDto itemDto;
					bool flag2 = newPricesBefore.TryGetValue(rec.Department, out itemDto);
					if (flag2)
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
			bool flag = this.IsEmptyRecord;
			if (!flag)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					EvaluableDecimalValue evaluableDecimalValue;
					bool flag2 = newCosts.TryGetValue(rec.Department, out evaluableDecimalValue);
					if (flag2)
					{
						rec.CostPerUnit = evaluableDecimalValue.Value;
					}
					else
					{
						rec.CostPerUnit = new decimal?(0);
					}
				}
			}
		}

		public void ApplyPricesIfIncluded(ClientPriceCategory priceCategory, IDictionary<DepartmentEntity, decimal> newPrices)
		{
			bool flag = this.IsEmptyRecord;
			if (!flag)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					decimal value;
					bool flag2 = newPrices.TryGetValue(rec.Department, out value);
					if (flag2)
					{
						bool flag3 = priceCategory == null && rec.Included;
						if (flag3)
						{
							rec.Price = new decimal?(value);
						}
						else
						{
							bool flag4 = priceCategory != null && rec.CategoryIncludes.ContainsKey(priceCategory) && rec.CategoryIncludes[priceCategory];
							if (flag4)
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
			bool flag = this.IsEmptyRecord;
			if (!flag)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					rec.ApplyIncluded(object.Equals(dep, rec.Department), true);
				}
			}
		}

		public void IncludeInAllDepartments()
		{
			bool flag = this.IsEmptyRecord;
			if (!flag)
			{
				foreach (DepartmentPriceRecord rec in this.GetLeafRecords())
				{
					rec.ApplyIncluded(true, true);
				}
			}
		}

		private static void ExtractValidCategories(PriceListItemDto priceListItem, out IDictionary<Guid, bool> includedForCategories, out IDictionary<Guid, decimal> pricesForCategories)
		{
			Dictionary<Guid, bool> dictionary = new Dictionary<Guid, bool>();
			Dictionary<Guid, bool> dictionary2 = new Dictionary<Guid, bool>();
			foreach (KeyValuePair<Guid, bool> keyValuePair in priceListItem.IncludedForCategories)
			{
				Dictionary<Guid, bool> dictionary3 = keyValuePair.Value ? dictionary : dictionary2;
				dictionary3.Add(keyValuePair.Key, keyValuePair.Value);
			}
			IEnumerable<Guid> validIncludedCategories = dictionary.Keys.Intersect(priceListItem.PricesForCategories.Keys);
			includedForCategories = (from pair in priceListItem.IncludedForCategories
			where validIncludedCategories.Contains(pair.Key)
			select pair).ToDictionary((KeyValuePair<Guid, bool> pair) => pair.Key, (KeyValuePair<Guid, bool> pair) => pair.Value);
			includedForCategories.AddRange(dictionary2);
			pricesForCategories = (from pair in priceListItem.PricesForCategories
			where validIncludedCategories.Contains(pair.Key)
			select pair).ToDictionary((KeyValuePair<Guid, decimal> pair) => pair.Key, (KeyValuePair<Guid, decimal> pair) => pair.Value);
		}

		private static Dictionary<ClientPriceCategory, T> GetCategoriesByIds<T>(IDictionary<Guid, T> dictionary)
		{
			return dictionary.ToDictionary((KeyValuePair<Guid, T> category) => EntityManager.INSTANCE.Get<ClientPriceCategory>(category.Key), (KeyValuePair<Guid, T> category) => category.Value);
		}

		private void Invariant()
		{
		}

		private bool InvariantNestedItemsProductCorrect()
		{
			return this.DepartmentPriceList.All((DepartmentPriceRecord item) => object.Equals(item.ProductSizeComboKey, this.productSizeComboKey));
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

		public abstract IEnumerable<DepartmentPriceRecord> DepartmentPriceList { get; set; }
	}
}
