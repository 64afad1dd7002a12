/*
 * Builds the menu report rows for one department at a chosen moment, with the current price of
 * each product, size and combo key and its earliest later price change. GetPriceList takes the
 * current price list and the future price entries from the caller, or fetches them from the
 * products service, either synchronously or through AsyncCallHelper bound to a UI control. It then
 * turns the included items into records. For RMS on today's date or later, it adds products that
 * are in the menu by default. Last, it fills in the next price on each record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.ClientStorage;

namespace Brarovo.UI.ReportUtils
{
    internal static class MenuReportHelper
    {
        /// <summary>
        /// Получить прайслист клиента
        /// </summary>
        /// <param name="control">контрол</param>
        /// <param name="time">дата и время</param>
        /// <param name="department">подразделение</param>
        /// <param name="isAsync">асинхронность</param>
        /// <param name="priceCategory">категория цены</param>
        /// <param name="priceListItemsForDepartment">Прайслист. Может быть передано null, если не рассматривается возможность локального кеширования данных</param>
        /// <param name="nextPriceListItemsForDepartment">Будущие офферы. Может быть передано null, если не рассматривается возможность локального кеширования данных</param>
        /// <returns>прайслист</returns>
        public static IEnumerable<MenuReportRecord> GetPriceList(System.Windows.Forms.Control control, DateTime time, DepartmentEntity department, bool isAsync, ClientPriceCategory priceCategory, 
            Dictionary<PriceListItemKey, Brarovo.Data.PriceListItem> priceListItemsForDepartment = null, Dictionary<PriceListItemKey, List<PriceListItem>> nextPriceListItemsForDepartment = null)
        {
            // A null result means the fetch gave no data, for example a failed async call. The
            // whole report is then abandoned as null rather than returned partly built.
            var priceListItemsOnTime = priceListItemsForDepartment ?? GetPriceListItemsOnTime(time, department, isAsync, control);
            if (priceListItemsOnTime == null)
            {
                return null;
            }
            
            var records = ProcessItemsOnTime(priceListItemsOnTime, priceCategory);
            
            // Default-included products are added only for the current date or a later one. A past
            // date shows just what the price list held.
            if (VisualConfiguration.INSTANCE.IsRMS)
            {
                var isCurrentDateTimeSelected = time.Date >= DateTime.Now.Date;
                if (isCurrentDateTimeSelected)
                {
                    AddProductsIncludedByDefaultInRms(department, priceListItemsOnTime, records);
                }
            }

            // The future entries are fetched separately even when the current list was supplied,
            // unless the caller also passed them in.
            var nextPriceListItems = nextPriceListItemsForDepartment ?? GetNextPriceListItems(time, department, isAsync, control);
            if (nextPriceListItems == null)
            {
                return null;
            }
            if (!nextPriceListItems.IsEmpty())
            {
                ApplyNextPrices(time, records, nextPriceListItems, priceCategory);
            }

            return records;
        }

        /// <summary>
        /// Sets NextPrice, NextPriceDate and NextIncluded on each record from the earliest future
        /// entry that changes its price or inclusion. Example: the date is 10 March and the record
        /// price is 100. The entries are dated 5 March at 90, 12 March at 100 and 15 March at 120.
        /// The 5 March entry is not after the date and 12 March repeats the price, so 15 March at
        /// 120 is chosen.
        /// </summary>
        private static void ApplyNextPrices(DateTime time, IEnumerable<MenuReportRecord> records, Dictionary<PriceListItemKey, List<PriceListItem>> priceListItems, ClientPriceCategory priceCategory)
        {
            foreach (var record in records)
            {
                // Only the date is reset. When no change is found, NextPrice and NextIncluded keep
                // what the constructor gave them.
                record.NextPriceDate = null;
                // выбираем самую ранюю цену в будущем, отличную от текущей, из всех комбинаций комбо-группы и комбо-размера 
                foreach (var pliPair in priceListItems)
                {
                    // Only the ProductSizeComboKey part of the key is compared, so entries under
                    // several keys can feed one record. The earliest date among them wins.
                    if (pliPair.Key.ProductSizeComboKey.Equals(record.ProductSizeComboKey))
                    {
                        var priceListItemsForKey = pliPair.Value;
                        // Sorts the shared list in place, so the lists in the dictionary stay
                        // reordered afterwards. A null DateFrom sorts as the earliest date and
                        // never passes the later-than filter.
                        priceListItemsForKey.Sort((item1, item2) => item1.DateFrom.GetValueOrDefault().CompareTo(item2.DateFrom.GetValueOrDefault()));
                        var newestItem =
                            priceListItemsForKey.FirstOrDefault(
                                item =>
                                    item.DateFrom.GetValueOrDefault().Date > time.Date && ((record.Price != item.GetPriceForCategory(priceCategory)) || (record.Included != item.Included)));
                        if (newestItem != null && (record.NextPriceDate == null || newestItem.DateFrom.GetValueOrDefault() < record.NextPriceDate))
                        {
                            record.NextPrice = newestItem.GetPriceForCategory(priceCategory);
                            record.NextPriceDate = newestItem.DateFrom.GetValueOrDefault();
                            record.NextIncluded = newestItem.Included;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the price list for the department at the given time. It returns null when the
        /// async call reports failure.
        /// </summary>
        private static Dictionary<PriceListItemKey, PriceListItem> GetPriceListItemsOnTime(
            DateTime time, DepartmentEntity department, bool isAsync, System.Windows.Forms.Control control)
        {
            var priceListItemsOnTimeCall = ServiceClientFactory.ProductsService.GetPriceListItemsByDepartment(time, department);
            Dictionary<PriceListItemKey, PriceListItem> priceListItemsOnTime = null;
            if (isAsync)
            {
                var handler = new AsyncCallHelper<Dictionary<PriceListItemKey, PriceListItem>>(control);
                if (handler.Call(priceListItemsOnTimeCall))
                {
                    priceListItemsOnTime = handler.Value;
                }
            }
            else
            {
                priceListItemsOnTime = priceListItemsOnTimeCall.CallSync();
            }
            return priceListItemsOnTime;
        }
              
        /// <summary>
        /// Добавление товаров с автоматическим добавлением в меню в RMS
        /// </summary>
        private static void AddProductsIncludedByDefaultInRms(
            DepartmentEntity department, Dictionary<PriceListItemKey, PriceListItem> priceListItemsOnTime, List<MenuReportRecord> records)
        {
            //Это нужно для правильной обработкиключей в следующем условии: если в ПЛК есть строка цены на "дефолтный" комбо-ключ,
            //то записиь о товаре должна появиться независимо от того,  дефолтный ли комбо-ключ цены или нет, 
            //поэтому здесь заполняется словарь соответствия между дефолтными комбо-ключами и их ценами в ПЛК  (если они есть).
            var converted = priceListItemsOnTime.Where(pli => pli.Key.ComboGroup == null && pli.Key.ComboSize == null)
                .ToDictionary(pli => pli.Key.ProductSizeComboKey, pli => pli.Value);
            
            // A product is added only when it is flagged DefaultIncludedInMenu and no entry exists
            // for its default key. That holds even for an entry that excludes it, since excluded
            // entries are still in the dictionary. It gets DefaultSalePrice as both the current
            // and the next price.
            records.AddRange(Product.GetAllNotDeletedNativeProductsWithSizes().Select(ProductSizeComboKey.FromProductSizeKey)
                .Where(productSizeKey => productSizeKey.Product.DefaultIncludedInMenu && !converted.ContainsKey(productSizeKey))
                .Select(productSizeKey => new MenuReportRecord(productSizeKey, department, productSizeKey.Product.DefaultSalePrice.GetValueOrFakeDefault())));
        }

        /// <summary>
        /// Получить данные по выбранным продуктам и группам
        /// </summary>
        /// <param name="priceListItemsOnTime">Прайслист</param>
        /// <param name="category">Тип цены</param>
        /// <returns>Записи по выбранным продуктам и группам</returns>
        private static List<MenuReportRecord> ProcessItemsOnTime(
            Dictionary<PriceListItemKey, PriceListItem> priceListItemsOnTime, ClientPriceCategory category)
        {
            // Each entry becomes a record with the inclusion flag and price for the category.
            // Entries not included for that category are dropped, so only what is actually on the
            // menu remains.
            return priceListItemsOnTime.Select(
                    pair => new MenuReportRecord(pair.Key.ProductSizeComboKey, pair.Value.Department)
                    {
                        Included = pair.Value.IsIncludedForCategory(category), 
                        Price = pair.Value.GetPriceForCategory(category)
                    })
                    .Where(record => record.Included)
                    .ToList();
        }

        /// <summary>
        /// Получить прайслист на заданное дату и подразделение
        /// </summary>
        /// <param name="time">Время</param>
        /// <param name="department">Подразделение</param>
        /// <param name="isAsync">Асинхронность</param>
        /// <param name="control">Элемент UI</param>
        /// <returns>Список членов меню</returns>
        private static Dictionary<PriceListItemKey, List<PriceListItem>> GetNextPriceListItems(DateTime time, DepartmentEntity department, bool isAsync, System.Windows.Forms.Control control)
        {
            // Requests every entry from the given time up to DateTime.MaxValue for this one
            // department.
            Dictionary<PriceListItemKey, List<PriceListItem>> pricelistItems = null;
            var departments = new List<DepartmentEntity> {department};
            var priceListItemsCall = ServiceClientFactory.ProductsService.GetPriceListItems(time, DateTime.MaxValue, departments, false);
            if (isAsync)
            {
                var handler = new AsyncCallHelper<Dictionary<PriceListItemKey, List<PriceListItem>>>(control);
                if (handler.Call(priceListItemsCall))
                {
                    pricelistItems = handler.Value;
                }
            }
            else
            {
                pricelistItems = priceListItemsCall.CallSync();
            }
            if (pricelistItems == null)
            {
                return null;
            }
            
            // Copies the pairs into a new dictionary. The lists inside are the same instances, not
            // copies.
            var nextPriceListItem = new Dictionary<PriceListItemKey, List<PriceListItem>>();
            foreach (var pair in pricelistItems)
            {
                nextPriceListItem.Add(pair.Key, pair.Value);
            }

            return nextPriceListItem;
        }
    }
}
