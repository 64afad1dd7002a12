/*
 * Runs the whole upload through the tab on the shared data file and checks the log, the kind of
 * each log line and the PLU numbers the two scales hold afterwards. Each test starts the program
 * anew, opens the tab and presses its buttons through UploadScreen.Click, which pumps the message
 * loop until the upload thread ends or a given log line appears. The cases cover both scales at
 * once, clearing before upload, no checked scale, the weight-goods filter and cancelling with
 * Stop.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.UploadNomenclatureToScales;
using DevExpress.XtraEditors;
using Xunit;
using static Brarovo.Office.Tests.UploadScreen;

namespace Brarovo.Office.Tests
{
    /// <summary>The upload of the goods in force to the scale stand-ins of data.json, through the "Upload to scales" tab.</summary>
    public class UploadToScalesTest
    {
        [Fact]
        public void AnUploadToBothScalesLogsEachItemsResultAndTheTotals()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                var scales = Ui.Find<CheckedListBoxControl>(editor, "checkedListBoxControlScales");
                // Both scales start checked, so this upload goes to both.
                Assert.Equal(new[] { "Shop counter scale", "Kitchen scale" }, scales.CheckedItems.Cast<object>().Select(s => s.ToString()));
                var olives = Ui.Find<BrarovoGrid>(editor, "brarovoGridGoods").GetRows<MenuScaleRecord>(false).Single(r => r.Name == "Olives");
                // The grid holds code and article as text, and price and tare as decimals.
                Assert.Equal(new object[] { "41", "401", 18.50m, 0.025m }, new object[] { olives.Code, olives.Num, olives.Price, olives.WeightTare });

                var log = Click(editor, "buttonUpload");
                // Names are cut to 12 characters; this is only a warning, so article 101 is still
                // stored.
                const string warning = "  Warning: name is longer than 12 characters, stored as 'Beef strogan' (article 101, code 11, Beef stroganoff)";
                Assert.Equal(UploadNomenclatureEditor.UploadLogItem.EItemType.Warning, TypeOf(editor, warning));
                // Parmesan's price 34.00 is over the 30.00 cap, so it is on neither scale.
                Assert.Equal(UploadNomenclatureEditor.UploadLogItem.EItemType.Error,
                    TypeOf(editor, "  Error: price 34.00 is above 30.00 (article 402, code 42, Parmesan)"));
                Assert.Contains("  OK (article 401, code 41, Olives)", log);
                Assert.Contains("Shop counter scale: 7 items uploaded, 4 skipped", log);
                // Olives' PLU 401 falls outside 1-400 on the kitchen only, since the counter holds
                // 401; this is the kitchen's extra skip.
                Assert.Contains("  Error: PLU number 401 is outside 1-400 (article 401, code 41, Olives)", log);
                Assert.Contains("Kitchen scale: 6 items uploaded, 5 skipped", log);
                // The total sums both scales: 7+6 uploaded and 4+5 skipped.
                Assert.Equal("Total: 13 items uploaded, 9 skipped", log.Last());
                Assert.Equal(UploadNomenclatureEditor.UploadLogItem.EItemType.Bold, TypeOf(editor, log.Last()));
                Assert.Equal(new[] { 101, 102, 201, 202, 301, 302, 401 }, Memory(Counter));
                Assert.Equal(new[] { 101, 102, 201, 202, 301, 302 }, Memory(Kitchen));
            }
        }

        [Fact]
        public void ClearingPluEmptiesTheScaleBeforeTheUpload()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var old = new SendPluItem(Guid.NewGuid(), "21", 99, 999, "Old item", 100, -1, 0, null, string.Empty, null);
                // An item with PLU 999 is put on the counter straight through the agent, outside
                // the tab, so only a clear can remove it.
                ServiceClientFactory.AgentService.ExecuteDeviceTaskWithTimeout(AgentId,
                    new SendPluTask(true, Guid.NewGuid(), Counter, true, true) { Items = { old } }, 10000).CallSync();
                var editor = Open(mainForm);
                CheckScales(editor, "Shop counter scale");
                // A normal upload leaves the old item in place.
                Click(editor, "buttonUpload");
                Assert.Contains(999, Memory(Counter));

                Ui.Find<CheckEdit>(editor, "checkEditClearPLU").Checked = true;
                var log = Click(editor, "buttonUpload");
                // 8 cleared is the 7 items just uploaded plus the old one, and the clear comes
                // before the scale's upload line.
                Assert.Equal(new[] { "Uploading nomenclature...", "Clearing nomenclature on Shop counter scale...",
                    "  8 PLU item(s) cleared on Shop counter scale.", "Uploading nomenclature to Shop counter scale" }, log.Take(4));
                // After the clear only the current goods remain, and 999 is gone.
                Assert.Equal(new[] { 101, 102, 201, 202, 301, 302, 401 }, Memory(Counter));
            }
        }

        [Fact]
        public void WithoutACheckedScaleNothingIsUploaded()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                // With no names given, CheckScales unchecks every scale.
                CheckScales(editor);
                var log = Click(editor, "buttonUpload");
                Assert.Equal(new[] { "No scales selected." }, log);
                Assert.Equal(UploadNomenclatureEditor.UploadLogItem.EItemType.Error, TypeOf(editor, log[0]));
                // The screen stops at the check, so no upload thread was ever made.
                Assert.Null(Ui.Find<Thread>(editor, "uploadThread"));
                Assert.Empty(Memory(Counter));
            }
        }

        [Fact]
        public void OnlyWeightGoodsAreShownAndUploaded()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                // Checking the filter refilters the grid at once, leaving four weight goods.
                Ui.Find<CheckEdit>(editor, "checkEditOnlyWeight").Checked = true;
                var rows = Ui.Find<BrarovoGrid>(editor, "brarovoGridGoods").GetRows<MenuScaleRecord>(false).Select(r => r.Name);
                Assert.Equal(new[] { "Feta in brine", "Olives", "Parmesan", "Smoked ham" }, rows);

                CheckScales(editor, "Shop counter scale");
                var log = Click(editor, "buttonUpload");
                // Of the four, only Olives passes: Feta lacks a quick code, Smoked ham's article
                // is not a number and Parmesan's price is too high.
                Assert.Contains("Shop counter scale: 1 items uploaded, 3 skipped", log);
                Assert.Equal(new[] { 401 }, Memory(Counter));
            }
        }

        [Fact]
        public void StopCancelsTheUploadUnderWay()
        {
            using (var mainForm = Program.Start(TestData.DataFile))
            {
                var editor = Open(mainForm);
                // The condition returns once the kitchen upload begins, while the thread still
                // runs, so Stop has an upload to cancel.
                Click(editor, "buttonUpload", log => log.Contains("Uploading nomenclature to Kitchen scale"));
                // While an upload runs, Upload is hidden and Stop shown; they swap back after the
                // cancel.
                Assert.False(Ui.Find<SimpleButton>(editor, "buttonUpload").Visible);
                // Without a condition, Click waits here for the cancelled thread to end.
                var log = Click(editor, "buttonStop");
                Assert.Equal("Upload cancelled.", log.Last());
                Assert.DoesNotContain(log, l => l.StartsWith("Total:"));
                Assert.True(Ui.Find<SimpleButton>(editor, "buttonUpload").Visible);
                Assert.False(Ui.Find<SimpleButton>(editor, "buttonStop").Visible);
                // The kitchen holds fewer than its six items, since the upload ended partway.
                Assert.True(Memory(Kitchen).Length < 6);
            }
        }
    }
}
