// Part of the back-office server stand-in: one price of a price-list line and the time it is in force.
using System;
using System.Linq;
using System.Security.Cryptography;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class PriceVersion
    {
        public PriceVersion(TreeMenuChangeDocument order, TreeMenuChangeDocumentItem item, DepartmentEntity department,
            DateTime from, DateTime? to)
        {
            Order = order;
            Item = item;
            Department = department;
            From = from;
            To = to;
        }

        public TreeMenuChangeDocument Order { get; }

        public TreeMenuChangeDocumentItem Item { get; }

        public DepartmentEntity Department { get; }

        public DateTime From { get; }

        public DateTime? To { get; internal set; }

        public PriceListItemKey Key => new PriceListItemKey(Department, Item.Product, Item.ProductSize, Item.ComboSize,
            Item.ComboGroup, Order.Schedule != null ? Order.Id : (Guid?)null);

        public bool IsInForceWithin(DateTime from, DateTime to)
        {
            return From <= to && (To == null || from < To);
        }

        public PriceListItemDto ToDto()
        {
            return Fill(new PriceListItemDto
            {
                Id = CombineIds(Item.Id, Department.Id),
                DocumentId = Order.Id,
                DateTo = To ?? DateTime.MaxValue,
                TaxCategory = Item.TaxCategory
            });
        }

        public PriceListItem ToPriceListItem()
        {
            return Fill(new PriceListItem());
        }

        private T Fill<T>(T item) where T : PriceListItem
        {
            item.Department = Department;
            item.DateFrom = From;
            item.Included = Item.Including;
            item.Price = Item.NewPrice;
            item.IncludedForCategories = Item.IncludeForCategories.ToDictionary(pair => pair.Key.Id, pair => pair.Value);
            item.PricesForCategories = Item.PricesForCategories.ToDictionary(pair => pair.Key.Id, pair => pair.Value);
            return item;
        }

        internal static Guid CombineIds(Guid itemId, Guid departmentId)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(itemId.ToByteArray().Concat(departmentId.ToByteArray()).ToArray()));
        }
    }
}
