// Part of the back-office server stand-in: the price list computed from the processed menu orders.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    /// <summary>
    /// The prices of one product (size) in one department under one schedule (Guid.Empty: not bound to a schedule), in
    /// the order they come into force. At any moment the price in force is the one of the latest processed, not deleted
    /// menu order that is valid then (date incoming ≤ moment &lt; date-to) and has a line for it. An order that deletes the
    /// previous menu ends, in its departments, the prices of the orders before it and takes off sale what it does not list.
    /// </summary>
    public class PriceListLine
    {
        private PriceListLine(DepartmentEntity department, ProductSizeComboKey product, Guid scheduleId, List<PriceVersion> versions)
        {
            Department = department;
            Product = product;
            ScheduleId = scheduleId;
            Versions = versions;
        }

        public DepartmentEntity Department { get; }

        public ProductSizeComboKey Product { get; }

        public Guid ScheduleId { get; }

        public IReadOnlyList<PriceVersion> Versions { get; }

        public PriceVersion At(DateTime date)
        {
            return Versions.FirstOrDefault(version => version.IsInForceWithin(date, date));
        }

        public PriceVersion NextAfter(DateTime date)
        {
            return Versions.FirstOrDefault(version => version.From > date);
        }

        public static IEnumerable<PriceListLine> Compute(ServerData data)
        {
            var orders = data.All<TreeMenuChangeDocument>().Where(order => order.Status == DocumentStatus.Processed && !order.Deleted).ToList();
            return from order in orders
                   from item in order.Items.Concat(Exclusions(data, order))
                   from department in item.Departments
                   group new PriceVersion(order, item, department, order.DateIncoming, End(orders, order, department))
                       by new { department, item.ProductSizeComboKey, ScheduleId = order.Schedule?.Id ?? Guid.Empty }
                   into settings
                   select new PriceListLine(settings.Key.department, settings.Key.ProductSizeComboKey, settings.Key.ScheduleId,
                       Timeline(settings.ToList()));
        }

        private static DateTime? End(List<TreeMenuChangeDocument> orders, TreeMenuChangeDocument order, DepartmentEntity department)
        {
            return orders.Where(later => later.DeletePreviousMenu.GetValueOrDefault() && later.DateIncoming > order.DateIncoming
                                         && later.Items.Any(item => item.Departments.Contains(department)))
                .Select(later => (DateTime?)later.DateIncoming).Concat(new[] { order.NullableDateTo }).Min();
        }

        // An order that deletes the previous menu takes off sale, in its departments, each product (size) it does not list.
        private static IEnumerable<TreeMenuChangeDocumentItem> Exclusions(ServerData data, TreeMenuChangeDocument order)
        {
            if (!order.DeletePreviousMenu.GetValueOrDefault())
            {
                yield break;
            }
            var departments = order.Items.SelectMany(item => item.Departments).Distinct().ToList();
            foreach (var key in data.All<Product>().Where(product => !product.Deleted && product.Type != ProductType.OUTER).SelectMany(product => product.WithSizes()))
            {
                var exclusion = new TreeMenuChangeDocumentItem(PriceVersion.CombineIds(PriceVersion.CombineIds(order.Id, key.Product.Id),
                    key.ProductSize?.Id ?? Guid.Empty), order, order.Items.Count, key.Product, key.ProductSize, null, null, null, false, null,
                    new CachedSwitchable<TaxCategory>(false, null), null);
                exclusion.Departments.AddRange(departments.Where(department => !order.Items.Any(item => item.Departments.Contains(department)
                    && Equals(item.ProductSizeComboKey, ProductSizeComboKey.FromProductSizeKey(key)))));
                yield return exclusion;
            }
        }

        /// <summary>
        /// Cuts time at each date an order of the line starts or ends, and takes for each piece the setting of the latest
        /// order valid in it; neighbouring pieces of the same order line make one price.
        /// </summary>
        private static List<PriceVersion> Timeline(List<PriceVersion> settings)
        {
            var dates = settings.Select(setting => setting.From)
                .Concat(settings.Where(setting => setting.To.HasValue).Select(setting => setting.To.Value))
                .Distinct().OrderBy(date => date).ToList();
            var versions = new List<PriceVersion>();
            for (var i = 0; i < dates.Count; i++)
            {
                var from = dates[i];
                var to = i + 1 < dates.Count ? dates[i + 1] : (DateTime?)null;
                var setting = settings.Where(s => s.IsInForceWithin(from, from)).OrderBy(s => s.From).LastOrDefault();
                if (setting == null)
                {
                    continue;
                }
                var last = versions.LastOrDefault();
                if (last != null && last.Item == setting.Item && last.To == from)
                {
                    last.To = to;
                }
                else
                {
                    versions.Add(new PriceVersion(setting.Order, setting.Item, setting.Department, from, to));
                }
            }
            return versions;
        }
    }
}
