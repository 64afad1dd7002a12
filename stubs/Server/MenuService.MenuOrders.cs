// Part of the back-office server stand-in: what a menu order changes in the menus, for its print.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    public partial class MenuService
    {
        public IServiceMethodCall<Dictionary<MenuOrder, ICollection<MenuOrderItem>>> GetMenuOrders(List<MenuChangeField> fields, DateTime day,
            ClientPriceCategory category)
        {
            return new InProcessCall<Dictionary<MenuOrder, ICollection<MenuOrderItem>>>(() =>
            {
                var inForce = PriceListLine.Compute(data).Where(line => line.ScheduleId == Guid.Empty)
                    .Select(line => line.At(day)).Where(version => version != null)
                    .ToDictionary(version => Tuple.Create(version.Department, version.Key.ProductSizeComboKey), version => version.ToDto());
                var orders = new Dictionary<MenuOrder, ICollection<MenuOrderItem>>();
                foreach (var field in fields)
                {
                    PriceListItemDto current;
                    inForce.TryGetValue(Tuple.Create(field.Department, field.Key), out current);
                    var wasIncluded = current != null && current.IsIncludedForCategory(category);
                    MenuOrderType type;
                    if (field.Included && !wasIncluded)
                    {
                        type = MenuOrderType.Included;
                    }
                    else if (!field.Included && wasIncluded)
                    {
                        type = MenuOrderType.Excluded;
                    }
                    else if (field.Included && field.Price != current.GetPriceForCategory(category))
                    {
                        type = MenuOrderType.PriceChanged;
                    }
                    else
                    {
                        continue;
                    }
                    var order = new MenuOrder(field.Department, type);
                    if (!orders.ContainsKey(order))
                    {
                        orders.Add(order, new List<MenuOrderItem>());
                    }
                    orders[order].Add(new MenuOrderItem(field.Key.Product, field.Key.ProductSize, field.Included ? field.Price : null));
                }
                return orders;
            });
        }
    }
}
