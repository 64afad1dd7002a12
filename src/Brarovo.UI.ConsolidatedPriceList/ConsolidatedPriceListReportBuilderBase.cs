/*
 * Turns a consolidated price list into a report of items and column headers, and provides a shared
 * number formatter. Derived builders supply the item rows and the header layout. Build stores the
 * list in a field and only then builds the items, so BuildItems can read it. Headers are built
 * after the items, from (name, id) string pairs for each department and category.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Currency;
using Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList;

namespace Brarovo.UI.ConsolidatedPriceList
{
    internal abstract class ConsolidatedPriceListReportBuilderBase : IConsolidatedPriceListReportBuilder
    {
        protected ConsolidatedPriceList ConsolidatedPriceList;

        protected abstract ConsolidatedPriceListReportItem[] BuildItems();

        protected string FormatNumber(decimal? number, bool isCurrency)
        {
            // Non-currency values use "{0:n2}": two decimals with group separators in the current
            // culture, so 1234.5 becomes "1,234.50" under an English culture. A null number gives
            // an empty string.
            string format = isCurrency ? CurrencyHelper.GetFormatLayout() : "{0:n2}";
            return number.HasValue ? string.Format(format, number) : string.Empty;
        }

        private ConsolidatedPriceListReportHeader[] BuildHeaders()
        {
            // A null department or category still yields a pair, with an empty id, so the header
            // count matches the list. A null department also gets an empty name.
            var deps = ConsolidatedPriceList.Departments.Select(department => new Pair<string, string>(department != null ? department.NameLocal : string.Empty, department != null ? department.Id.ToString() : string.Empty)).ToList();
            var cats = ConsolidatedPriceList.Categories.Select(category => new Pair<string, string>(ConsolidatedPriceListHelper.CategoryName(category), category != null ? category.Id.ToString() : string.Empty)).ToList();
            return DoBuildHeaders(deps, cats);
        }

        protected abstract ConsolidatedPriceListReportHeader[] DoBuildHeaders(ICollection<Pair<string, string>> departmentsData, ICollection<Pair<string, string>> categoriesData);

        public ConsolidatedPriceListReport Build(ConsolidatedPriceList consolidatedPriceList, bool groupData)
        {
            // This must be set before BuildItems runs, because derived builders read the field.
            ConsolidatedPriceList = consolidatedPriceList;
            return new ConsolidatedPriceListReport(BuildItems(), BuildHeaders(), consolidatedPriceList.Date, groupData);
        }
    }
}
