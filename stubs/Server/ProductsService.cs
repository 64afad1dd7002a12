// Part of the back-office server stand-in: the price-list items of the departments, computed from the processed menu orders.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Server
{
    public class ProductsService
    {
        private readonly ServerData data;
        private readonly EntitiesService entities;

        public ProductsService(ServerData data, EntitiesService entities)
        {
            this.data = data;
            this.entities = entities;
        }

        public IServiceMethodCall UpdateProduct(ByValue<Product> product)
        {
            return new InProcessCall(() => entities.Store(product.Value));
        }

        public IServiceMethodCall<Dictionary<PriceListItemKey, PriceListItem>> GetPriceListItemsByDepartment(DateTime time,
            DepartmentEntity department)
        {
            return new InProcessCall<Dictionary<PriceListItemKey, PriceListItem>>(() =>
                Versions(new[] { department }, time, time, false).ToDictionary(version => version.Key, version => version.ToPriceListItem()));
        }

        /// <summary>
        /// Each price that is in force at some moment from <paramref name="from"/> to <paramref name="to"/> in the
        /// departments, by key, in the order they come into force: for one moment, the price in force. The prices bound to
        /// a schedule are among them only if asked.
        /// </summary>
        public IServiceMethodCall<Dictionary<PriceListItemKey, List<PriceListItem>>> GetPriceListItems(DateTime from,
            DateTime to, List<DepartmentEntity> departments, bool withScheduledPrices)
        {
            return new InProcessCall<Dictionary<PriceListItemKey, List<PriceListItem>>>(() =>
                Versions(departments, from, to, withScheduledPrices).GroupBy(version => version.Key)
                    .ToDictionary(group => group.Key, group => group.Select(version => version.ToPriceListItem()).ToList()));
        }

        public IServiceMethodCall SetCookingPlaceType(Product product, CookingPlaceType cookingPlaceType)
        {
            return new InProcessCall(() =>
            {
                var stored = (Product)data.Entities[product.Id];
                stored.CookingPlaceType = cookingPlaceType;
                entities.Store(stored);
            });
        }

        private IEnumerable<PriceVersion> Versions(ICollection<DepartmentEntity> departments, DateTime from, DateTime to,
            bool withScheduledPrices)
        {
            return PriceListLine.Compute(data)
                .Where(line => departments.Contains(line.Department) && (withScheduledPrices || line.ScheduleId == Guid.Empty))
                .SelectMany(line => line.Versions.Where(version => version.IsInForceWithin(from, to)));
        }
    }
}
