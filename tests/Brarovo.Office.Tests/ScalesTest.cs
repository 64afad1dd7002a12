using System;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Xunit;

namespace Brarovo.Office.Tests
{
    /// <summary>Upload to the scale stand-ins of data.json through the agent service.</summary>
    public class ScalesTest
    {
        private static readonly Guid Agent = Id("8001");
        private static readonly Guid Counter = Id("8101");
        private static readonly Guid Kitchen = Id("8102");

        private static Guid Id(string end) => Guid.Parse("00000000-0000-0000-0000-00000000" + end);

        /// <summary>The item the upload screen makes of a product of the data file.</summary>
        private static SendPluItem Item(Product product) =>
            new SendPluItem(product.Id, "20", int.Parse(product.Code), int.Parse(product.Num), product.NameLocal,
                (long)(product.DefaultSalePrice.Value * 100), product.UseBalanceForSell ? 0 : -1, 0, null, string.Empty, null);

        private static SendPluItem[] Products() =>
            EntityManager.INSTANCE.GetAllNotDeleted<Product>().Where(p => p.DefaultSalePrice != null).OrderBy(p => p.Num).Select(Item).ToArray();

        private static AgentPostResult Run(Guid? agent, DeviceTask task) =>
            ServiceClientFactory.AgentService.ExecuteDeviceTaskWithTimeout(agent, task, 10000).CallSync();

        private static SendPluResult Send(Guid scale, bool resetBuffer, bool startUpload, params SendPluItem[] items) =>
            (SendPluResult)Run(Agent, new SendPluTask(true, Guid.NewGuid(), scale, resetBuffer, startUpload) { Items = items.ToList() });

        private static string Statuses(SendPluResult result) =>
            string.Join(" ", result.Results.Select(r => (PluStatus)r.PluStatus));

        [Fact]
        public void AnUploadInBatchesAnswersEachItemOnceAndStoresTheAcceptedOnes()
        {
            using (Program.Start(StartTest.DataFile))
            {
                var items = Products();
                Assert.Empty(Send(Counter, false, false, items[7]).Results);
                Assert.Empty(Send(Counter, true, false, items.Take(4).ToArray()).Results);
                var done = Send(Counter, false, true, items.Skip(4).ToArray());

                Assert.True(done.Success);
                Assert.Equal(items.Select(i => i.ProductId), done.Results.Select(r => r.PluItemId));
                Assert.Equal("WARNING WARNING OK OK OK OK OK ERROR", Statuses(done));
                Assert.Empty(Send(Counter, false, true).Results);
                var memory = ServiceClientFactory.AgentService.Scale(Counter).Memory;
                Assert.Equal(new[] { 101, 102, 201, 202, 301, 302, 401 }, memory.Select(i => i.ItemNo));
                Assert.Equal("Beef strogan", memory[0].Name);
            }
        }

        [Fact]
        public void TheScaleLimitsGiveTheStatus()
        {
            using (Program.Start(StartTest.DataFile))
            {
                var kitchen = Send(Kitchen, true, true, Products());
                Assert.Equal("OK OK OK OK OK OK ERROR ERROR", Statuses(kitchen));
                Assert.Contains("PLU number 401 is outside 1-400", kitchen.Results[6].PluStatusDescription);

                var counter = Send(Counter, true, true, Products()).Results;
                Assert.Contains("stored as 'Beef strogan'", counter[0].PluStatusDescription);
                Assert.Contains("price 32.00 is above 30.00", counter[7].PluStatusDescription);
            }
        }

        [Fact]
        public void AnItemWithAStoredPluNumberReplacesItAndClearingEmptiesTheScale()
        {
            using (Program.Start(StartTest.DataFile))
            {
                var items = Products();
                Send(Kitchen, true, true, items[0], items[1]);
                var renamed = new SendPluItem(items[2].ProductId, "20", 21, 101, "Margherita", 800, -1, 0, null, string.Empty, null);
                Send(Kitchen, true, true, renamed);
                Assert.Equal(new[] { "Margherita", "Chicken curry" }, ServiceClientFactory.AgentService.Scale(Kitchen).Memory.Select(i => i.Name));

                var cleared = Run(Agent, new ClearPluTask(true, Guid.NewGuid(), Kitchen));
                Assert.True(cleared.Success);
                Assert.Equal("2 PLU item(s) cleared on Kitchen scale.", cleared.Message);
                Assert.Empty(ServiceClientFactory.AgentService.Scale(Kitchen).Memory);
            }
        }

        [Fact]
        public void OnlyTheAgentOfTheDeviceRunsItsTasks()
        {
            using (Program.Start(StartTest.DataFile))
            {
                foreach (var agent in new Guid?[] { null, Id("8999"), Id("d001") })
                    Assert.False(Run(agent, new ClearPluTask(true, Guid.NewGuid(), Counter)).Success);
                var notADevice = Run(Agent, new ClearPluTask(true, Guid.NewGuid(), Id("2001")));
                Assert.False(notADevice.Success);
                Assert.Equal("The agent Central Bistro agent has no device 00000000-0000-0000-0000-000000002001.", notADevice.Message);
            }
        }
    }
}
