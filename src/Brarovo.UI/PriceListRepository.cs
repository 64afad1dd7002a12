/*
 * Caches price-list entries keyed by product-size key and department for one date and schedule,
 * and asks the price list update service only for pairs not requested before. Update must be
 * called first; it sets the date and schedule and empties the cache when either changes.
 * LoadPricesForProducts forms every key–department pair, drops those already requested, fetches
 * the rest, merges the answer into the cache and records the pairs. A repository built as previous
 * queries the day before, and when it has a schedule it fills pairs missing there from the current
 * date with no schedule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
	public class PriceListRepository
	{
		public PriceListRepository(bool isPreviousRepository)
		{
			IsPreviousRepository = isPreviousRepository;
		}

		private DateTime? date;
		private PeriodScheduleInfo schedule;

		private readonly Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, PriceListItemDto>>
			currentPriceList = new Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, PriceListItemDto>>();

		/// <summary>
		/// Pairs already sent to the server, kept even when no price came back, so an absent price
		/// is not requested again. Example: keys A and B with departments D1 and D2 give four
		/// pairs; if A–D1 was loaded earlier, only three are sent.
		/// </summary>
		private readonly HashSet<Tuple<ProductSizeComboKey, DepartmentEntity>> productsDepsAlreadyRequested = new HashSet<Tuple<ProductSizeComboKey, DepartmentEntity>>(); 

		public bool IsPreviousRepository { get; private set; }

		public void Update(DateTime newDate, PeriodScheduleInfo newSchedule)
		{
			// On the first call date is null, so the check is true and clearing an empty cache is
			// harmless; static Equals treats two null schedules as equal.
			if (date != newDate || !Equals(newSchedule, schedule))
			{
				currentPriceList.Clear();
				productsDepsAlreadyRequested.Clear();
			}
			date = newDate;
			schedule = newSchedule;
		}

		public IDictionary<ProductSizeComboKey, IDictionary<DepartmentEntity, PriceListItemDto>>
			GetPricesForProducts(ICollection<ProductSizeComboKey> productSizeKeys, List<DepartmentEntity> departments)
		{
			if (!date.HasValue)
				throw new BrarovoException("Call Update() method first.");

			// A failed load returns null rather than a partial result.
			if (!LoadPricesForProducts(productSizeKeys, departments))
				return null;

			var result = new Dictionary<ProductSizeComboKey, IDictionary<DepartmentEntity, PriceListItemDto>>();
			foreach (var key in productSizeKeys)
			{
				Dictionary<DepartmentEntity, PriceListItemDto> dict;
				// Keys without cached prices still appear in the result, mapped to an empty
				// dictionary.
				if (!currentPriceList.TryGetValue(key, out dict))
					dict = new Dictionary<DepartmentEntity, PriceListItemDto>(0);
				result.Add(key, dict);
			}

			return result;
		}

		public bool LoadPricesForProducts(IEnumerable<ProductSizeComboKey> products,
			List<DepartmentEntity> deps)
		{
			if (!date.HasValue)
				throw new BrarovoException("Call Update() method first.");

			var productDepartmentPairs = GetProductDepartmentPairs(products, deps);
			var pairsToRequestServer = GetNotRequestedOnServerPairs(productDepartmentPairs);
			if (pairsToRequestServer.IsEmpty())
				return true; // already loaded all

			var correctDate = date.Value;
			// For example, a date of the 10th makes a previous repository ask for the 9th.
			if (IsPreviousRepository)
				correctDate = correctDate.AddDays(-1.0);
			var prices = GetPriceListFromServer(correctDate, pairsToRequestServer, schedule);
			if (prices == null)
				return false;

			if (IsPreviousRepository && schedule != null)
			{
				// Pairs that got no price for the previous day under the schedule are asked again
				// for the current date with no schedule.
				var currentPriceListTasks = pairsToRequestServer.Where(pair =>
				{
					Dictionary<DepartmentEntity, PriceListItemDto> depsAndPrice;
					return !prices.TryGetValue(pair.Item1, out depsAndPrice) ||
						!depsAndPrice.ContainsKey(pair.Item2);
				}).ToArray();

				if (currentPriceListTasks.Any())
				{
					var correctCurrentPriceList = GetPriceListFromServer(date.Value, currentPriceListTasks, null);
					if (correctCurrentPriceList == null)
						return false;

					AppendPriceList(prices, correctCurrentPriceList);
				}
			}

			// Pairs are recorded only after every request succeeded. A failed call returns false
			// before this point, so the same pairs are retried next time.
			AppendPriceList(currentPriceList, prices);
			AppendRequestedPairs(pairsToRequestServer);

			return true;
		}

		public OptimizedReader GetOptimizedReader()
		{
			// The reader wraps the cache dictionary itself, so later loads and clears by Update
			// show through it.
			return new OptimizedReader(currentPriceList);
		}

		private ICollection<Tuple<ProductSizeComboKey, DepartmentEntity>> GetNotRequestedOnServerPairs(
			IEnumerable<Tuple<ProductSizeComboKey, DepartmentEntity>> pairs)
		{
			return pairs.Where(pair => !productsDepsAlreadyRequested.Contains(pair)).ToArray();
		}

		private void AppendRequestedPairs(IEnumerable<Tuple<ProductSizeComboKey, DepartmentEntity>> pairsToRequestServer)
		{
			productsDepsAlreadyRequested.AddRange(pairsToRequestServer);
		}

		private static Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, PriceListItemDto>>
			GetPriceListFromServer(DateTime date,
				ICollection<Tuple<ProductSizeComboKey, DepartmentEntity>> pairs, PeriodScheduleInfo schedule)
		{
			// The request carries distinct departments and products rather than pairs, so the
			// answer may cover combinations not asked for; those are cached too.
			var deps = pairs.Select(pair => pair.Item2).Distinct().ToHashSet();
			var products = pairs.Select(pair => pair.Item1.Product).Distinct().ToHashSet();
			var schedules = new HashSet<Guid>();
			// The schedule set always holds exactly one id: Guid.Empty when there is no schedule
			// or it has no id, otherwise the schedule's id.
			if (schedule == null || !schedule.Id.HasValue)
				schedules.Add(Guid.Empty);
			else
				schedules.Add(schedule.Id.Value);

			var helper = new AsyncCallHelper<PriceListUpdateDto>();
			var call = ServiceClientFactory.PriceListUpdateService.GetPriceListUpdate(-1, null, date, false, deps,
				products, schedules);

			if (!helper.Call(call))
				return null;

			var results = new Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, PriceListItemDto>>();
			foreach (var keyAndDto in helper.Value.CurrentPrices)
			{
				var dep = keyAndDto.Key.Department;
				var key = keyAndDto.Key.ProductSizeComboKey;

				// If the answer holds the same key and department twice, the first entry is kept.
				if (!results.ContainsKey(key))
					results.Add(key, new Dictionary<DepartmentEntity, PriceListItemDto>
					{
						{ dep, keyAndDto.Value }
					});
				else if (!results[key].ContainsKey(dep))
					results[key].Add(dep, keyAndDto.Value);
			}

			return results;
		}

		private static void AppendPriceList(
			Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, PriceListItemDto>> targetPriceList,
			Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, PriceListItemDto>> pricesToAppend)
		{
			foreach (var productAndPrice in pricesToAppend)
			{
				var product = productAndPrice.Key;
				Dictionary<DepartmentEntity, PriceListItemDto> existingDepAndPrice;
				targetPriceList.TryGetValue(product, out existingDepAndPrice);

				// A key not yet present takes the incoming inner dictionary object as it is. For
				// an existing key, each department entry is overwritten by the incoming one.
				if (existingDepAndPrice == null)
					targetPriceList[product] = productAndPrice.Value;
				else
				{
					foreach (var depAndPrice in productAndPrice.Value)
						existingDepAndPrice[depAndPrice.Key] = depAndPrice.Value;
				}
			}
		}


		private static IEnumerable<Tuple<ProductSizeComboKey, DepartmentEntity>> GetProductDepartmentPairs(
			IEnumerable<ProductSizeComboKey> products,
			IEnumerable<DepartmentEntity> departments)
		{
			// Departments are materialised once because they are walked again for each product.
			// The hash set drops duplicate pairs, since tuples compare by their items.
			var deps = departments.ToArray();
			var list = new HashSet<Tuple<ProductSizeComboKey, DepartmentEntity>>();
			foreach (var product in products)
				foreach (var dep in deps)
					list.Add(new Tuple<ProductSizeComboKey, DepartmentEntity>(product, dep));

			return list;
		}

		public class OptimizedReader
		{
			private readonly Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, PriceListItemDto>> innerDict;

			public OptimizedReader(
				Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, PriceListItemDto>> priceList)
			{
				innerDict = priceList;
			}

			public Dictionary<DepartmentEntity, PriceListItemDto> GetPricesForProduct(ProductSizeComboKey productSizeKey)
			{
				// A key with no cached prices yields a new empty dictionary, which is not stored
				// in the cache.
				Dictionary<DepartmentEntity, PriceListItemDto> deps;
				return innerDict.TryGetValue(productSizeKey, out deps)
					? deps
					: new Dictionary<DepartmentEntity, PriceListItemDto>();
			}
		}
	}
}
