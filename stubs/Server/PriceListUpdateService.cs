// Part of the back-office server stand-in: the price list in force on a day, computed from the processed menu orders.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class PriceListUpdateService
    {
        private readonly ServerData data;

        public PriceListUpdateService(ServerData data)
        {
            this.data = data;
        }

        /// <summary>
        /// The prices in force on the date (today if null) in the departments (all if null), for the products (all if
        /// null) and the schedules (all if null; Guid.Empty: the prices not bound to a schedule), with the next change of
        /// each price if asked, and the headers of the menu orders they come from. The update is always full: the known
        /// revision and the date it was known from are not needed.
        /// </summary>
        public IServiceMethodCall<PriceListUpdateDto> GetPriceListUpdate(int knownRevision, DateTime? knownDate, DateTime? date,
            bool withNextPrices, HashSet<DepartmentEntity> departments, HashSet<Product> products, HashSet<Guid> scheduleIds)
        {
            return new InProcessCall<PriceListUpdateDto>(() =>
                Compute(date ?? DateTime.Today, withNextPrices, departments, products, scheduleIds));
        }

        private PriceListUpdateDto Compute(DateTime date, bool withNextPrices, HashSet<DepartmentEntity> departments,
            HashSet<Product> products, HashSet<Guid> scheduleIds)
        {
            var update = new PriceListUpdateDto();
            var lines = PriceListLine.Compute(data).Where(line => (departments == null || departments.Contains(line.Department))
                                                                  && (products == null || products.Contains(line.Product.Product))
                                                                  && (scheduleIds == null || scheduleIds.Contains(line.ScheduleId)));
            foreach (var line in lines)
            {
                Add(update, update.CurrentPrices, line.At(date));
                if (withNextPrices)
                {
                    Add(update, update.NextPrices, line.NextAfter(date));
                }
            }
            return update;
        }

        private static void Add(PriceListUpdateDto update, Dictionary<PriceListItemKey, PriceListItemDto> prices, PriceVersion version)
        {
            if (version == null)
            {
                return;
            }
            prices.Add(version.Key, version.ToDto());
            var order = version.Order;
            update.Documents[order.Id] = new TreeMenuChangeDocumentHeaderDto(order.Id, order.DocumentNumber, order.Schedule);
        }
    }
}
