using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Server;
using Xunit;

namespace Brarovo.Office.Tests
{
    /// <summary>The price list in force, computed by the server stand-in from the menu orders of data.json.</summary>
    public class PriceListTest
    {
        private readonly BackOfficeServer server = BackOfficeServer.Start(StartTest.DataFile);

        private static Guid Id(string end) => Guid.Parse("00000000-0000-0000-0000-00000000" + end);

        private T Entity<T>(string id) where T : PersistedEntity => (T)server.Data.Entities[Id(id)];

        private PriceListUpdateDto Update(string date, string department, Guid[] schedules = null)
        {
            return server.PriceListUpdateService.GetPriceListUpdate(-1, null, DateTime.Parse(date), true,
                new HashSet<DepartmentEntity> { Entity<DepartmentEntity>(department) }, null,
                schedules == null ? null : new HashSet<Guid>(schedules)).CallSync();
        }

        private PriceListItemDto Price(Dictionary<PriceListItemKey, PriceListItemDto> prices, string department, string product,
            string size = null, Guid? scheduledDocument = null)
        {
            var key = new PriceListItemKey(Entity<DepartmentEntity>(department), Entity<Product>(product),
                size == null ? null : Entity<ProductSize>(size), null, null, scheduledDocument);
            return prices.TryGetValue(key, out var price) ? price : null;
        }

        [Fact]
        public void TheLaterOrderSetsThePriceFromItsDate()
        {
            var before = Update("2027-01-14", "d001");
            var after = Update("2027-01-15", "d001");
            Assert.Equal(12.90m, Price(before.CurrentPrices, "d001", "2001").Price);
            Assert.Equal("1", before.Documents[Price(before.CurrentPrices, "d001", "2001").DocumentId.Value].DocumentNumber);
            Assert.Equal(13.90m, Price(after.CurrentPrices, "d001", "2001").Price);
            Assert.Equal("6", after.Documents[Price(after.CurrentPrices, "d001", "2001").DocumentId.Value].DocumentNumber);
        }

        [Fact]
        public void TheNextPriceIsTheNearestLaterChange()
        {
            var update = Update("2026-12-10", "d001");
            Assert.Equal(13.90m, Price(update.NextPrices, "d001", "2001").Price);
            Assert.Equal(new DateTime(2027, 1, 15), Price(update.NextPrices, "d001", "2001").DateFrom);
            Assert.Null(Price(update.NextPrices, "d001", "2006"));
        }

        [Fact]
        public void BeforeTheFirstOrderThereIsNoPrice()
        {
            var update = Update("2026-10-31", "d001");
            Assert.Empty(update.CurrentPrices);
            Assert.Equal(new DateTime(2026, 11, 1), Price(update.NextPrices, "d001", "2001").DateFrom);
        }

        [Fact]
        public void ACategoryHasItsOwnPriceOrTheBasePrice()
        {
            var update = Update("2026-12-10", "d001");
            var students = Entity<ClientPriceCategory>("5001");
            var regulars = Entity<ClientPriceCategory>("5002");
            Assert.Equal(10.90m, Price(update.CurrentPrices, "d001", "2001").GetPriceForCategory(students));
            Assert.Equal(11.90m, Price(update.CurrentPrices, "d001", "2001").GetPriceForCategory(regulars));
            Assert.Equal(10.00m, Price(update.CurrentPrices, "d001", "2003", "3002").GetPriceForCategory(students));
            Assert.Equal(12.00m, Price(update.CurrentPrices, "d001", "2003", "3002").GetPriceForCategory(regulars));
        }

        [Fact]
        public void AScheduledPriceComesOnlyWithItsSchedule()
        {
            var lunch = Update("2026-12-10", "d001", new[] { Id("6001") });
            Assert.Equal(10.90m, Price(lunch.CurrentPrices, "d001", "2001", scheduledDocument: Id("7003")).Price);
            Assert.All(lunch.CurrentPrices.Keys, key => Assert.Equal(Id("7003"), key.ScheduledDocumentId));
            var schedule = lunch.Documents[Id("7003")].Schedule;
            Assert.Equal("Lunch", schedule.Name);
            Assert.Contains(schedule.Periods.Single().DaysOfWeek, day => day.Equals(DayOfWeek.Thursday));
            Assert.Empty(Update("2026-12-10", "d001", new[] { Id("6002") }).CurrentPrices);
            Assert.All(Update("2026-12-10", "d001", new[] { Guid.Empty }).CurrentPrices.Keys, key => Assert.Null(key.ScheduledDocumentId));
        }

        [Fact]
        public void AnExcludedItemIsNotOnSaleUntilAnOrderIncludesIt()
        {
            var update = Update("2026-12-10", "d003");
            Assert.False(Price(update.CurrentPrices, "d003", "2002").IsIncludedForCategory(null));
            Assert.True(Price(update.NextPrices, "d003", "2002").Included);
        }

        [Fact]
        public void AfterItsDateToAnOrderGivesWayToTheEarlierOne()
        {
            Assert.Equal(2.50m, Price(Update("2026-11-25", "d002").CurrentPrices, "d002", "2006").Price);
            var juice = Price(Update("2026-12-10", "d002").CurrentPrices, "d002", "2006");
            Assert.Equal(3.20m, juice.Price);
            Assert.Equal(new DateTime(2026, 11, 27), juice.DateFrom);
        }

        [Fact]
        public void UnprocessedAndDeletedOrdersDoNotCount()
        {
            var update = Update("2026-12-10", "d001");
            Assert.Equal(2.50m, Price(update.CurrentPrices, "d001", "2005").Price);
            Assert.Equal(18.50m, Price(update.CurrentPrices, "d001", "2007").Price);
        }

        [Fact]
        public void TheProductsServiceListsThePricesNotBoundToASchedule()
        {
            var date = new DateTime(2026, 12, 10);
            var departments = new List<DepartmentEntity> { Entity<DepartmentEntity>("d001") };
            var beef = new PriceListItemKey(departments[0], Entity<Product>("2001"), null, null, null);
            var fromDate = server.ProductsService.GetPriceListItems(date, DateTime.MaxValue, departments, false).CallSync();
            Assert.Equal(new[] { 12.90m, 13.90m }, fromDate[beef].Select(item => item.Price.Value));
            var onDate = server.ProductsService.GetPriceListItems(date, date, departments, false).CallSync();
            Assert.All(onDate.Values, items => Assert.Single(items));
            var inForce = server.ProductsService.GetPriceListItemsByDepartment(date, departments[0]).CallSync();
            Assert.True(new HashSet<PriceListItemKey>(onDate.Keys).SetEquals(inForce.Keys));
            Assert.All(onDate.Keys, key => Assert.Null(key.ScheduledDocumentId));
        }
    }
}
