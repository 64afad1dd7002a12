/*
 * Keeps a client-side cache of price list items and scheduled menu-change documents, and refreshes
 * it from the price list update service, either on a Windows Forms timer or on demand. Update
 * passes through CheckBeforeUpdate. It then chooses a full or incremental request from
 * KnownRevision, KnownDate and the set of known departments, and LoadDataFromServer runs the call
 * synchronously or asynchronously. SuccessfulCall applies the result through UpdateData, which
 * clears or deletes, removes expired items, inserts current ones and then advances the revision
 * and date. IncludedInMenu and GetPricesForCategory read the indexes. The isWorking and
 * IsInForceMode flags keep regular and forced updates apart, and each path that sets one must
 * reach EndUpdate.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;

#endregion

namespace Brarovo.UI
{
    public class PriceListItemRepository : IPriceListItemRepository
    {
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the thread that runs the message loop; each
        /// tick goes through timer_Tick.
        /// </summary>
        private readonly Timer timer;
        /// <summary>
        /// Set by CheckBeforeUpdate for a non-forced update and cleared by EndUpdate(false); while
        /// it is true, further non-forced updates are refused, so timer ticks do not overlap.
        /// </summary>
        private bool isWorking;
        /// <summary>
        /// Milliseconds: 300000 ms is five minutes, used when CafeSetup supplies no interval.
        /// </summary>
        private const int DefaultAutoUpdateInterval = 300000;

        /// <summary>
        /// Departments whose data has been requested. UpdateData sets it to null after an update
        /// with no department filter; from then on Update, ClearAll and AddOrReplaceIndexes skip
        /// their department bookkeeping.
        /// </summary>
        private HashSet<DepartmentEntity> knownDepartments;

        public event CacheDataUpdated<PriceListUpdateDto> Updated;

        /// <summary>
        /// -1 until the first result is applied; a full update also sends -1 instead of this value.
        /// </summary>
        public int KnownRevision { get; private set; }
        /// <summary>
        /// Latest TargetDay received; Update compares it with today to detect a change of day.
        /// </summary>
        public DateTime? KnownDate { get; private set; }
        /// <summary>
        /// True while a forced update runs; CheckBeforeUpdate then refuses every update, forced or
        /// not, until EndUpdate(true).
        /// </summary>
        public bool IsInForceMode { get; private set; }

        /// <summary>
        /// Only switches the automatic timer; UpdateNow and Update still work while it is off.
        /// </summary>
        public bool Enabled
        {
            get { return timer.Enabled; }
            set { timer.Enabled = value; }
        }

        /// <summary>
        /// The timer starts at once, so the first automatic attempt comes one interval after
        /// construction.
        /// </summary>
        public PriceListItemRepository()
        {
            isWorking = false;
            KnownRevision = -1;
            knownDepartments = new HashSet<DepartmentEntity>();
            Indexes = new Dictionary<DepartmentEntity, Dictionary<Product, List<PriceListItemKey>>>();
            ItemsByKey = new Dictionary<PriceListItemKey, PriceListItemDto>();
            ItemsById = new Dictionary<Guid, PriceListItemDto>();
            KeysById = new Dictionary<Guid, PriceListItemKey>();
            ScheduleDocuments = new Dictionary<Guid, TreeMenuChangeDocumentHeaderDto>();
            // UpdateInterval is virtual and read here once, so an override runs before a derived
            // constructor body, and later changes to the setting do not reach this timer.
            timer = new Timer { Interval = UpdateInterval };
            timer.Tick += timer_Tick;
            timer.Start();
        }

        /// <summary>
        /// Main store: one item per key. ItemsById and KeysById map the item's Id to the same item
        /// and its key, and Indexes groups keys by department and product. AddOrReplace and the
        /// Remove methods keep all four in step.
        /// </summary>
        public Dictionary<PriceListItemKey, PriceListItemDto> ItemsByKey { get; private set; }

        public Dictionary<Guid, PriceListItemDto> ItemsById { get; private set; }

        public Dictionary<Guid, PriceListItemKey> KeysById { get; private set; }

        /// <summary>
        /// Removing a key takes it out of its list but leaves empty lists and department entries in
        /// place.
        /// </summary>
        public Dictionary<DepartmentEntity, Dictionary<Product, List<PriceListItemKey>>> Indexes { get; private set; }

        /// <summary>
        /// A scheduled key counts only while its document is present here and the document's
        /// Schedule is active at the checked time.
        /// </summary>
        public Dictionary<Guid, TreeMenuChangeDocumentHeaderDto> ScheduleDocuments { get; private set; }

        /// <summary>
        /// Timer updates run only with automatic nomenclature updates switched on and a current tab
        /// whose id contains the nomenclature tab prefix.
        /// </summary>
        private bool ShouldUpdate
        {
            get
            {
                return Brarovo.Common.Config.AutoUpdateNomenclature && TabManager.INSTANCE.GetCurrentTabId() != null && TabManager.INSTANCE.GetCurrentTabId().Contains(NomenclatureManagement.NomenclatureTab.IdPrefix);
            }
        }

        /// <summary>
        /// Without a server session every Update returns false before any flag is set.
        /// </summary>
        private static bool CanUpdate
        {
            get
            {
                return ServerSession.IsConnected;
            }
        }

        protected virtual int UpdateInterval
        {
            get
            {
                return CafeSetup.INSTANCE.NomenclatureUpdateInterval ?? DefaultAutoUpdateInterval;
            }
        }

        /// <summary>
        /// With null departments the request has no department filter, and UpdateData then sets
        /// knownDepartments to null.
        /// </summary>
        public void UpdateNow(bool callAsync = true)
        {
            // Вызов обновления без тоглинга таймера - для предотвращения пачки одинаковых запросов в сетевом каталоге, 
            // если обновляем меню не из-за изменения каталога, а из-за изменений в меню.
            UpdateNow(null, callAsync);   
        }

        /// <summary>
        /// Forced update; the timer is restarted only when the update actually started, which
        /// pushes the next tick a full interval away. Start also enables the timer if Enabled had
        /// been set to false.
        /// </summary>
        public void UpdateNow(ICollection<DepartmentEntity> departments, bool callAsync)
        {
            if (!Update(departments, callAsync, true))
                return;
            timer.Stop();
            timer.Start();
        }

        /// <summary>
        /// Returns false when CheckBeforeUpdate refuses. True means the request was issued; with
        /// callAsync it may still be running. fullUpdate sends revision -1 and a null date so that
        /// the server returns everything.
        /// </summary>
        public bool Update(ICollection<DepartmentEntity> departments, bool callAsync, bool force = false, bool fullUpdate = false, bool requestKnownDepartmentsAfter = false)
        {
            if (!CheckBeforeUpdate(force))
                return false;

            // Stays null when departments is null, which leaves the request without a department
            // filter.
            HashSet<DepartmentEntity> departmentsRequestedAfterUpdate = null;
            if (departments != null)
			{
                // 1. Обнуляем кэш при смене дня
                if (!fullUpdate && KnownDate != null && KnownDate != DateTime.Today)
                {
                    // The nested forced call goes through the same gate, so it starts only when no
                    // forced update is already running; this call then switches itself to a full
                    // reload.
                    Update(knownDepartments, true, true);
                    fullUpdate = true; 
                }
                
				// 2. Если кэш обнулен - в подразделениях выше уже будут все опубликованные документы.
				// 3. Если нет - обновляем список известных подразделеений и заставляем загрузить изменения за все время в случае добавления.
				if (knownDepartments != null)
				{
					// Example: known {A, B}, requested {B, C} gives added {C}. Known becomes {A,
					// B, C}, only C is requested as a full reload, and
					// requestKnownDepartmentsAfter makes SuccessfulCall refresh all three
					// afterwards.
					var addedDepartments = departments.Where(department => !knownDepartments.Contains(department)).ToHashSet();
					if (addedDepartments.IsEmpty())
					{
						// The same set instance, not a copy, is passed on as the request filter.
						departmentsRequestedAfterUpdate = knownDepartments;
					}
					else
					{
						knownDepartments.AddRange(addedDepartments);
						fullUpdate = true;
						departmentsRequestedAfterUpdate = new HashSet<DepartmentEntity>(addedDepartments);
						requestKnownDepartmentsAfter = true;
					}
				}
			}

			try
            {
                // A full update ignores KnownRevision and KnownDate; otherwise the request asks
                // only for changes after them.
                LoadDataFromServer(force, (fullUpdate ? -1 : KnownRevision), (fullUpdate ? null : KnownDate), departmentsRequestedAfterUpdate, requestKnownDepartmentsAfter, callAsync);
            }
            catch
            {
                // A synchronous throw leaves no callback to clear the flag, so it is cleared here
                // before rethrowing.
                EndUpdate(force);
                throw;
            }
            return true;
        }

        /// <summary>
        /// Same result as the overload below, with the conflict flag discarded.
        /// </summary>
        public bool IncludedInMenu(Product product, DepartmentEntity department, bool considerScheduledDocuments, DateTime? date = null)
        {
            bool isIncludedAndExcluded;
            return IncludedInMenu(product, department, considerScheduledDocuments, out isIncludedAndExcluded, date);
        }
        
        /// <summary>
        /// A missing department or product gives the product default. Otherwise non-scheduled items
        /// count when the date lies in DateFrom..DateTo inclusive, and scheduled items count when
        /// their document is active. Any inclusion wins, then any exclusion, then the default.
        /// </summary>
        public bool IncludedInMenu(Product product, DepartmentEntity department, bool considerScheduledDocuments, out bool isIncludedAndExcluded, DateTime? date = null)
        {
            isIncludedAndExcluded = false;
            if (!Indexes.ContainsKey(department))
                return product.DefaultIncludedInMenu;

            var budget = Indexes[department];
            if (!budget.ContainsKey(product))
                return product.DefaultIncludedInMenu;

            List<PriceListItemKey> priceListKeys;
            // Without scheduled documents, only keys that have no ScheduledDocumentId take part.
            if (!considerScheduledDocuments)
                priceListKeys = budget[product].Where(map => map.ScheduledDocumentId == null).ToList();
            else
                priceListKeys = budget[product];


            var includedSizeKeys = new HashSet<ProductSizeKey>();
            var excludedSizeKeys = new HashSet<ProductSizeKey>();

            var includedSizeKeysNonShed = new HashSet<ProductSizeKey>();
            var excludedSizeKeysNonShed = new HashSet<ProductSizeKey>();

            // DateTime.Now includes the time of day, which affects both the range check and
            // IsActiveAt.
            if (!date.HasValue)
                date = DateTime.Now;

            foreach (PriceListItemKey key in priceListKeys)
            {
                var item = ItemsByKey.GetOrDefault(key);
                // Keys with no cached item are ignored.
                if (item == null)
                    continue;
                if (key.ScheduledDocumentId != null)
                {
                    // SCHEDULED DOCUMENT
                    var scheduledDocumentId = key.ScheduledDocumentId.Value;
                    if (ScheduleDocuments.ContainsKey(scheduledDocumentId) && ScheduleDocuments[scheduledDocumentId].Schedule.IsActiveAt(date.Value))
                    {
                        if (item.Included)
                            includedSizeKeys.Add(key.ProductSizeKey);
                        else
                            excludedSizeKeys.Add(key.ProductSizeKey);
                    }
                }
                else
                {
                    // NON SCHEDULED DOCUMENT
                    if (item.DateFrom <= date && date <= item.DateTo)
                    {
                        if (item.Included)
                            includedSizeKeysNonShed.Add(key.ProductSizeKey);
                        else
                            excludedSizeKeysNonShed.Add(key.ProductSizeKey);
                    }
                }
            }

            // The flag compares sizes within each group only. Example: size S included by one
            // non-scheduled item and excluded by another sets it, and the method still returns
            // true, because inclusion wins.
            if (includedSizeKeys.Intersect(excludedSizeKeys).Any() ||
                includedSizeKeysNonShed.Intersect(excludedSizeKeysNonShed).Any())
            {
                isIncludedAndExcluded = true;
            }

            if (includedSizeKeys.Any() || includedSizeKeysNonShed.Any())
                return true;

            if (excludedSizeKeys.Any() || excludedSizeKeysNonShed.Any())
                return false;

            return product.DefaultIncludedInMenu;
        }

        /// <summary>
        /// Returns one price per requested size key. For today it forces a synchronous refresh and
        /// reads the live cache; prevIndexes then refers to Indexes itself. For other dates it
        /// loads a one-off snapshot into local dictionaries and leaves the cache untouched.
        /// </summary>
        public Dictionary<ProductSizeKey, decimal> GetPricesForCategory(HashSet<ProductSizeKey> productSizeKeys, DepartmentEntity department, ClientPriceCategory category, DateTime date)
        {
            Dictionary<ProductSizeKey, decimal> sizeCostsForProductAndDepartment = new Dictionary<ProductSizeKey, decimal>(productSizeKeys.Count);

            Dictionary<DepartmentEntity, Dictionary<Product, List<PriceListItemKey>>> prevIndexes = new Dictionary<DepartmentEntity, Dictionary<Product, List<PriceListItemKey>>>();
            Dictionary<PriceListItemKey, PriceListItemDto> prevItemsByKey = new Dictionary<PriceListItemKey, PriceListItemDto>();
            if (date.Date == DateTime.Today.Date)
            {//текущие цены загружаются при подключении
                // If the gate refuses, for example during another forced update, the cache is read
                // as it stands.
                UpdateNow(new HashSet<DepartmentEntity> { department }, false);
                prevIndexes = Indexes;
                prevItemsByKey = ItemsByKey;
            }
            else
            {//Делаем выборку по фильтру и на всякий случай учитывают список блюд, а вдруг нужно более одного
                // Asks for a full snapshot (revision -1, no known date) for the target date,
                // limited to this department and the products of the requested keys.
                var changesDtoTask = ServiceClientFactory.PriceListUpdateService.GetPriceListUpdate(-1, null, date, false, new HashSet<DepartmentEntity>() { department }, productSizeKeys.Select(sizeKey => sizeKey.Product).ToHashSet(), null);
                var internetConnection = new AsyncCallHelper<PriceListUpdateDto>();
                // If the call fails or yields null, the local dictionaries stay empty and every
                // key gets its default price.
                if (internetConnection.Call(changesDtoTask))
                {
                    var changes = internetConnection.Value;
                    if (changes != null)
                    {
                        foreach (var priceList in changes.CurrentPrices)
                        {
                            // AddOrReplaceIndexes can still add the department to knownDepartments
                            // and remove entries from the main maps, even though it is writing to
                            // local dictionaries here.
                            AddOrReplaceIndexes(priceList, prevIndexes);
                            AddOrReplaceItemByKey(priceList, prevItemsByKey);
                        }
                    }
                }
            }

            //не нашли расписания для подразделения - берем цены по-умолчанию
            if (!prevIndexes.ContainsKey(department))
            {
                foreach (ProductSizeKey productSizeKey in productSizeKeys)
                {
                    sizeCostsForProductAndDepartment.Add(productSizeKey, productSizeKey.Product.DefaultSalePrice.GetValueOrDefault());
                }
                return sizeCostsForProductAndDepartment;
            }

            ProductSizeKey[] productSizeKeysArray = productSizeKeys.ToArray();
            foreach (ProductSizeKey productSizeKey in productSizeKeysArray)
            {
                if (prevIndexes[department].ContainsKey(productSizeKey.Product))
                {
                    decimal cost;
                    var priceListKeysForProduct = prevIndexes[department][productSizeKey.Product];
                    // The product has prices in this department, but not for this size.
                    if (!priceListKeysForProduct.Any(priceForProduct => priceForProduct.ProductSizeKey.Equals(productSizeKey)))
                    {//по идее такого быть не должно, но на случай если другой рецепт сработает.
                        cost = productSizeKey.Product.DefaultSalePrice.GetValueOrDefault();
                    }
                    else
                    {
                        // Only non-scheduled keys count, and their DateFrom/DateTo are not checked
                        // here. Two or more throw, and none gives the default.
                        var priceListKeys = priceListKeysForProduct.Where(item => item.ScheduledDocumentId == null && item.ProductSizeKey.Equals(productSizeKey)).ToArray();
                        if (priceListKeys.Count() > 1)
                        {
                            throw new BrarovoException(string.Format("More than one price list for {0} ({1}) on {2}", productSizeKey.Product, productSizeKey.ProductSize, date));
                        }
                        if (priceListKeys.IsEmpty())
                        {//недельное расписание не будет сюда попадать
                            cost = productSizeKey.Product.DefaultSalePrice.GetValueOrDefault();
                        }
                        else
                        {
                            PriceListItemDto item = prevItemsByKey[priceListKeys.Single()];
                            // Example: Price 100 and PricesForCategories {X: 80}. Category X gives
                            // 80, any other category or null gives 100, and a null Price gives 0.
                            if (category == null || !item.PricesForCategories.TryGetValue(category.Id, out cost))
                                cost = item.Price.GetValueOrDefault();
                        }
                    }
                    sizeCostsForProductAndDepartment.Add(productSizeKey, cost);
                }
                else
                {//не нашли расписания для блюда в подразделении - берем цены по-умолчанию
                    sizeCostsForProductAndDepartment.Add(productSizeKey, productSizeKey.Product.DefaultSalePrice.GetValueOrDefault());
                }
            }
            return sizeCostsForProductAndDepartment;
        }

        /// <summary>
        /// Order of checks: no connection, a running forced update, then a running regular update
        /// blocks only non-forced calls, so a forced update may start while a regular one is
        /// running. It sets the flag that matches force, and the caller must clear it with
        /// EndUpdate(force).
        /// </summary>
        private bool CheckBeforeUpdate(bool force)
        {
            if (!CanUpdate)
                return false;
            if (IsInForceMode)
                return false;
            if (isWorking && !force)
                return false;
            if (force)
                IsInForceMode = true;
            else
                isWorking = true;
            return true;
        }

        /// <summary>
        /// Looks up the key through KeysById; an unknown id is ignored.
        /// </summary>
        private void RemoveById(Guid id)
        {
            if (!KeysById.ContainsKey(id))
                return;

            var keyForId = KeysById[id];
            RemoveFromIndexes(keyForId);
            ItemsByKey.Remove(keyForId);
            ItemsById.Remove(id);
            KeysById.Remove(id);
        }

        /// <summary>
        /// Removes by the key and by the DTO's own Id, so both must match what the cache holds.
        /// </summary>
        private void RemoveByDto(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList)
        {
            ItemsByKey.Remove(priceList.Key);
            ItemsById.Remove(priceList.Value.Id);
            KeysById.Remove(priceList.Value.Id);
            RemoveFromIndexes(priceList.Key);
        }

        private void RemoveFromIndexes(PriceListItemKey priceListKey)
        {
            if (Indexes.ContainsKey(priceListKey.Department) && Indexes[priceListKey.Department].ContainsKey(priceListKey.Product))
            {
                Indexes[priceListKey.Department][priceListKey.Product].Remove(priceListKey);
            }
        }

        /// <summary>
        /// Null departments, null knownDepartments, or a set that covers every known department
        /// wipes all four maps; ScheduleDocuments is not touched. Otherwise only items indexed
        /// under the given departments are removed. Example: known {A, B} and clearing {A} removes
        /// A's items only.
        /// </summary>
        private void ClearAll(ICollection<DepartmentEntity> departmentsToClear)
        {
            if (departmentsToClear == null || knownDepartments == null || knownDepartments.All(departmentsToClear.Contains))
            {
                Indexes.Clear();
                ItemsByKey.Clear();
                ItemsById.Clear();
                KeysById.Clear();
                return;
            }

            foreach (DepartmentEntity department in departmentsToClear)
            {
                if (Indexes.ContainsKey(department))
                {
                    Dictionary<Product, List<PriceListItemKey>> indexesForDepartment = Indexes[department];
                    var allPriceListItemKeysForDepartment = new List<PriceListItemKey>();

                    foreach (List<PriceListItemKey> prices in indexesForDepartment.Values)
                    {
                        allPriceListItemKeysForDepartment.AddRange(prices);
                    }

                    // ToList takes a snapshot, so RemoveByDto can change ItemsByKey during the
                    // loop.
                    foreach (var itemByKeyToRemove in ItemsByKey.Where(ibk => allPriceListItemKeysForDepartment.Contains(ibk.Key)).ToList())
                    {
                        RemoveByDto(itemByKeyToRemove);
                    }
                }
            }
        }

        /// <summary>
        /// Remove then Add overwrites an existing entry; removing an absent key does nothing.
        /// </summary>
        private void AddOrReplaceItemByKey(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList, Dictionary<PriceListItemKey, PriceListItemDto> itemsByKeyToAlter)
        {
            itemsByKeyToAlter.Remove(priceList.Key);
            itemsByKeyToAlter.Add(priceList.Key, priceList.Value);
        }

        private void AddOrReplaceItemById(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList, Dictionary<Guid, PriceListItemDto> itemsByIdToAlter)
        {
            itemsByIdToAlter.Remove(priceList.Value.Id);
            itemsByIdToAlter.Add(priceList.Value.Id, priceList.Value);
        }

        private void AddOrReplaceKeysById(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList, Dictionary<Guid, PriceListItemKey> keysByIdToAlter)
        {
            keysByIdToAlter.Remove(priceList.Value.Id);
            keysByIdToAlter.Add(priceList.Value.Id, priceList.Key);
        }

        protected void AddOrReplaceScheduleDocument(KeyValuePair<Guid, TreeMenuChangeDocumentHeaderDto> document)
        {
            ScheduleDocuments.Remove(document.Key);
            ScheduleDocuments.Add(document.Key, document.Value);
        }

        /// <summary>
        /// Three cases: a new department gets a dictionary with a one-key list, a new product gets
        /// a one-key list, and an existing key is moved to the end of its list. If an existing key
        /// already has a cached item, that item is dropped from the main maps by its old Id, so an
        /// entry under a changed Id does not remain. This always acts on the main maps, even when
        /// indexesToAlter is a local dictionary.
        /// </summary>
        private void AddOrReplaceIndexes(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList, Dictionary<DepartmentEntity, Dictionary<Product, List<PriceListItemKey>>> indexesToAlter)
        {
            if (!indexesToAlter.ContainsKey(priceList.Key.Department))
            {
                if (knownDepartments != null && !knownDepartments.Contains(priceList.Key.Department))
                {
                    knownDepartments.Add(priceList.Key.Department);
                }

                List<PriceListItemKey> keysForProduct = new List<PriceListItemKey> { priceList.Key };
                Dictionary<Product, List<PriceListItemKey>> keysByProduct = new Dictionary<Product, List<PriceListItemKey>> { { priceList.Key.Product, keysForProduct } };
                indexesToAlter.Add(priceList.Key.Department, keysByProduct);
                return;
            }

            var keysByProductForDepartment = indexesToAlter[priceList.Key.Department];
            if (!keysByProductForDepartment.ContainsKey(priceList.Key.Product))
            {
                var priceKeysForProduct = new List<PriceListItemKey> { priceList.Key };
                keysByProductForDepartment.Add(priceList.Key.Product, priceKeysForProduct);
                return;
            }

            var alteringKeys = keysByProductForDepartment[priceList.Key.Product];
            if (alteringKeys.Remove(priceList.Key))
            {
                if (ItemsByKey.ContainsKey(priceList.Key))
                {
                    var id = ItemsByKey[priceList.Key].Id;
                    ItemsByKey.Remove(priceList.Key);
                    ItemsById.Remove(id);
                    KeysById.Remove(id);
                }
            }

            alteringKeys.Add(priceList.Key);
        }

        /// <summary>
        /// The indexes must be updated first, because AddOrReplaceIndexes removes the old item from
        /// ItemsByKey and ItemsById; in the reverse order it would remove the new item.
        /// </summary>
        protected void AddOrReplace(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList)
        {
            AddOrReplaceIndexes(priceList, Indexes);
            AddOrReplaceItemByKey(priceList, ItemsByKey);
            AddOrReplaceItemById(priceList, ItemsById);
            AddOrReplaceKeysById(priceList, KeysById);
        }

        /// <summary>
        /// FULL clears the cache for the requested departments and replaces the schedule documents.
        /// DELETES removes items by id and merges documents. Any other type throws.
        /// </summary>
        private void ProcessCacheByUpdateType(PriceListUpdateDto callResult, ICollection<DepartmentEntity> requestedDepartments)
        {
            switch (callResult.UpdateType)
            {
                case PriceListUpdateType.FULL:
                    ClearAll(requestedDepartments);
                    ScheduleDocuments.Set(callResult.Documents);
                    break;
                case PriceListUpdateType.DELETES:
                    foreach (Guid deletedItemId in callResult.DeletedItemIds)
                    {
                        RemoveById(deletedItemId);
                    }
                    foreach (var priceList in callResult.Documents)
                    {
                        AddOrReplaceScheduleDocument(priceList);
                    }
                    break;
                default:
                    throw new UnsupportedEnumValueException<PriceListUpdateType>(callResult.UpdateType);
            }
        }

        /// <summary>
        /// Order: forget known departments when the request had no filter, apply the update type,
        /// drop expired items, then insert current ones. A full clear therefore never removes fresh
        /// data. applyLowestRevision keeps the smaller revision and leaves KnownDate alone.
        /// Example: known 50 and RevisionTo 70 stays 50, and an initial -1 stays -1.
        /// </summary>
        private void UpdateData(PriceListUpdateDto callResult, ICollection<DepartmentEntity> requestedDepartments, 
            bool applyLowestRevision = false)
        {
            if (requestedDepartments == null)
            {
                knownDepartments = null;
            }

            ProcessCacheByUpdateType(callResult, requestedDepartments);
            
            foreach (var priceList in callResult.ExpiredPrices)
            {
                RemoveByDto(priceList);
            }

            foreach (var priceList in callResult.CurrentPrices)
            {
                AddOrReplace(priceList);
            }

            if (applyLowestRevision)
            {
                KnownRevision = Math.Min(KnownRevision, callResult.RevisionTo);
            }
            else
            {
                // Only moves forward, so an older result cannot lower the revision or the date.
                if (callResult.RevisionTo > KnownRevision)
                    KnownRevision = callResult.RevisionTo;

                if (KnownDate == null || (callResult.TargetDay > KnownDate))
                    KnownDate = callResult.TargetDay;
            }
        }

        /// <summary>
        /// Always targets DateTime.Today. In asynchronous mode the flags are cleared only by the
        /// callbacks. In synchronous mode the finally block clears them as well; EndUpdate can run
        /// twice without harm.
        /// </summary>
        private void LoadDataFromServer(bool force, int knownRevisionForRequest, DateTime? knownDateForRequest, 
            HashSet<DepartmentEntity> departments, bool requestForKnownDepartmentsAfter, bool callAsync)
        {
            var serviceCall = ServiceClientFactory.PriceListUpdateService.GetPriceListUpdateFlushed(knownRevisionForRequest, knownDateForRequest, 
                DateTime.Today, false, departments, null, null);

            try
            {
                if (callAsync)
                {
                    serviceCall.CallAsync(result => SuccessfulCall(result, departments, force, requestForKnownDepartmentsAfter), (error, exception) =>
                    {
                        EndUpdate(force);
                        // The error form appears only when the error flag is set and an exception
                        // is present; other failures just end the update.
                        if (error && exception != null)
                        {
                            GuiExceptionHandler.ShowExceptionForm(exception, MainFormInstance.MainForm);
                        }
                    });
                }
                else
                {
                    PriceListUpdateDto result = null;
                    var internetConnection = new AsyncCallHelper<PriceListUpdateDto>();
                    if (internetConnection.Call(serviceCall))
                    {
                        result = internetConnection.Value;
                    }
                    if (result != null)
                    {
                        SuccessfulCall(result, departments, force, requestForKnownDepartmentsAfter);
                    }
                    else
                    {
                        EndUpdate(force);
                    }
                }
            }
            finally
            {
                if (!callAsync)
                    EndUpdate(force);
            }
        }

	    /// <summary>
	    /// After departments are added and more than one is known, the partial result is applied
	    /// silently at the lowest revision. EndUpdate runs before the nested forced synchronous
	    /// Update so that the gate lets it through, and that update then refreshes every known
	    /// department and raises Updated.
	    /// </summary>
	    private void SuccessfulCall(PriceListUpdateDto result, HashSet<DepartmentEntity> departments, bool force, bool requestForKnownDepartmentsAfter)
	    {
		    if (requestForKnownDepartmentsAfter && knownDepartments != null && knownDepartments.Count > 1)
		    {
			    HandleResultWithoutEvent(result, departments);
			    EndUpdate(force);

			    //Up to date list of known departments for DepartmentsTagControl.
                Update(knownDepartments, false, true);
            }
		    else
		    {
                HandleResult(result, departments);
                EndUpdate(force);
            }			
	    }
        
        /// <summary>
        /// Clears only the flag that matches force, as set by CheckBeforeUpdate.
        /// </summary>
        private void EndUpdate(bool force)
        {
            if (force)
                IsInForceMode = false;
            else
                isWorking = false;
        }

        /// <summary>
        /// Silent path: no Updated event is raised, and the revision is not advanced.
        /// </summary>
        private void HandleResultWithoutEvent(PriceListUpdateDto result, ICollection<DepartmentEntity> requestedDepartments)
        {
            UpdateData(result, requestedDepartments, applyLowestRevision: true);
        }

        /// <summary>
        /// Subscribers receive the raw result after the cache has been changed.
        /// </summary>
        private void HandleResult(PriceListUpdateDto result, ICollection<DepartmentEntity> requestedDeprtments)
        {
            UpdateData(result, requestedDeprtments);
            if (Updated != null)
                Updated(result);
        }

        /// <summary>
        /// Each tick requests all departments without forcing, so a tick is skipped while isWorking
        /// or IsInForceMode is set.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (!ShouldUpdate)
                return;
            Update(null, true);
        }
    }
}
