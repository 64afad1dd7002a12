/*
 * Checks the price list's rules on in-memory objects, without starting the program. The markup of
 * one item is tested on its own. A small two-department list with one client category is then
 * built and passed through the by-category report builder and its print container, checking the
 * cell order and the header order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.UI.ConsolidatedPriceList;
using Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList;
using Xunit;

namespace Brarovo.Office.Tests
{
    public class ConsolidatedPriceListRulesTest
    {
        /// <summary>
        /// Each run gets new Ids, so the tests compare names and orders, never Ids against fixed
        /// values.
        /// </summary>
        private static readonly Department East = new Department { Id = Guid.NewGuid(), Name = new LocalizableValue("East") };
        private static readonly Department West = new Department { Id = Guid.NewGuid(), Name = new LocalizableValue("West") };
        private static readonly ClientPriceCategory Apprentices = new ClientPriceCategory(Guid.NewGuid(), new LocalizableValue("Apprentices"), "9", false, null);

        /// <summary>
        /// The markup is 100 * (price - cost) / cost: 5 over 4 gives 100 * 1 / 4 = 25. A zero cost,
        /// a zero price or a missing cost each yield null.
        /// </summary>
        [Theory]
        [InlineData("5", "4", "25")]
        [InlineData("5", "0", null)]
        [InlineData("0", "4", null)]
        [InlineData("5", null, null)]
        public void TheMarkupIsThePriceOverTheCostInPercentOfTheCostWhenBothAreThere(string price, string cost, string markup)
        {
            var item = new ConsolidatedPriceListItem(new ProductSizeComboKey(new Product()));
            // A null category stands for the base price list.
            item.AddPriceAndMarkUp(East, null, decimal.Parse(price), cost == null ? (decimal?)null : decimal.Parse(cost));
            Assert.Equal(markup == null ? (decimal?)null : decimal.Parse(markup), item.GetMarkUp(East, null));
        }

        /// <summary>
        /// A product sold in the East at 12.00 (apprentices 11.00) for a cost of 10.00, and in the West at 15.00 with no cost;
        /// departments and categories come sorted, the base price list first.
        /// </summary>
        private static ConsolidatedPriceList List()
        {
            // Departments and categories are passed out of order, with the base list last. The
            // expected results below are sorted.
            var list = new ConsolidatedPriceList(DateTime.Today, new[] { West, East }, new[] { Apprentices, null });
            var item = new ConsolidatedPriceListItem(new ProductSizeComboKey(new Product { Name = new LocalizableValue("Soup"), Num = "7" }))
            {
                Group = new ConsolidatedPriceListGroup(null) { Code = 0 }
            };
            // The cost is added apart from the prices. West never gets one, so its cost cells stay
            // empty.
            item.AddCostForDepartment(East, 10m);
            item.AddPriceAndMarkUp(East, null, 12m, 10m);
            item.AddPriceAndMarkUp(East, Apprentices, 11m, 10m);
            item.AddPriceAndMarkUp(West, null, 15m, null);
            list.Items.Add(item);
            return list;
        }

        private static ConsolidatedPriceListReport Report(ConsolidatedPriceListReportType type)
        {
            return ConsolidatedPriceListReportFactory.GetReportBuilder(type).Build(List(), false);
        }

        private static List<ConsolidatedPriceListTemplateItem> Lines(ConsolidatedPriceListReportType type)
        {
            return ConsolidatedPriceListReportFactory.GetReportContainer(type, Report(type)).Items.Cast<ConsolidatedPriceListTemplateItem>().ToList();
        }

        [Fact]
        public void ByCategoryEachCategoryHasThePriceMarkupAndCostOfEachDepartment()
        {
            var report = Report(ConsolidatedPriceListReportType.GroupByCategory);
            // Cells come in threes (price, markup, cost), department by department within each
            // category. East base: 12.00, 100 * (12 - 10) / 10 = 20.00, 10.00. West base: 15.00
            // with no markup or cost. Apprentices East: 11.00, 10.00, 10.00. Apprentices West is
            // empty, since no price was set there.
            Assert.Equal(new[] { "12.00", "20.00", "10.00", "15.00", "", "", "11.00", "10.00", "10.00", "", "", "" }, report.Items.Single().ProductData);
            Assert.Equal(new[] { "Base price list", "Apprentices" }, report.Headers.Select(h => h.Title));
            // The base list's header has an empty GroupCode; a category's header uses the category
            // Id as text.
            Assert.Equal(new[] { string.Empty, Apprentices.Id.ToString() }, report.Headers.Select(h => h.GroupCode));

            var lines = Lines(ConsolidatedPriceListReportType.GroupByCategory);
            Assert.Equal(new[] { "Base price list/East", "Base price list/West", "Apprentices/East", "Apprentices/West" },
                lines.Select(l => l.Category + "/" + l.Department));
            Assert.Equal(new[] { "11.00", "10.00", "10.00" }, new[] { lines[2].Price, lines[2].MarkUp, lines[2].Cost });
        }
    }
}
