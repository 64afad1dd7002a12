/*
 * Shows the department's current price list as goods in a grid and the scales whose agent exists
 * in a checked list, then uploads those goods as PLU items to every checked scale. The Upload
 * button starts a background thread that, for each checked scale, optionally clears the scale's
 * PLU memory, turns grid rows into PLU items (rejecting bad rows), sends them in batches through
 * the agent service and writes each item's result to an owner-drawn log list. The worker and the
 * UI thread share the scales dictionary, the gridRecords list and uploadThread; every UI update
 * from the worker goes through InvokeIfNeeded. LoadData must run before an upload, or both lists
 * are empty.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using Brarovo.Common;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.Localization;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridClipboard;
using Brarovo.UI.Properties;
using Brarovo.UI.ReportUtils;

#endregion

namespace Brarovo.UI.UploadNomenclatureToScales
{
    public partial class UploadNomenclatureEditor : XtraUserControl
    {
        private static readonly ILog Log = LogFactory.Instance.GetLogger(typeof(UploadNomenclatureEditor));
        /// <summary>
        /// Bounds on the length of a row's Num (the scale article). Rows outside them are rejected
        /// in GetPluItems before int.TryParse runs, so an empty Num is caught here and not by the
        /// parse.
        /// </summary>
        private const int ScalesMinArticleLength = 1;
        private const int ScalesMaxArticleLength = 10;

        /// <summary>
        /// One line of listBoxLog. ToString supplies the text that listBoxLog_DrawItem draws, and
        /// Type picks the colour or the bold font.
        /// </summary>
        public sealed class UploadLogItem
        {
            public enum EItemType
            {
                /// <summary>
                /// Has no case in listBoxLog_DrawItem, so it is drawn in black with the list's own
                /// font.
                /// </summary>
                Normal,
                Bold,
                Error,
                Warning
            }

            private readonly string text = string.Empty;

            public UploadLogItem(string text, EItemType type)
            {
                this.text = text;
                this.type = type;
            }

            /// <summary>
            /// Leaves type at its default, which is Normal because Normal is the first enum member.
            /// </summary>
            public UploadLogItem(string text)
            {
                this.text = text;
            }

            private readonly EItemType type;

            public EItemType Type 
            {
                get { return type; }
            }

            public override string ToString()
            {
                return text;
            }
        }

        /// <summary>
        /// The worker started by the last Upload click; buttonStop aborts it, and the abort handler
        /// reads its Name.
        /// </summary>
        private Thread uploadThread;
        /// <summary>
        /// Maps a scale's display text back to the device, because checked list items are found by
        /// ToString() in UploadThreadFunction. Dictionary.Add throws if two scales share the same
        /// display text.
        /// </summary>
        private readonly Dictionary<string, ScaleDevice> scales = new Dictionary<string, ScaleDevice>();
        /// <summary>
        /// The same list object is the grid's data source and the input GetPluItems reads on the
        /// worker thread. It holds every row, whatever the grid filter shows.
        /// </summary>
        private readonly List<MenuScaleRecord> gridRecords = new List<MenuScaleRecord>();

        public UploadNomenclatureEditor()
        {
            InitializeComponent();

            // At design time there is no data layer, so binding is skipped.
            if (VsHelper.IsDesigntime)
                return;

            brarovoGridGoods.DataSource = gridRecords;
            brarovoGridGoods.SetDefaultCurrencyCaption(gridColumnPrice);
        }

        /// <summary>
        /// Devices come first; PopulateGoods ends by reapplying the weight-goods filter.
        /// </summary>
        public void LoadData()
        {
            PopulateDevices();
            PopulateGoods();
        }

        public bool TryClose()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the scale list from non-deleted devices. Every listed scale starts checked, so
        /// earlier choices are lost on each call. The agents are loaded once into a map so that
        /// each scale is checked against it without another query.
        /// </summary>
        private void PopulateDevices()
        {
            checkedListBoxControlScales.Items.Clear();
            scales.Clear();

            var agents = EntityManager.INSTANCE.GetAllNotDeleted<Agent>().ToDictionary(a => a.Id, a => a);

            foreach (var scale in EntityManager.INSTANCE.GetAllNotDeleted<ScaleDevice>())
            {
                // A scale is listed only if its agent id is a key in the map and the stored agent
                // is not null.
                if (agents.ContainsKey(scale.AgentId.GetValueOrFakeDefault()) && agents[scale.AgentId.GetValueOrFakeDefault()] != null)
                {
                    checkedListBoxControlScales.Items.Add(scale, true);
                    scales.Add(scale.ToString(), scale);
                }
            }
        }

        private void PopulateGoods()
        {
            // Detaching the source before the list is cleared keeps the grid from drawing a list
            // while it is being changed; it is attached again and refreshed below.
            brarovoGridGoods.DataSource = null;
            gridRecords.Clear();

            var priceList = MenuReportHelper.GetPriceList(this, DateTime.Now, CompanySetup.INSTANCE.Department, true, null);
            if (priceList != null)
            {
                // Do not show deleted products
                gridRecords.AddRange(priceList.Where(item => !item.Product.Deleted).Select(record => new MenuScaleRecord(record)).ToList());
            }

            brarovoGridGoods.DataSource = gridRecords;
            brarovoGridGoods.RefreshDataSource();

            DoFilter();
        }

        /// <summary>
        /// Clears the log and starts the worker only if at least one scale is checked; otherwise it
        /// just logs an error line.
        /// </summary>
        private void buttonUpload_Click(object sender, EventArgs e)
        {
            listBoxLog.Items.Clear();
            listBoxLog.ForeColor = Color.Black;

            if (checkedListBoxControlScales.CheckedItems.Count > 0)
            {
                AddLogItem(Resources.UploadNomenclatureProgress, UploadLogItem.EItemType.Normal);

                // A background thread does not keep the process alive on exit. Both cultures are
                // set to the UI culture so that resource strings and number formats in the
                // worker's log lines match the screen.
                uploadThread = new Thread(UploadThreadFunction)
                {
                    Name = "UploadPLU2Scale",
                    IsBackground = true,
                    CurrentUICulture = Localizer.Culture,
                    CurrentCulture = Localizer.Culture
                };

                uploadThread.Start();
            }
            else
            {
                AddLogItem(Resources.UploadNomenclatureNoScaleSelected, UploadLogItem.EItemType.Error);
            }
        }

        /// <summary>
        /// Turns one device result into a log line. The product is found by a scan of all
        /// non-deleted products. A missing product or an unknown status throws, and
        /// UploadThreadFunction's general catch then logs it and ends the whole run.
        /// </summary>
        private void AddLogItem(SendPluItemResult result)
        {
            var product = EntityManager.INSTANCE.GetAllNotDeleted<Product>().FirstOrDefault(prod => prod.Id == result.PluItemId);
            if (product == null)
                throw new InvalidOperationException(string.Format("Product with Id={0} not found", result.PluItemId));

            var code = string.Format(Resources.UploadNomenclatureItemInfo, product.Num, product.Code);

            switch (result.PluStatus)
            {
                case (int)PluStatus.OK:
                    AddLogItem(string.Format("  {0} ({1}, {2})", Resources.UploadNomenclatureItemOk, code, product.Name), UploadLogItem.EItemType.Normal);
                    break;
                case (int)PluStatus.WARNING:
                    AddLogItem(string.Format("  {0}: {1} ({2}, {3})", Resources.UploadNomenclatureItemWarning, result.PluStatusDescription ?? String.Empty, code, product.Name), UploadLogItem.EItemType.Warning);
                    break;
                case (int)PluStatus.ERROR:
                    AddLogItem(string.Format("  {0}: {1} ({2}, {3})", Resources.UploadNomenclatureItemError, result.PluStatusDescription ?? String.Empty, code, product.Name), UploadLogItem.EItemType.Error);
                    break;
                default:
                    throw new InvalidOperationException("Unexpected enum constant:" + result.PluStatus);
            }
        }

        /// <summary>
        /// Error lines go to the file log as errors and all others as info. The list box is then
        /// updated on the UI thread.
        /// </summary>
        private void AddLogItem(string msg, UploadLogItem.EItemType type)
        {
            if (type == UploadLogItem.EItemType.Error)
                Log.Error(msg);
            else Log.Info(msg);

            this.InvokeIfNeeded(() =>
            {
                listBoxLog.Items.Add(new UploadLogItem(msg, type));
                // Selecting the new last item scrolls it into view, and resetting to -1 leaves
                // nothing highlighted.
                listBoxLog.SelectedIndex = listBoxLog.Items.Count - 1;
                listBoxLog.SelectedIndex = -1;
            });
        }

        /// <summary>
        /// Worker body. UpdateState(true) runs first and UpdateState(false) runs in finally, so the
        /// buttons come back on every exit path, including abort and errors. The checked items and
        /// check boxes are read here from the worker thread.
        /// </summary>
        private void UploadThreadFunction()
        {
            try
            {
                UpdateState(true);

                Log.InfoFormat("Upload to scales started: department='{0}', devices={1}, onlyWeightGoods={2}, clearPluBefore={3}, gridRows={4}",
                    CompanySetup.INSTANCE.Department, checkedListBoxControlScales.CheckedItems.Count,
                    checkEditOnlyWeight.Checked, checkEditClearPLU.Checked, gridRecords.Count);

                long totalItemsWritten = 0;
                long totalItemsSkipped = 0;

                foreach (var checkedItem in checkedListBoxControlScales.CheckedItems)
                {
                    // A checked item not found in scales is skipped with no log line.
                    if (scales.ContainsKey(checkedItem.ToString()))
                    {
                        var device = scales[checkedItem.ToString()];

                        // If clearing was requested and failed, this scale gets no upload and no
                        // summary line; the loop goes on to the next scale.
                        if (ClearItemsOnDevice(device))
                        {
                            AddLogItem(Resources.UploadNomenclatureIn + checkedItem, UploadLogItem.EItemType.Normal);

                            var res = UploadItemsToDevice(device).ToList();
                            // WARNING results count as written; only ERROR counts as skipped.
                            // Example: 5 results with 1 warning and 1 error give written 4,
                            // skipped 1, and the summary line is drawn red.
                            long written = res.Count(result => result.PluStatus != (int)PluStatus.ERROR);
                            long skipped = res.Count(result => result.PluStatus == (int)PluStatus.ERROR);

                            totalItemsWritten += written;
                            totalItemsSkipped += skipped;

                            foreach (var result in res)
                                AddLogItem(result);

                            AddLogItem(string.Format(Resources.UploadNomenclatureMsgMask, checkedItem, written, skipped), skipped > 0 ? UploadLogItem.EItemType.Error : UploadLogItem.EItemType.Bold);
                        }
                    }
                }
                // Totals over all scales processed; it is written only if the loop finishes
                // without an exception.
                AddLogItem(string.Format(Resources.UploadNomenclatureTotalMask, totalItemsWritten, totalItemsSkipped), UploadLogItem.EItemType.Bold);
            }
            catch (ThreadAbortException)
            {
                Log.Debug("Abort upload PLU thread: " + uploadThread.Name);
                AddLogItem(Resources.UploadNomenclatureCancelled, UploadLogItem.EItemType.Error);
            }
            catch (Exception ex)
            {
                var errorMsg = string.Format("{0} {1}", Resources.UploadNomenclatureError, ex.Message);
                Log.Error(errorMsg, ex);
                AddLogItem(errorMsg, UploadLogItem.EItemType.Error);
            }
            finally
            {
                UpdateState(false);
            }
        }

        /// <summary>
        /// Returns true at once when the clear option is off. Otherwise it sends a clear task with
        /// a 900000 ms (15 minute) timeout and blocks until it returns. Stop is disabled during the
        /// call, and false tells the caller to skip this scale.
        /// </summary>
        private bool ClearItemsOnDevice(ScaleDevice device)
        {
            if (checkEditClearPLU.Checked)
            {
                AddLogItem(string.Format(Resources.ClearNomenclatureInMask, device), UploadLogItem.EItemType.Normal);
                var task = new ClearPluTask(true, Guid.NewGuid(), device.Id);
                var serviceCall = ServiceClientFactory.AgentService.ExecuteDeviceTaskWithTimeout(device.AgentId.GetValueOrFakeDefault(), task, 900000);
                this.InvokeIfNeeded(() => buttonStop.Enabled = false);
                var result = serviceCall.CallSync();
                var resultMessage = GetResultMessage(result);
                if (!result.Success)
                {
                    AddLogItem(Resources.UploadNomenclatureError + resultMessage, UploadLogItem.EItemType.Error);
                    return false;
                }

                AddLogItem("  " + resultMessage, UploadLogItem.EItemType.Normal);
                this.InvokeIfNeeded(() => buttonStop.Enabled = true);
            }
            return true;
        }

        /// <summary>
        /// Splits the grid rows into items to send and results that have already failed. Checks run
        /// in a fixed order: weight filter, quick code, article, duplicate PLU. It runs once per
        /// scale, so the file log gets one summary per scale.
        /// </summary>
        private void GetPluItems(out List<SendPluItem> result, out List<SendPluItemResult> output)
        {
            result = new List<SendPluItem>();
            output = new List<SendPluItemResult>();

            var prefixWeightGoods = CafeSetup.INSTANCE.PrefixBarcodeWeightGoods;
            var prefixPieceGoods = CafeSetup.INSTANCE.PrefixBarcodePieceGoods;

            // diagnostic counters for the upload log
            int skippedByFilter = 0;
            int nonNumericCode = 0;
            int badArticle = 0;
            int duplicatePlu = 0;
            int articleWithLeadingZeros = 0;
            int itemsWithFoodValue = 0;

            foreach (var item in gridRecords)
            {
                // Apply "Only weight goods" filter
                if (checkEditOnlyWeight.Checked && !item.UseBalanceForSell)
                {
                    skippedByFilter++;
                    LogRowDecision(item, "skipped by the 'only weight goods' filter");
                    continue;
                }

                int code;
                // The quick code must parse as an int; "12a", for example, becomes an ERROR
                // result.
                if (!int.TryParse(item.Code, out code))
                {
                    nonNumericCode++;
                    LogRowDecision(item, "rejected: quick code is not a number");
                    output.Add(new SendPluItemResult(item.Product.Id, (int)PluStatus.ERROR,
                        string.Format(Resources.UploadNomenclatureIncorrectDataMask, item.Name, Resources.UploadNomenclatureWrongCode)));
                    continue;
                }

                // Article is a 1-10 digit PLU number on the scales; it may lose leading zeros (int round-trip)
                int itemNo;
                // Example: "0042" passes the length check and parses to itemNo 42. A 10-digit
                // value above int.MaxValue passes the length check but fails the parse.
                if (item.Num.Length < ScalesMinArticleLength || item.Num.Length > ScalesMaxArticleLength || !int.TryParse(item.Num, out itemNo))
                {
                    badArticle++;
                    LogRowDecision(item, $"rejected: article must be a number of {ScalesMinArticleLength} to {ScalesMaxArticleLength} digits");
                    output.Add(new SendPluItemResult(item.Product.Id, (int)PluStatus.ERROR,
                        string.Format(Resources.UploadNomenclatureIncorrectDataMask, item.Name, Resources.UploadNomenclatureWrongNum)));
                    continue;
                }

                // Compared against items already accepted, so the first row with a number wins.
                // "42" and "0042" both map to 42, and the later one is rejected.
                if (result.Any(pluItem => pluItem.ItemNo == itemNo))
                {
                    duplicatePlu++;
                    LogRowDecision(item, $"rejected: duplicate PLU {itemNo}");
                    output.Add(new SendPluItemResult(item.Product.Id, (int)PluStatus.ERROR,
                        string.Format(Resources.UploadNomenclatureIncorrectDataMask, item.Name, string.Format(Resources.UploadNomenclatureItemNoExistsMask, item.Name, itemNo), UploadLogItem.EItemType.Warning)));
                    continue;
                }

                // For "0042" the lengths are 4 and 2, so the row is counted here but still sent as
                // PLU 42.
                var articleLostLeadingZeros = item.Num.Length != itemNo.ToString().Length;
                if (articleLostLeadingZeros)
                    articleWithLeadingZeros++;

                var nutritionValue = item.Product.GetNutritionValue(item.Product.DefaultSize, CompanySetup.INSTANCE.Department);
                var fat = nutritionValue.FatAmount;
                var carbo = nutritionValue.CarbohydrateAmount;
                var dietaryFiber = nutritionValue.FiberAmount;
                var energy = nutritionValue.EnergyAmount;
                // Nutrition is sent only if at least one of the four amounts is positive;
                // otherwise the text is empty and the object is null.
                var hasFoodValue = (dietaryFiber > 0) || (fat > 0) || (carbo > 0) || (energy > 0);
                var foodValue = hasFoodValue ? string.Format(Resources.UploadNomenclatureItemFoodValueMask, dietaryFiber, fat, carbo, energy) : string.Empty;
                var nutritionForScale = hasFoodValue ? new SendPluItemNutritionValue(energy, dietaryFiber, fat, carbo) : null;
                if (hasFoodValue)
                    itemsWithFoodValue++;

                // The price cast truncates hundredths: 12.345 becomes 1234. Tare is in thousandths
                // for weight goods (0.25 becomes 250), and piece goods send -1.
                result.Add(new SendPluItem(
                    item.Product.Id,                                                   // Product entity ID
                    item.UseBalanceForSell ? prefixWeightGoods : prefixPieceGoods,     // Prefix barcode
                    code,                                                              // Quick code (extention barcode). Numbers only.
                    itemNo,                                                            // PLU number
                    item.Name,                                                         // Name
                    (long)(item.Price * 100),                                          // Price, *100
                    item.UseBalanceForSell ? (long)(item.WeightTare * 1000) : -1L,     // Tare, *1000
                    item.ExpirationDate,                                               // Product expiry date
                    item.Product.Description,                                          // Description
                    foodValue,                                                         // Food value
                    nutritionForScale));                                               // Nutrition value to be sent with PLU

                LogRowDecision(item, "accepted, PLU " + itemNo + (articleLostLeadingZeros ? " (article had leading zeros)" : string.Empty));
            }

            Log.InfoFormat("Upload to scales: {0} row(s) in the grid, {1} skipped by the 'only weight goods' filter (filter is {2}), prepared {3} item(s), rejected {4} (wrong quick code: {5}, wrong article: {6}, duplicate PLU: {7}); {8} accepted item(s) lost leading zeros of the article; {9} accepted item(s) carry nutrition value",
                gridRecords.Count, skippedByFilter, checkEditOnlyWeight.Checked ? "on" : "off", result.Count, output.Count, nonNumericCode,
                badArticle, duplicatePlu, articleWithLeadingZeros, itemsWithFoodValue);
        }

        /// <summary>
        /// Writes to the file log only, one line per row, with the reason each row was accepted or
        /// rejected.
        /// </summary>
        private static void LogRowDecision(MenuScaleRecord record, string decision)
        {
            // written only to the file log, keeps the user-visible log clean
            Log.InfoFormat("Row: article={0}, quickCode={1}, name='{2}', weightGood={3}, productId={4} -> {5}",
                record.Num, record.Code, record.Name, record.UseBalanceForSell, record.Product.Id, decision);
        }

        /// <summary>
        /// Sends one batch and waits. A batch with startUpload gets max(120000, itemCount * 3000)
        /// ms, where itemCount is the total to send, not the batch size: 100 items give 300000 ms
        /// and 30 items give 120000 ms. Other batches get 10000 ms. A failed call throws
        /// BrarovoException, which ends the run through the worker's general catch.
        /// </summary>
        private static SendPluResult SendPlu(ScaleDevice device, IEnumerable<SendPluItem> pluItems, bool resetBuffer, bool startUpload, int itemCount)
        {
            // ToList copies the sequence once, so the task's Items is a fixed list.
            var pluList = pluItems.ToList();    // materialize the batch's PLU list

            var task = new SendPluTask(true, Guid.NewGuid(), device.Id, resetBuffer, startUpload) { Items = pluList };
            var result = ServiceClientFactory.AgentService.ExecuteDeviceTaskWithTimeout(
                device.AgentId, task,
                startUpload
                    ? Math.Max(120000, itemCount * 3000)
                    : 10000)
                .CallSync();
            if (!result.Success)
                throw new BrarovoException(result.Message);
            if (!(result is SendPluResult))
                throw new InvalidOperationException();

            return result as SendPluResult;
        }

        /// <summary>
        /// Builds the items, then hands both lists and a send callback to ScalesUploadBatching; the
        /// callback passes each batch's resetBuffer and startUpload flags on to SendPlu. It returns
        /// the same itemsToReturn list given to the batching helper, which starts with the rows
        /// rejected by GetPluItems.
        /// </summary>
        private IEnumerable<SendPluItemResult> UploadItemsToDevice(ScaleDevice device)
        {
            GetPluItems(out var itemsToSend, out var itemsToReturn);

            ScalesUploadBatching.UploadInBatches(itemsToSend, itemsToReturn, device.ToString(),
                (pluItems, resetBuffer, startUpload) => SendPlu(device, pluItems, resetBuffer, startUpload, itemsToSend.Count));

            return itemsToReturn;
        }

        /// <summary>
        /// Swaps Upload and Stop and locks Refresh and the scale list while uploading. Stop is
        /// always re-enabled here because ClearItemsOnDevice disables it during a clear.
        /// </summary>
        private void UpdateState(bool uploading)
        {
            this.InvokeIfNeeded(() =>
            {
                buttonRefresh.Enabled = !uploading;
                buttonUpload.Visible = !uploading;
                buttonStop.Visible = uploading;
                buttonStop.Enabled = true;
                checkedListBoxControlScales.Enabled = !uploading;
            });

        }

        /// <summary>
        /// Reloads goods, then devices, so all scales become checked again.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            PopulateGoods();
            PopulateDevices();
        }

        /// <summary>
        /// Returns an empty string for a null result or message; otherwise the message trimmed.
        /// </summary>
        private string GetResultMessage(AgentPostResult result)
        {
            if (result == null || result.Message == null)
                return string.Empty;

            return result.Message.Trim();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (uploadThread != null)
            {
                // Abort raises ThreadAbortException inside UploadThreadFunction. Join(0) does not
                // wait for the thread to end.
                uploadThread.Abort();
                uploadThread.Join(0);
            }
        }

        private void checkEditOnlyWeight_CheckedChanged(object sender, EventArgs e)
        {
            DoFilter();
        }

        /// <summary>
        /// Clear and Add run between BeginUpdate and EndUpdate, so the grid applies them as one
        /// change. The column is looked up by the name given to the UseBalanceForSell column.
        /// </summary>
        private void DoFilter()
        {
            gridViewGoods.ActiveFilter.BeginUpdate();
            gridViewGoods.ActiveFilter.Clear();
            if (checkEditOnlyWeight.Checked)
            {
                gridViewGoods.ActiveFilter.Add(gridViewGoods.Columns["UseBalanceForSell"],
                    new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[UseBalanceForSell] = true"));
            }

            gridViewGoods.ActiveFilter.EndUpdate();
        }

        /// <summary>
        /// Adds items only for a click on a row cell. Export is always added; copy only for data
        /// rows, not group rows.
        /// </summary>
        void gridViewGoods_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Row || e.HitInfo.Column == null || e.Menu == null || e.HitInfo.RowHandle < 0 || !e.HitInfo.InRow)
                return;

            var gridViewMenu = e.Menu;

            var exportToExcelItem = new DXMenuItem(Resources.UploadNomenclatureExportToExcel, (a, _) => ExportToExcel());
            gridViewMenu.Items.Add(exportToExcelItem);

            if (gridViewGoods.IsValidDataRow(e.HitInfo.RowHandle))
            {
                var copyToClipboardItem = new DXMenuItem(Resources.CopyToClipboard, (a, _) => CopyToClipboard());
                gridViewMenu.Items.Add(copyToClipboardItem);
            }
        }

        /// <summary>
        /// Exports only the selected records to one sheet; it does nothing if none are selected.
        /// </summary>
        private void ExportToExcel()
        {
            var selectedItems = gridViewGoods.GetSelectedRecords<MenuScaleRecord>().ToList();
            if (selectedItems.IsEmpty())
                return;

            var param = new ExcelExportParams
            {
                AddDateTimeToFileName = false,
                DataSource = brarovoGridGoods,
                Sheets = new ExcelSheetInfo(selectedItems, Resources.UploadNomenclatureExportToExcelCaption).AsSequence().ToList(),
                Owner = this
            };
            ExcelExport.Export(param);
        }

        /// <summary>
        /// Builds one tab-separated line per selected row from the columns that implement
        /// IBrarovoGridClipboardColumn, each line ending in "\n". Rows with no such columns are
        /// left out, and when no text is built the clipboard is left untouched.
        /// </summary>
        private void CopyToClipboard()
        {
            var clipboard = string.Empty;

            foreach (var cellsText in gridViewGoods.GetSelectedRows()
                .Select(row =>
                    gridViewGoods.Columns.OfType<IBrarovoGridClipboardColumn>()
                        .Select(column => gridViewGoods.GetRowCellDisplayText(row, column.Column)).ToList())
                .Where(cellsText => cellsText.Any()))
            {
                clipboard += cellsText.Join("\t");
                clipboard += "\n";
            }

            if (clipboard.IsEmpty())
                return;

            Clipboard.Clear();
            Clipboard.SetText(clipboard);
        }

        private void listBoxLog_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when the list is empty, so there is nothing to draw.
            if (e.Index < 0 || e.Index >= ((ListBox)sender).Items.Count)
                return;

            e.DrawBackground();
            var brush = Brushes.Black;
            var font = e.Font;
            var logItem = ((ListBox)sender).Items[e.Index] as UploadLogItem;
            if (logItem != null)
            {
                switch (logItem.Type)
                {
                    case UploadLogItem.EItemType.Error:
                        brush = Brushes.Red;
                        break;
                    case UploadLogItem.EItemType.Warning:
                        brush = Brushes.Orange;
                        break;
                    case UploadLogItem.EItemType.Bold:
                        // This font is not e.Font, so it is disposed below, either in the shrink
                        // loop or after drawing.
                        font = new Font(e.Font, FontStyle.Bold);
                        break;
                }
            }

            var text = ((ListBox)sender).Items[e.Index].ToString();

            // Shrinks the font by 0.2 in its own unit until the text fits the item height or the
            // size is 3 points or less. Each replaced font is disposed, but e.Font never is,
            // because the list box owns it.
            while (e.Graphics.MeasureString(text, font, e.Bounds.Size, StringFormat.GenericDefault).Height > e.Bounds.Height
                && font.SizeInPoints > 3)
            {
                var previousFont = font;
                font = new Font(font.Name, font.Size - 0.2f, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                if (previousFont != e.Font)
                {
                    previousFont.Dispose();
                }
            }

            e.Graphics.DrawString(text, font, brush, e.Bounds, StringFormat.GenericDefault);
            if (font != e.Font)
            {
                font.Dispose();
            }
            e.DrawFocusRectangle();
        }
    }
}
