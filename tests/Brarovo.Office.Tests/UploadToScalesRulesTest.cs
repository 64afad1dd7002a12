/*
 * Checks the rules the upload screen applies on its own side: which goods rows it rejects before
 * sending, what each sent item carries, how a failed clear or send on one scale affects the rest
 * of the upload, and how the batching helper splits items and polls the scale. Most tests start
 * the program on the shared data file and upload through the tab. The batching test instead calls
 * ScalesUploadBatching.UploadInBatches directly, with a delegate that records each call and plays
 * the scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.UploadNomenclatureToScales;
using DevExpress.XtraEditors;
using Xunit;
using static Brarovo.Office.Tests.UploadScreen;
using static Brarovo.Office.Tests.Ui;

namespace Brarovo.Office.Tests
{
    /// <summary>What the upload screen decides itself: the rows it rejects, the items it makes and how it sends them.</summary>
    public class UploadToScalesRulesTest
    {
        /// <summary>
        /// Single fails if the counter holds none or more than one item for the product, as it
        /// would for a rejected row.
        /// </summary>
        private static SendPluItem Stored(string name) =>
            ServiceClientFactory.AgentService.Scale(Counter).Memory.Single(i => i.ProductId == Product(name).Id);

        [Fact]
        public void RowsWithAWrongCodeOrArticleOrARepeatedPluAreRejectedBeforeTheScale()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                // The products are edited before the tab opens, so the grid shows the new
                // articles: ten digits with leading zeros are accepted, eleven are rejected as too
                // long.
                Product("Cola 0.33").Num = "0000000301";
                Product("Orange juice").Num = "30200000000";
                var editor = Open(mainForm);
                CheckScales(editor, "Shop counter scale");
                // Only the counter is checked, so every line here is for that scale.
                var log = Click(editor, "buttonUpload");

                Assert.Contains("  Error: Incorrect data for \"Feta in brine\": the quick code must be a number (article 403, code , Feta in brine)", log);
                Assert.Contains("  Error: Incorrect data for \"Smoked ham\": the article must be a number of valid length (article SH-01, code 43, Smoked ham)", log);
                Assert.Contains("  Error: Incorrect data for \"Orange juice\": the article must be a number of valid length (article 30200000000, code 32, Orange juice)", log);
                // Margherita's PLU 201 collides with another item's, so it is rejected, yet 201
                // still ends up in memory through that other item.
                Assert.Contains("  Error: Incorrect data for \"Margherita\": PLU number 201 of \"Margherita\" is already used by another item (article 201, code 21, Margherita)", log);
                Assert.Contains("  OK (article 0000000301, code 31, Cola 0.33)", log);
                // Five rows are skipped though only four errors are checked above.
                Assert.Contains("Shop counter scale: 6 items uploaded, 5 skipped", log);
                // Memory lists PLU numbers taken from the articles, so the Cola article
                // "0000000301" appears as 301.
                Assert.Equal(new[] { 101, 102, 201, 202, 301, 401 }, Memory(Counter));
            }
        }

        [Fact]
        public void AnItemCarriesItsPrefixPriceTareShelfLifeAndFoodValue()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                var rows = Ui.Find<BrarovoGrid>(editor, "brarovoGridGoods").GetRows<MenuScaleRecord>(false).ToList();
                // The grid shows tare in kilograms: 0.004 for Parmesan.
                Assert.Equal(0.004m, rows.Single(r => r.Name == "Parmesan").WeightTare);
                CheckScales(editor, "Shop counter scale");
                Click(editor, "buttonUpload");

                var olives = Stored("Olives");
                // Items hold money and weight as whole numbers: price 18.50 becomes 1850 and tare
                // 0.025 kg becomes 25, in grams; Olives carry an empty food value text and no
                // nutrition object.
                Assert.Equal(new object[] { "21", 41, 1850L, 25L, 7L, "", null },
                    new object[] { olives.BarcodePrefix, olives.QuickCode, olives.Price, olives.Tare, olives.ExpirationDate, olives.FoodValue, olives.NutritionValue });
                var cola = Stored("Cola 0.33");
                // Cola gets barcode prefix 22 instead of 21, and its tare is -1 rather than 0.
                Assert.Equal(new object[] { "22", 250L, -1L, 0L }, new object[] { cola.BarcodePrefix, cola.Price, cola.Tare, cola.ExpirationDate });
                var beef = Stored("Beef stroganoff");
                // The text lists fiber, fat and carbohydrates before energy, while NutritionValue
                // holds the same four numbers as decimals.
                Assert.Equal("Fiber: 2 g, fat: 24 g, carbohydrates: 18 g, energy: 420 kcal", beef.FoodValue);
                Assert.Equal(new[] { 420m, 2m, 24m, 18m }, new[] { beef.NutritionValue.EnergyAmount, beef.NutritionValue.FiberAmount,
                    beef.NutritionValue.FatAmount, beef.NutritionValue.CarbohydrateAmount });
                Assert.Equal("Beef in a creamy mushroom sauce", beef.Description);
            }
        }

        [Theory]
        [InlineData(false, "Upload error:  The agent Central Bistro agent has no device 00000000-0000-0000-0000-000000008101.", false)]
        [InlineData(true, "Upload error: The agent Central Bistro agent has no device 00000000-0000-0000-0000-000000008101.", true)]
        public void AFailedClearSkipsTheScaleAndAFailedSendStopsTheUpload(bool clear, string error, bool kitchenUploaded)
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                var counter = EntityManager.INSTANCE.Get<ScaleDevice>(Counter);
                // Storing the counter as deleted makes the agent answer that it has no such
                // device, so every call for that scale fails.
                counter.Deleted = true;
                ServiceClientFactory.EntitiesService.Store(counter);
                // With clearing on, the failure comes from the clear, which skips only the counter
                // and lets the kitchen upload run; with clearing off it comes from the send, which
                // stops the whole upload, so neither a kitchen line nor a total follows.
                Ui.Find<CheckEdit>(editor, "checkEditClearPLU").Checked = clear;
                var log = Click(editor, "buttonUpload");

                Assert.Contains(error, log);
                Assert.Equal(kitchenUploaded, log.Contains("Kitchen scale: 6 items uploaded, 5 skipped"));
                // The total then counts the kitchen alone: 6 uploaded, 5 skipped.
                Assert.Equal(kitchenUploaded, log.Last() == "Total: 6 items uploaded, 5 skipped");
            }
        }

        [Fact]
        public void ItemsGoInBatchesOf200AndTheScaleIsPolledUntilItAnswersNoMoreResults()
        {
            // Each item gets a fresh ProductId, which is how results are matched back below.
            var items = Enumerable.Range(1, 450).Select(n => new SendPluItem(Guid.NewGuid(), "21", n, n, "Item " + n, 100, -1, 0, null, "", null)).ToList();
            var calls = new List<string>();
            var buffer = new Queue<SendPluItem>();
            // a scale that answers at most 150 results a reply, once it has been told to start the upload
            SendPluBatch send = (batch, resetBuffer, startUpload) =>
            {
                // Each call records its count and both flags, queues the batch, and once
                // startUpload is set answers up to 150 queued items as OK.
                var sent = batch.ToList();
                calls.Add(string.Format("{0} {1} {2}", sent.Count, resetBuffer, startUpload));
                sent.ForEach(buffer.Enqueue);
                var answer = new SendPluResult { Success = true };
                while (startUpload && buffer.Count > 0 && answer.Results.Count < 150)
                {
                    answer.Results.Add(new SendPluItemResult(buffer.Dequeue().ProductId, (int)PluStatus.OK, null));
                }
                return answer;
            };
            // UploadInBatches fills this list in place.
            var results = new List<SendPluItemResult>();
            ScalesUploadBatching.UploadInBatches(items, results, "Test scale", send);

            // Trace: 200 items with resetBuffer, 200 more, then the last 50 with startUpload,
            // whose reply takes 150 of the 450 queued; two empty polls take 150 each, and the
            // third returns no results, which ends the polling.
            Assert.Equal(new[] { "200 True False", "200 False False", "50 False True", "0 False True", "0 False True", "0 False True" }, calls);
            // Results keep the order in which the items were sent.
            Assert.Equal(items.Select(i => i.ProductId), results.Select(r => r.PluItemId));

            calls.Clear();
            // An empty list makes no call at all, not even a reset.
            ScalesUploadBatching.UploadInBatches(new List<SendPluItem>(), results, "Test scale", send);
            Assert.Empty(calls);
        }
    }
}
