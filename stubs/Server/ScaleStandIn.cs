// Stand-in for the weighing scales: keeps the PLU items a scale is sent within the limits of its ScaleDevice
// (PLU numbers, name length, price) and answers each item's result computed from the item and those limits. Like a
// scale, it takes its ScaleDevice's write time for each item it writes.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class ScaleStandIn
    {
        private readonly ScaleDevice device;
        private readonly List<SendPluItem> buffer = new List<SendPluItem>();
        private readonly SortedDictionary<int, SendPluItem> memory = new SortedDictionary<int, SendPluItem>();

        public ScaleStandIn(ScaleDevice device)
        {
            this.device = device;
        }

        public IReadOnlyList<SendPluItem> Memory => memory.Values.ToList();

        public AgentPostResult Clear()
        {
            var count = memory.Count;
            memory.Clear();
            return new AgentPostResult { Success = true, Message = string.Format("{0} PLU item(s) cleared on {1}.", count, device) };
        }

        /// <summary>
        /// Puts the items into the buffer; on startUpload writes the buffer into the memory and answers the results of its
        /// items. The results of a buffer are answered once: the next call without items answers none.
        /// </summary>
        public SendPluResult Send(SendPluTask task)
        {
            if (task.ResetBuffer)
            {
                buffer.Clear();
            }
            if (task.Items != null)
            {
                buffer.AddRange(task.Items);
            }
            var result = new SendPluResult { Success = true };
            if (task.StartUpload)
            {
                result.Results.AddRange(buffer.Select(Store));
                buffer.Clear();
            }
            return result;
        }

        /// <summary>Stores an item within the limits; an item with a PLU number in memory replaces the one there.</summary>
        private SendPluItemResult Store(SendPluItem item)
        {
            Thread.Sleep(device.PluWriteTime);
            if (item.ItemNo < device.MinPluNumber || item.ItemNo > device.MaxPluNumber)
            {
                return Result(item, PluStatus.ERROR, string.Format("PLU number {0} is outside {1}-{2}", item.ItemNo, device.MinPluNumber, device.MaxPluNumber));
            }
            if (item.Price > device.MaxPrice)
            {
                return Result(item, PluStatus.ERROR, string.Format("price {0:0.00} is above {1:0.00}", item.Price / 100m, device.MaxPrice / 100m));
            }
            var name = item.Name ?? string.Empty;
            if (name.Length <= device.MaxNameLength)
            {
                memory[item.ItemNo] = item;
                return Result(item, PluStatus.OK, null);
            }
            name = name.Substring(0, device.MaxNameLength);
            memory[item.ItemNo] = new SendPluItem(item.ProductId, item.BarcodePrefix, item.QuickCode, item.ItemNo, name, item.Price, item.Tare,
                item.ExpirationDate, item.Description, item.FoodValue, item.NutritionValue);
            return Result(item, PluStatus.WARNING, string.Format("name is longer than {0} characters, stored as '{1}'", device.MaxNameLength, name));
        }

        private static SendPluItemResult Result(SendPluItem item, PluStatus status, string description)
        {
            return new SendPluItemResult(item.ProductId, (int)status, description);
        }
    }
}
