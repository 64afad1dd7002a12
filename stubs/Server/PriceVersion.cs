// Part of the back-office server stand-in: one price of a price-list line and the time it is in force.
using System;
using System.Linq;
using System.Security.Cryptography;
using Brarovo.Data;

namespace Brarovo.Server
{
    /// <summary>The price that a menu order line sets for one department, in force from From until To.</summary>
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

        /// <summary>The moment the price stops being in force; null when nothing ends it.</summary>
        public DateTime? To { get; internal set; }

        public PriceListItemKey Key => new PriceListItemKey(Department, Item.Product, Item.ProductSize, Item.ComboSize,
            Item.ComboGroup, Order.Schedule != null ? Order.Id : (Guid?)null);

        public bool IsInForceWithin(DateTime from, DateTime to)
        {
            return From <= to && (To == null || from < To);
        }

        public PriceListItemDto ToDto()
        {
            return new PriceListItemDto
            {
                Id = CombineIds(Item.Id, Department.Id),
                DocumentId = Order.Id,
                DateFrom = From,
                DateTo = To ?? DateTime.MaxValue,
                Included = Item.Including,
                Price = Item.NewPrice,
                TaxCategory = Item.TaxCategory,
                IncludedForCategories = Item.IncludeForCategories.ToDictionary(pair => pair.Key.Id, pair => pair.Value),
                PricesForCategories = Item.PricesForCategories.ToDictionary(pair => pair.Key.Id, pair => pair.Value)
            };
        }

        public PriceListItem ToPriceListItem()
        {
            return new PriceListItem
            {
                Department = Department,
                DateFrom = From,
                Included = Item.Including,
                Price = Item.NewPrice,
                IncludedForCategories = Item.IncludeForCategories.ToDictionary(pair => pair.Key.Id, pair => pair.Value),
                PricesForCategories = Item.PricesForCategories.ToDictionary(pair => pair.Key.Id, pair => pair.Value)
            };
        }

        /// <summary>The Id of the price item: one order line gives one item in each of its departments.</summary>
        internal static Guid CombineIds(Guid itemId, Guid departmentId)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(itemId.ToByteArray().Concat(departmentId.ToByteArray()).ToArray()));
        }
    }
}
