using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.Common;
using Brarovo.UI.UploadNomenclatureToScales;
using DevExpress.XtraEditors;

namespace Brarovo.Office.Tests
{
    /// <summary>Drives the "Upload to scales" tab and reads what the scale stand-ins of data.json hold.</summary>
    public static class UploadScreen
    {
        /// <summary>
        /// These ids must match the agent and the scales defined in data.json.
        /// </summary>
        public static readonly Guid AgentId = Guid.Parse("00000000-0000-0000-0000-000000008001");
        public static readonly Guid Counter = Guid.Parse("00000000-0000-0000-0000-000000008101");
        public static readonly Guid Kitchen = Guid.Parse("00000000-0000-0000-0000-000000008102");

        public static UploadNomenclatureEditor Open(Form mainForm)
        {
            mainForm.Show();
            TabManager.INSTANCE.AddOrSelectPage(new UploadNomenclatureTab("Upload to scales"));
            return (UploadNomenclatureEditor)TabManager.INSTANCE.GetControlById("uploadNomenclatureTab");
        }

        /// <summary>Checks only the scales of the names given.</summary>
        public static void CheckScales(UploadNomenclatureEditor editor, params string[] names)
        {
            // Unchecks every other scale too, so earlier checks do not carry over.
            var scales = Ui.Find<CheckedListBoxControl>(editor, "checkedListBoxControlScales");
            for (var i = 0; i < scales.Items.Count; i++)
            {
                scales.SetItemChecked(i, names.Contains(scales.Items[i].ToString()));
            }
        }

        /// <summary>
        /// Clicks a button and lets the program work until the upload thread has ended, or, with a condition, until the
        /// log meets it; answers the log's lines.
        /// </summary>
        public static string[] Click(UploadNomenclatureEditor editor, string button, Func<string[], bool> until = null)
        {
            Ui.Find<SimpleButton>(editor, button).PerformClick();
            // Gives up after 30 s, putting the log so far into the exception.
            var end = DateTime.Now.AddSeconds(30);
            // Without a condition, waits while uploadThread is alive; a null thread counts as
            // ended.
            while (until == null ? Ui.Find<Thread>(editor, "uploadThread")?.IsAlive == true : !until(Log(editor)))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("The upload does not end: " + string.Join(" | ", Log(editor)));
                }
                // DoEvents lets the UI run the updates the upload thread posts, such as new log
                // lines.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One more pass so lines posted just before the thread ended reach the log.
            Application.DoEvents();
            return Log(editor);
        }

        public static string[] Log(UploadNomenclatureEditor editor) =>
            Ui.Find<ListBox>(editor, "listBoxLog").Items.Cast<object>().Select(i => i.ToString()).ToArray();

        /// <summary>
        /// First fails when no log line has exactly this text.
        /// </summary>
        public static UploadNomenclatureEditor.UploadLogItem.EItemType TypeOf(UploadNomenclatureEditor editor, string line) =>
            Ui.Find<ListBox>(editor, "listBoxLog").Items.Cast<UploadNomenclatureEditor.UploadLogItem>().First(i => i.ToString() == line).Type;

        /// <summary>The PLU numbers a scale stand-in holds.</summary>
        public static int[] Memory(Guid scale) =>
            ServiceClientFactory.AgentService.Scale(scale).Memory.Select(i => i.ItemNo).ToArray();
    }
}
