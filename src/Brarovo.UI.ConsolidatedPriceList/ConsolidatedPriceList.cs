/*
 * Holds the in-memory model of a consolidated price list for one date: departments and client
 * price categories sorted by name, plus product rows and groups that callers add to through the
 * exposed lists. Each ConsolidatedPriceListItem stands for one product and size combination. It
 * keeps at most one cost per department and a list of prices per department and category. It works
 * out a percentage markup as each price is added. Lookups return null when nothing was recorded
 * instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace Brarovo.UI.ConsolidatedPriceList {
	public class ConsolidatedPriceList {
		private readonly IEnumerable<Brarovo.Data.DepartmentEntity> departments;
		private readonly IEnumerable<Brarovo.Data.ClientPriceCategory> categories;
		/// <summary>
		/// Items and Groups expose these same mutable lists, so callers fill the price list by
		/// adding to them; nothing in this class populates them.
		/// </summary>
		private readonly IList<ConsolidatedPriceListItem> items = new List<ConsolidatedPriceListItem>();
		private readonly IList<ConsolidatedPriceListGroup> groups = new List<ConsolidatedPriceListGroup>();

		public ConsolidatedPriceList(DateTime date, IEnumerable<Brarovo.Data.DepartmentEntity> departments, IEnumerable<Brarovo.Data.ClientPriceCategory> categories) {
			Date = date;
			// OrderBy is deferred: the sort runs against the passed sequences on every enumeration
			// of Departments or Categories, not once here.
			this.departments = departments.OrderBy(
				department => department,
				ConsolidatedPriceListHelper.DepartmentComparer);
			this.categories = categories.OrderBy(
				category => category,
				ConsolidatedPriceListHelper.CategoryComparer);
		}

		public IList<ConsolidatedPriceListItem> Items {
			get { return items; }
		}

		public IList<ConsolidatedPriceListGroup> Groups {
			get { return groups; }
		}

		public IEnumerable<Brarovo.Data.DepartmentEntity> Departments {
			get { return this.departments; }
		}

		public IEnumerable<Brarovo.Data.ClientPriceCategory> Categories {
			// ToList builds a new sorted copy on each read, whereas Departments hands out the
			// deferred query itself.
			get { return this.categories.ToList(); }
		}

		public DateTime Date { get; private set; }
	}

	public class ConsolidatedPriceListGroup : IComparable {
		public ConsolidatedPriceListGroup(Brarovo.Data.ProductGroup productGroup) {
			ProductGroup = productGroup;
		}

		public int Code { get; set; }

		public string Name {
			// A group with no ProductGroup stands for the top level and takes its caption from a
			// resource string.
			get { return ProductGroup == null ? Brarovo.Common.Properties.Resources.ProductGroupHighLevelGroup : ProductGroup.NameLocal; }
		}

		public Brarovo.Data.ProductGroup ProductGroup { get; private set; }

		/// <summary>
		/// Orders by Code only. The same reference gives 0, and null or a non-group gives 1, so
		/// this group sorts after it. Codes 3 and 7 give a negative result for 3 compared with 7.
		/// </summary>
		public int CompareTo(object obj) {
			if (this == obj) return 0;
			var priceListGroup = obj as ConsolidatedPriceListGroup;

			if (priceListGroup == null) {
				return 1;
			}

			return Comparer<int>.Default.Compare(Code, priceListGroup.Code);
		}

		public override string ToString() {
			return Name;
		}
	}

	public class ConsolidatedPriceListItem {
		private readonly IDictionary<Brarovo.Data.DepartmentEntity, decimal?> costsByDepartments = new Dictionary<Brarovo.Data.DepartmentEntity, decimal?>();
		private readonly ICollection<PriceAndMarkUp> pricesAndMarkUps = new List<PriceAndMarkUp>();

		public ConsolidatedPriceListItem(Brarovo.Data.ProductSizeComboKey productSizeKey) {
			ProductSizeComboKey = productSizeKey;
		}

		public Brarovo.Data.ProductSizeComboKey ProductSizeComboKey { get; private set; }

		public Brarovo.Data.Product Product {
			get { return ProductSizeComboKey.Product; }
		}

		public string ProductNumber {
			get { return Product.Num; }
		}

		public Brarovo.Data.ProductSize Size {
			get { return ProductSizeComboKey.ProductSize; }
		}

		public ConsolidatedPriceListGroup Group { get; set; }

		public string ProductName {
			get { return ProductSizeComboKey.ToString(); }
		}

		/// <summary>
		/// Null costs are skipped. Only the first non-null cost per department is kept, and later
		/// ones are ignored.
		/// </summary>
		public void AddCostForDepartment(Brarovo.Data.DepartmentEntity department, decimal? cost) {
			if (cost == null) return;
			if (!costsByDepartments.ContainsKey(department)) {
				costsByDepartments.Add(department, cost);
			}
		}

		public decimal? GetCostForDepartment(Brarovo.Data.DepartmentEntity department) {
			return costsByDepartments.ContainsKey(department) ? costsByDepartments[department] : null;
		}

		public void AddPriceAndMarkUp(Brarovo.Data.DepartmentEntity department, Brarovo.Data.ClientPriceCategory category, decimal? price, decimal? cost) {
			if (price == null) {
				return;
			}

			// Markup is the percentage of price over cost: price 150 and cost 100 give 100 * 50 /
			// 100 = 50. It stays null when cost is missing or zero, which avoids dividing by zero.
			// It is also null when the price is zero.
			decimal? markup = null;
			if (cost != null && price != 0 && cost != 0) {
				markup = 100 * (price.Value - cost.Value) / cost.Value;
			}

			pricesAndMarkUps.Add(new PriceAndMarkUp(department, category, price, markup));
		}

		public PriceAndMarkUp GetPriceAndMarkUp(Brarovo.Data.DepartmentEntity department, Brarovo.Data.ClientPriceCategory category) {
			// Entries are never de-duplicated, so the first match in insertion order wins.
			// department must not be null. A null category matches only entries stored with a null
			// category.
			return pricesAndMarkUps.FirstOrDefault(p => department.Equals(p.Department) && (category == null && p.Category == null || category != null && category.Equals(p.Category)));
		}

		public decimal? GetPrice(Brarovo.Data.DepartmentEntity department, Brarovo.Data.ClientPriceCategory category) {
			PriceAndMarkUp priceAndMarkUp = GetPriceAndMarkUp(department, category);
			return priceAndMarkUp == null ? null : priceAndMarkUp.Price;
		}

		public decimal? GetMarkUp(Brarovo.Data.DepartmentEntity department, Brarovo.Data.ClientPriceCategory category) {
			PriceAndMarkUp priceAndMarkUp = GetPriceAndMarkUp(department, category);
			return priceAndMarkUp == null ? null : priceAndMarkUp.MarkUp;
		}
	}

	public class PriceAndMarkUp {
		public PriceAndMarkUp(Brarovo.Data.DepartmentEntity department, Brarovo.Data.ClientPriceCategory category, decimal? price, decimal? markUp) {
			Department = department;
			Category = category;
			Price = price;
			MarkUp = markUp;
		}

		public Brarovo.Data.DepartmentEntity Department { get; private set; }
		public Brarovo.Data.ClientPriceCategory Category { get; private set; }
		public decimal? Price { get; private set; }
		public decimal? MarkUp { get; private set; }
	}
}
