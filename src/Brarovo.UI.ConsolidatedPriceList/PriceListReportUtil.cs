/*
 * Turns a filled ConsolidatedPriceList into printable rows and column headers in one of two
 * layouts, chosen by ConsolidatedPriceListReportType. The factory maps each type to a builder and
 * to a print template container that receives the finished report. Each builder writes one report
 * item per price list item and fills its flat ProductData array in a fixed nesting order. Its
 * DoBuildHeaders returns headers nested the same way, with outer titles and inner subtitles.
 */
using System.Linq;

namespace Brarovo.UI.ConsolidatedPriceList {
	public static class ConsolidatedPriceListReportFactory {
		/// <summary>
		/// Values other than the two handled types throw BrarovoException naming the value. A new
		/// type must be added here and in GetReportContainer together.
		/// </summary>
		public static IConsolidatedPriceListReportBuilder GetReportBuilder(ConsolidatedPriceListReportType reportType) {
			switch (reportType) {
				case ConsolidatedPriceListReportType.GroupByDepartment:
					return new ReportBuilderByDepartment();
				case ConsolidatedPriceListReportType.GroupByCategory:
					return new ReportBuilderByCategory();
				default:
					throw new Brarovo.Framework.Common.BrarovoException(string.Format("Unsupported report type: {0}", reportType));
			}
		}

		public static Brarovo.UI.PrintTemplates.IPrintTemplateContainer GetReportContainer(ConsolidatedPriceListReportType reportType, Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReport report) {
			switch (reportType) {
				case ConsolidatedPriceListReportType.GroupByDepartment:
					return new Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListByDepartmentTemplateContainer(report);
				case ConsolidatedPriceListReportType.GroupByCategory:
					return new Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListByCategoryTemplateContainer(report);
				default:
					throw new Brarovo.Framework.Common.BrarovoException(string.Format("Unsupported report type: {0}", reportType));
			}
		}
	}

	internal class ReportBuilderByCategory : ConsolidatedPriceListReportBuilderBase {
		protected override Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportItem[] BuildItems() {
			Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportItem[] result = new Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportItem[ConsolidatedPriceList.Items.Count];

			int i = 0;
			foreach (ConsolidatedPriceListItem item in ConsolidatedPriceList.Items) {
				// Three cells per category and department pair: price, markup, cost. For example,
				// 2 departments and 3 categories give 2 * 3 * 3 = 18 cells, filled category by
				// category.
				int productDataCount = ConsolidatedPriceList.Departments.Count() * ConsolidatedPriceList.Categories.Count() * 3;
                // Every item must have its Group set, or reading its Name and Code throws.
                Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportItem currentItem = 
					new Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportItem(
						item.ProductName,
						item.ProductNumber,
						item.Group.Name,
						item.Group.Code,
						productDataCount);
				result[i++] = currentItem;

				int k = 0;

				foreach (Brarovo.Data.ClientPriceCategory category in ConsolidatedPriceList.Categories) {
					foreach (Brarovo.Data.DepartmentEntity department in ConsolidatedPriceList.Departments) {
						PriceAndMarkUp priceAndMarkUp = item.GetPriceAndMarkUp(department, category);

						// A missing price entry gives null for both the price and markup cells.
						// The flag passed to FormatNumber is true for price and cost cells and
						// false for markup cells.
						currentItem.ProductData[k++] = FormatNumber(priceAndMarkUp == null ? null : priceAndMarkUp.Price, true);
						currentItem.ProductData[k++] = FormatNumber(priceAndMarkUp == null ? null : priceAndMarkUp.MarkUp, false);

						// Cost depends only on department, so this layout repeats the same cost
						// under every category.
						currentItem.ProductData[k++] = FormatNumber(item.GetCostForDepartment(department), true);
					}
				}
			}

			return result;
		}

		protected override Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportHeader[] DoBuildHeaders(
			System.Collections.Generic.ICollection<Brarovo.Framework.Common.Pair<string, string>> departmentsData,
			System.Collections.Generic.ICollection<Brarovo.Framework.Common.Pair<string, string>> categoriesData) {
			// One header per category, with every department name as subtitles and GroupCode taken
			// from the pair's Second, matching the cell order above.
			return
				categoriesData
					.Select(
						pair1 => new Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportHeader {
							Title = pair1.First,
							GroupCode = pair1.Second,
							SubTitles = departmentsData.Select(pair2 => pair2.First).ToArray()
						}).ToArray();
		}
	}

	internal class ReportBuilderByDepartment : ConsolidatedPriceListReportBuilderBase {
		protected override Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportItem[] BuildItems() {
			Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportItem[] result = new Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportItem[ConsolidatedPriceList.Items.Count];

			int i = 0;
			foreach (ConsolidatedPriceListItem item in ConsolidatedPriceList.Items) {
				// Two cells per category for each department, plus one cost cell. For example, 2
				// departments and 3 categories give 2 * (3 * 2 + 1) = 14 cells.
				int productDataCount = ConsolidatedPriceList.Departments.Count() * (ConsolidatedPriceList.Categories.Count() * 2 + 1);
                Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportItem currentItem =
					new Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportItem(
						item.ProductName,
						item.ProductNumber,
						item.Group.Name,
						item.Group.Code,
						productDataCount);
				result[i++] = currentItem;

				int k = 0;
				// Cells run department by department. For each department come price and markup
				// for every category, then its cost once. In the example above, that cost sits at
				// index 6 of each 7-cell block.
				foreach (Brarovo.Data.DepartmentEntity department in ConsolidatedPriceList.Departments) {
					foreach (Brarovo.Data.ClientPriceCategory category in ConsolidatedPriceList.Categories) {
						PriceAndMarkUp priceAndMarkUp = item.GetPriceAndMarkUp(department, category);

						currentItem.ProductData[k++] = FormatNumber(priceAndMarkUp == null ? null : priceAndMarkUp.Price, true);
						currentItem.ProductData[k++] = FormatNumber(priceAndMarkUp == null ? null : priceAndMarkUp.MarkUp, false);
					}
					currentItem.ProductData[k++] = FormatNumber(item.GetCostForDepartment(department), true);
				}
			}

			return result;
		}

		protected override Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportHeader[] DoBuildHeaders(
			System.Collections.Generic.ICollection<Brarovo.Framework.Common.Pair<string, string>> departmentsData,
			System.Collections.Generic.ICollection<Brarovo.Framework.Common.Pair<string, string>> categoriesData) {
			// One header per department with category names as subtitles. The extra cost cell per
			// department gets no subtitle from this method.
			return
				departmentsData
					.Select(
						pair1 => new Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList.ConsolidatedPriceListReportHeader {
							Title = pair1.First,
							GroupCode = pair1.Second,
							SubTitles = categoriesData.Select(pair2 => pair2.First).ToArray()
						}).ToArray();
		}
	}
}
