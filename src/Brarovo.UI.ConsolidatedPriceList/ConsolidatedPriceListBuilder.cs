/*
 * Builds a consolidated price list for one date across the given departments and client price
 * categories. Build gets operating costs and price-list items through background service calls and
 * returns null if either call yields null. It then merges menu report records for every department
 * and category pair into shared items keyed by product, size and combo, so one item gathers cost,
 * price and markup for all departments and categories. SetGroupCodes runs last, after every item
 * exists, because it numbers the items' parent product groups and links each item to its group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Remote.ApiExceptions;
using Brarovo.Framework.Remote.Json;
using Brarovo.Framework.Remote.Navigation;
using Brarovo.Framework.UI.ReportUtils.Models;
using Brarovo.UI.Common;
using Brarovo.UI.ReportUtils;

using Brarovo.BackApi.Core.BackgroundTask;

namespace Brarovo.UI.ConsolidatedPriceList
{
    public class ConsolidatedPriceListBuilder
    {
        private readonly DateTime date;

        private readonly IEnumerable<DepartmentEntity> departments;

        private readonly IEnumerable<ClientPriceCategory> categories;

        public ConsolidatedPriceListBuilder(DateTime date, IEnumerable<DepartmentEntity> departments,
            IEnumerable<ClientPriceCategory> categories)
        {
            this.date = date;
            this.departments = departments;
            this.categories = categories;
        }

        public ConsolidatedPriceList Build(IBackgroundTaskContext context)
        {
            // A null result ends the build with null before price items are requested.
            var costs = ServiceClientFactory.StoreService.GetOperatingCostsForDateAndDepartments(date, departments.ToList())
                .BackgroundCall(context);
            if (costs == null)
            {
                return null;
            }
            var productCostsByDepartment = costs.Value;

            var priceListItems = ServiceClientFactory.ProductsService.GetPriceListItems(date, date, departments.ToList(), false)
                .BackgroundCall(context);
            if (priceListItems == null)
            {
                return null;
            }

            var priceItemsByDepartment = priceListItems.Value;

            var consolidatedPriceList = new ConsolidatedPriceList(date, departments, categories);

            foreach (var department in departments)
            {
                // When the whole cost map is null, this is null too, and every cost for the
                // department stays null in AddItemsForDepartment.
                var productCostsForDepartment = productCostsByDepartment?.TryGet(department);
                var currentDepartment = department;
                // Keeps only the keys of this department; Single throws if any key holds zero or
                // more than one price-list item.
                var priceListItemsForDepartment = priceItemsByDepartment.Where(pair => pair.Key.Department.Equals(currentDepartment))
                    .ToDictionary(pair => pair.Key, pair => pair.Value.Single());

                foreach (var category in categories)
                {
                    AddItemsForDepartment(consolidatedPriceList, department, category, productCostsForDepartment, priceListItemsForDepartment);
                }
            }

            SetGroupCodes(consolidatedPriceList);

            return consolidatedPriceList;
        }

        /// <summary>
        /// Distinct parent groups get codes 0 to n-1 in the comparer's order; for example, three
        /// parents sorted A, B, C get 0, 1 and 2.
        /// </summary>
        private void SetGroupCodes(ConsolidatedPriceList consolidatedPriceList)
        {
            var productGroups = consolidatedPriceList.Items.Select(item => item.Product.Parent).Distinct()
                .OrderBy(productGroup => productGroup, ConsolidatedPriceListHelper.ProductGroupComparer).ToList();
            for (var i = 0; i < productGroups.Count; i++)
            {
                consolidatedPriceList.Groups.Add(new ConsolidatedPriceListGroup(productGroups[i]) { Code = i });
            }

            // Single throws if a parent matches no group or several groups.
            consolidatedPriceList.Items.ForEach(item =>
                item.Group =
                    consolidatedPriceList.Groups.Single(group => group.ProductGroup == item.Product.Parent));
        }

        private void AddItemsForDepartment(ConsolidatedPriceList consolidatedPriceList, DepartmentEntity department,
            ClientPriceCategory category, IDictionary<Product, EvaluableDecimalValue> costsForDepartment,
            Dictionary<PriceListItemKey, PriceListItem> priceListItemsForDepartment)
        {
            // An empty schedule dictionary with zero capacity goes to the report helper.
            var menuScheduleRecords = new Dictionary<PriceListItemKey, List<PriceListItem>>(0);
            var menuReportRecords = MenuReportHelper.GetPriceList(MainFormInstance.MainForm, date, department,
                false, category, priceListItemsForDepartment, menuScheduleRecords);

            // A null record list adds nothing for this department and category pair.
            if (menuReportRecords == null) return;

            foreach (var record in menuReportRecords)
            {
                // The first department and category to meet a key creates the item, and later
                // pairs add to it; the linear search makes this quadratic in the item count.
                var consolidatedPriceListItem =
                    consolidatedPriceList.Items.FirstOrDefault(item =>
                        Equals(item.ProductSizeComboKey, record.ProductSizeComboKey));
                if (consolidatedPriceListItem == null)
                {
                    consolidatedPriceListItem = new ConsolidatedPriceListItem(record.ProductSizeComboKey);
                    consolidatedPriceList.Items.Add(consolidatedPriceListItem);
                }

                // Cost stays null when there is no cost map or the product is missing from it; a
                // product found with a null value gets 0 instead.
                decimal? cost = null;
                if (costsForDepartment != null && costsForDepartment.TryGetValue(record.Product, out EvaluableDecimalValue costForProduct))
                {
                    cost = costForProduct.Value ?? 0;
                }

                // Runs once per record for each category, so one department's cost is added again
                // for every category that lists the product.
                consolidatedPriceListItem.AddCostForDepartment(department, cost);
                consolidatedPriceListItem.AddPriceAndMarkUp(department, category, record.Price, cost);
            }
        }
    }
}
