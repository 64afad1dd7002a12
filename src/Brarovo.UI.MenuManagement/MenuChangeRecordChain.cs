/*
 * Represents the chain-level row for one product key, whose values live in per-section
 * DepartmentPriceRecord children. Each of its own price, flag and text properties returns null or
 * false and ignores writes, and the Apply overrides do nothing. The children come from one of two
 * DoInit paths. One builds empty records for every chain department allowed for editing, plus each
 * department's parents. The other builds records only for the departments named in the document
 * items. Both paths add through AddDepartmentPriceRecord, which keeps one record per section Id.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;

namespace Brarovo.UI.MenuManagement
{
	internal class MenuChangeRecordChain : MenuChangeRecord
	{
		public MenuChangeRecordChain(ProductSizeComboKey productSizeKey, ICategoryProvider categoryProvider)
			: base(productSizeKey, categoryProvider)
		{
		}

		public MenuChangeRecordChain(ProductSizeComboKey productSizeKey, ICollection<TreeMenuChangeDocumentItem> items, ICategoryProvider categoryProvider)
			: base(productSizeKey, items, categoryProvider)
		{
		}

		/// <summary>
		/// Each department is added before its parents. The parent check skips entities already in
		/// the list, so a parent shared by several departments gets one record.
		/// </summary>
		protected override void DoInit(ProductSizeComboKey productSizeKey)
		{
			ProductSizeComboKey = productSizeKey.Copy();
			foreach (var department in MultiDepartments.Instance.ChainDepartments.Where(BaseMenuChangesDocumentController.IsAllowEditMenuFor))
			{
				AddDepartmentPriceRecord(new DepartmentPriceRecord(ProductSizeComboKey, department, null, CategoryProvider));
				foreach (var parent in department.GetAllParents())
				{
					AddCorporatedEntityToRecords(ProductSizeComboKey, parent, CategoryProvider);
				}
			}
		}

		/// <summary>
		/// No parent records are added here. A department that appears in several items keeps one
		/// record, which is overwritten through Copy by the later item.
		/// </summary>
		protected override void DoInit(ProductSizeComboKey productSizeKey, ICollection<TreeMenuChangeDocumentItem> items)
		{
			foreach (var item in items)
			{
				foreach (var department in item.Departments)
				{
					if (BaseMenuChangesDocumentController.IsAllowEditMenuFor(department))
					{
						AddDepartmentPriceRecord(new DepartmentPriceRecord(item, department, CategoryProvider));
					}
				}
			}
		}

		public override void ApplyIncluded(bool newValue)
		{
		}

		public override void ApplyIncludedInCategory(bool? newValue)
		{
		}

		public override void ApplyPrice(decimal? newValue)
		{
		}

		public override void ApplyCategoryPrice(decimal? newValue)
		{
		}

		#region Properties

		public override decimal? CategoryPriceBefore
		{
			get { return null; }
		}

		public override decimal? CategoryPrice
		{
			get { return null; }
		}

		public override string CategoryPriceStr
		{
			get { return null; }
			set { }
		}

		public override string CostPercentStr
		{
			get { return null; }
		}

		public override string CostPerUnitStr
		{
			get { return null; }
		}

		/// <summary>
		/// The setter clears and refills the same list instance without removing duplicates, so
		/// references taken from the getter stay valid.
		/// </summary>
		public override IEnumerable<DepartmentPriceRecord> DepartmentPriceList
		{
			get { return departmentPriceList; }
			set
			{
				departmentPriceList.Clear();
				CollectionHelper.AddRange(departmentPriceList, value);
			}
		}

		public override bool Included
		{
			get { return false; }
			set { }
		}

		public override bool? IncludedInCategory
		{
			get { return null; }
			set { }
		}

		public override bool IncludedInCategoryChecked
		{
			get { return false; }
		}

		public override string IncludedInCategoryStr
		{
			get { return null; }
		}

		public override bool IsDishOfDay
		{
			get { return false; }
			set { }
		}

		public override bool IsFlyerProgram
		{
			get { return false; }
			set { }
		}

		public override decimal? PlanMarkupPercent
		{
			get { return null; }
		}
		public override decimal? Price
		{
			get { return null; }
			set { }
		}
		public override decimal? PriceBefore
		{
			get { return null; }
			set { }
		}
		public override string PriceBeforeStr
		{
			get { return null; }
		}
		public override bool PriceRecalculated
		{
			get { return false; }
			set { }
		}

		public override string PriceStr
		{
			get { return null; }
			set { }
		}

		public override decimal? PriceChangeSum
		{
			get { return null; }
		}

		public override string TheoryMarkupPercentStr
		{
			get { return null; }
		}

		public override TaxCategory TaxCategory
		{
			get { return null; }
			set { }
		}

		public override TaxCategory TaxCategoryBefore
		{
			get { return null; }
			set { }
		}

		public override bool IsTaxCategoryEnabled
		{
			get { return false; }
			set { }
		}

		#endregion

		/// <summary>
		/// Compares by section Id, so another object for an already listed entity is not added
		/// again.
		/// </summary>
		private void AddCorporatedEntityToRecords(ProductSizeComboKey newProductSizeKey, CorporatedEntity entity, ICategoryProvider categoryProvider)
		{
			if (!departmentPriceList.Any(rec => rec.Section != null && entity != null && rec.Section.Id.Equals(entity.Id)))
			{
				AddDepartmentPriceRecord(new DepartmentPriceRecord(newProductSizeKey, entity, categoryProvider));
			}
		}

		/// <summary>
		/// A section already in the list has its record overwritten in place, which keeps the list
		/// order and object identity. A record whose Section is null never matches and is always
		/// appended.
		/// </summary>
		private void AddDepartmentPriceRecord(DepartmentPriceRecord record)
		{
			var existingRecord = departmentPriceList.FirstOrDefault(rec => rec.Section != null && record.Section != null && rec.Section.Id.Equals(record.Section.Id));
			if (existingRecord == null)
			{
				departmentPriceList.Add(record);
			}
			else
			{
				existingRecord.Copy(record);
			}
		}

		private readonly IList<DepartmentPriceRecord> departmentPriceList = new List<DepartmentPriceRecord>();
	}
}
