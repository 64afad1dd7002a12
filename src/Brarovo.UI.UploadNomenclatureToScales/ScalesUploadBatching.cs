/*
 * Sends items to a scales device through the supplied delegate in chunks of 200, then calls it
 * with no items until a call returns no results, appending all results to the caller's list and
 * warning when their count differs from the item count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI.UploadNomenclatureToScales
{
    public static class ScalesUploadBatching
    {
        private static readonly log4net.ILog Log = LogFactory.Instance.GetLogger(typeof(ScalesUploadBatching));

        public static void UploadInBatches(List<SendPluItem> items, List<SendPluItemResult> results, string deviceName, SendPluBatch send)
        {
            SendPluResult current = null;
            // Items are grouped by index / 200, so 450 items give batches 0, 1 and 2 of 200, 200
            // and 50; startUpload is true only for batch 2, since 200 × 3 = 600 ≥ 450, and
            // resetBuffer only for batch 0.
            var batches = items.Select((value, index) => new { Index = index / 200, Value = value }).GroupBy(item => item.Index).ToList();
            Log.InfoFormat("Sending {0} item(s) to '{1}' in {2} batch(es)", items.Count, deviceName, batches.Count);
            var actualCount = 0;
            foreach (var batch in batches)
            {
                bool resetBuffer = batch.Key == 0;
                bool startUpload = 200 * (batch.Key + 1) >= items.Count;
                current = send(batch.Select(item => item.Value), resetBuffer, startUpload);
                actualCount += current.Results.Count;
                Log.InfoFormat("Batch {0}/{1}: sent {2} item(s), resetBuffer={3}, startUpload={4}, got {5} result(s)", batch.Key + 1, batches.Count, batch.Count(), resetBuffer, startUpload, current.Results.Count);
                results.AddRange(current.Results);
            }

            // Empty items give no batches and leave current null, so no polling happens and the
            // counts match at zero.
            while (current != null && current.Results.Any())
            {
                current = send(Enumerable.Empty<SendPluItem>(), false, true);
                actualCount += current.Results.Count;
                Log.InfoFormat("Polled for the remaining results, got {0}", current.Results.Count);
                results.AddRange(current.Results);
            }
            
            if (actualCount != items.Count)
                Log.WarnFormat("Sent {0} item(s) to '{1}' but got {2} result(s) back: {3} item(s) are unaccounted for", items.Count, deviceName, actualCount, items.Count - actualCount);
        }
    }
}
