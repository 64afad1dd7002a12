/*
 * Builds and shows a price list for a date, a set of departments and an optional client price
 * category. PrintPriceListAsync stores its arguments in a static field under a lock, then shows a
 * long-task dialog whose DoWork handler assembles the rows in the background and whose completion
 * handler turns them into a report kept in another static field, shown once the dialog returns.
 * Rows come from preloaded or freshly loaded menu records per department, optionally narrowed to
 * selected records, and each becomes a PriceReportItem with price, group, description, nutrition,
 * allergen and legal-entity data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.Common.Core;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Win;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Core.Application;
using Brarovo.UI.GuiCommon;
using Brarovo.UI.NomenclatureManagement;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Documents.PriceList;
using Brarovo.UI.ReportUtils;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Properties;
using Brarovo.UI.Utils;
using Image = System.Drawing.Image;

namespace Brarovo.UI
{
    public static class PriceReportHelper
    {
        /// <summary>
        /// Guards the two static fields, so only one price list is prepared at a time and the
        /// handlers read the parameters of the current call.
        /// </summary>
        private static readonly object syncObj = new object();

        #region Инициализация параметров печати

        #region Параметры печати

        /// <summary>
        /// Set by PrintPriceListAsync before the dialog starts and read by the background handler;
        /// it is not cleared afterwards.
        /// </summary>
        private static PriceReportPrintParams priceReportPrintParams;

        private sealed class PriceReportPrintParams
        {
            public PriceReportPrintParams(Control parent, DateTime date, ICollection<DepartmentEntity> departments,
                bool inExcel, ClientPriceCategory clientPriceCategory, ICollection<PeriodScheduleInfo> schedules,
                IEnumerable<MenuReportRecord> records,
                IEnumerable<MenuReportRecord> preloadedRecords)
            {
                Parent = parent;
                InExcel = inExcel;
                ClientPriceCategory = clientPriceCategory;
                Records = records;
                Departments = departments;
                Date = date;
                Schedules = schedules;
                // Preloaded records are grouped by department; without them the dictionary stays
                // null and the records are loaded in the background instead.
                if (preloadedRecords != null)
                {
                    PreloadedRecords = new Dictionary<DepartmentEntity, ICollection<MenuReportRecord>>(departments.Count);
                    PreloadedRecords.AddRange(preloadedRecords.GroupBy(rec => rec.Department).
                        Select(group => new KeyValuePair<DepartmentEntity, ICollection<MenuReportRecord>>(
                            group.Key, group.ToArray())));
                }
            }

            public bool InExcel { get; private set; }

            public ICollection<DepartmentEntity> Departments { get; private set; }

            public DateTime Date { get; private set; }

            public ClientPriceCategory ClientPriceCategory { get; private set; }

            public IEnumerable<MenuReportRecord> Records { get; private set; }

            public Control Parent { get; private set; }

            public ICollection<PeriodScheduleInfo> Schedules { get; private set; }

            public IDictionary<DepartmentEntity, ICollection<MenuReportRecord>> PreloadedRecords { get; private set; }
        }
        #endregion

        /// <summary>
        /// Only in a chain setup is the corporation icon fetched from the image service; any
        /// exception there is swallowed, and null is returned then or when not a chain.
        /// </summary>
        public static Image LoadImage()
        {
            if (VisualConfiguration.INSTANCE.IsChain)
            {
                try
                {
                    return ImageServiceHelper.LoadImageFromServer(CompanySetup.Corporation.IconImage?.ImageId).Image;
                }
                catch
                {
                    // ignored
                }
            }
            return null;
        }

        public static void PrintPriceListAsync(Control parent, DateTime date,
            ICollection<DepartmentEntity> departments, bool inExcel,
            ClientPriceCategory priceCategory, ICollection<PeriodScheduleInfo> schedules,
            IEnumerable<MenuReportRecord> records, IEnumerable<MenuReportRecord> preloadedRecords = null)
        {
            lock (syncObj)
            {
                priceReportPrintParams = new PriceReportPrintParams(
                    parent, date, departments, inExcel, priceCategory, schedules, records, preloadedRecords);
                // Cleared so a report from an earlier call is not shown again when this run is
                // cancelled or fails.
                report = null;

                var longTaskDialog = new LongTaskDialog
                {
                    Caption = Resources.PriceReportHelperPrepareToPrintPriceList,
                    MessageText = string.Format(Resources.PriceReportHelperRetrievesPrices, date.Date.ToShortDateString())
                };
                longTaskDialog.DoWork += PreparePriceListReport;
                longTaskDialog.RunWorkerCompleted += PriceListReportPrepared;
                longTaskDialog.ShowDialog();

                // Read after ShowDialog returns; it stays null when the work was cancelled, so
                // nothing is shown.
                if (report != null)
                {
                    PrintTemplateProvider.Instance.ShowReport(report, priceReportPrintParams.InExcel);
                }
            }
        }

        /// <summary>
        /// Runs when the background work ends: cancellation leaves report null, an error is
        /// rethrown as a BrarovoException carrying only the inner message and stack text, and
        /// otherwise the result becomes the report.
        /// </summary>
        private static void PriceListReportPrepared(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                throw new BrarovoException(string.Format(
                    "Error during asynchronous print of price list. Inner exception message: {0}" +
                    Environment.NewLine + "Inner exception call stack:{1}",
                    e.Error.Message, e.Error.StackTrace));
            }

            var containerParams = (PriceListTemplateContainerParams) e.Result;
            report = new PriceListTemplateContainer(containerParams.Properties, containerParams.Items);
        }

        private static PriceListTemplateContainer report;

        /// <summary>
        /// Runs as the BackgroundWorker's DoWork handler. Cancellation is checked before and after
        /// each department's records are prepared and after each item; on cancel it sets e.Cancel
        /// and returns without a result, which the completion handler treats as no report.
        /// </summary>
        private static void PreparePriceListReport(object sender, DoWorkEventArgs e)
        {
            var bgWorker = (BackgroundWorker) sender;

            // A null category means the base price list, so a fixed caption replaces the category
            // name.
            var priceCategoryInformation = priceReportPrintParams.ClientPriceCategory == null
                ? Resources.PriceReportPrintFormPriceCategoryInfoForBasePriceList
                : priceReportPrintParams.ClientPriceCategory.NameLocal;

            var properties = new PriceListTemplateProperties(LoadImage(), priceReportPrintParams.Date,
                priceCategoryInformation);

            var outcomeComments =
                ServiceClientFactory.ProductsAssemblyInfoService.GetProductOutputComments(
                    priceReportPrintParams.Date, null).CallSync();

            var preloadedRecords = priceReportPrintParams.PreloadedRecords;
            // Without preloaded records, the menu records for the stored date, departments,
            // category and schedules are loaded here, keyed by department.
            if (preloadedRecords == null)
            {
                var repo = new MenuReportRepository(MainFormInstance.MainForm, priceReportPrintParams.Date,
                    priceReportPrintParams.Departments, priceReportPrintParams.ClientPriceCategory,
                    priceReportPrintParams.Schedules, true, true);
                preloadedRecords = repo.GetMenuReportRecords();
            }

            var items = new List<PriceListTemplateItem>();
            // Null departments are skipped, as are departments absent from the records dictionary.
            foreach (var department in priceReportPrintParams.Departments.Where(dep => dep != null))
            {
                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                ICollection<MenuReportRecord> records;
                if (!preloadedRecords.TryGetValue(department, out records))
                {
                    continue;
                }

                var allergenCache = new AllergenGroupsCache(department, priceReportPrintParams.Date,
                    records.Select(record => record.Product), true);
                // CreatePriceListRecords returns a deferred query, so the filtering actually runs
                // in the loop below, after the cancellation check.
                var priceListRecords = CreatePriceListRecords(department, records, priceReportPrintParams.Records);

                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                foreach (var priceReportRecord in priceListRecords)
                {
                    // A product missing from the comment lookup, or mapped to null, gets an empty
                    // comment.
                    var outcomeComment = outcomeComments.ContainsKey(priceReportRecord.Product) ? outcomeComments[priceReportRecord.Product] : "";
                    outcomeComment = outcomeComment ?? "";
                    // Passing null groups builds a product row; the allergen set is rendered
                    // twice, with AsString(false) and AsString(true), for the two allergen fields.
                    items.Add(new PriceReportItem(priceReportRecord, null, outcomeComment,
                        allergenCache.GetAllergens(priceReportRecord.Product).AsString(false),
                        allergenCache.GetAllergens(priceReportRecord.Product).AsString(true)));

                    if (bgWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            e.Result = new PriceListTemplateContainerParams(properties, items);
        }

        /// <summary>
        /// Carries the header properties and rows from the worker to the completion handler through
        /// e.Result.
        /// </summary>
        private sealed class PriceListTemplateContainerParams
        {
            public PriceListTemplateContainerParams(PriceListTemplateProperties properties,
                List<PriceListTemplateItem> items)
            {
                Properties = properties;
                Items = items;
            }

            public PriceListTemplateProperties Properties { get; private set; }

            public List<PriceListTemplateItem> Items { get; private set; }
        }

        /// <summary>
        /// With selectedRecords null every record is kept; otherwise a record survives only if some
        /// selected record has an equal key and an equal schedule, where two null schedules count
        /// as equal, so an empty selection yields no rows. Each kept record becomes a
        /// PriceReportRecord for the given department.
        /// </summary>
        private static IEnumerable<PriceReportRecord> CreatePriceListRecords(DepartmentEntity department,
            IEnumerable<MenuReportRecord> records, IEnumerable<MenuReportRecord> selectedRecords)
        {
            if (selectedRecords != null)
            {
                records = records.Where(record => selectedRecords.Any(
                    selectedRecord => selectedRecord.ProductSizeComboKey.Equals(record.ProductSizeComboKey) &&
                                      Equals(selectedRecord.Schedule, record.Schedule)));
            }
            return records.Select(rec => new PriceReportRecord(department, rec.ProductSizeComboKey, rec.Price,
                rec.Schedule));
        }
        #endregion
    }

    /// <summary>
    /// One printable price-list row. With groups given it is a group header row with empty product
    /// text and no price; with groups null it is a product row. Both modes read record.Department,
    /// so record must not be null either way.
    /// </summary>
    public class PriceReportItem : PriceListTemplateItem
    {
        public PriceReportItem(PriceReportRecord record, List<ProductGroup> groups, string outcomeComment, string allergenGroups, string allergenGroupsFull)
        {
            if (groups != null)
            {
                Product = string.Empty;
                // ReSharper disable once ExpressionIsAlwaysNull
                PriceD = null;

                DecisionMakerName = string.Empty;
                // The header names the last group in the list, indented by two spaces when any of
                // its ancestors is included in reports.
                Group = groups.Count > 0 ? GetSpaces(groups[groups.Count - 1]) + groups[groups.Count - 1].NameLocal : string.Empty;
                GroupCode = PriceReportRecord.GroupCode(groups);
                ProductOut = string.Empty;
            }
            else
            {
                Product = GetSpaces(record) + ProductSizeKey.AsString(record.Product, record.Size);
                PriceD = record.Price;

                Group = string.Empty;
                // Parents runs root first, so walking from the end finds the deepest group marked
                // IncludeInReportExt; with none, Group stays empty.
                for (int j = record.Parents.Count - 1; j >= 0; j--)
                {
                    if (record.Parents[j].IncludeInReportExt)
                    {

                        Group = record.Parents[j].NameLocal;
                        break;
                    }
                }
                GroupCode = record.ParentsCode;

                // Local and English descriptions are joined by a line break, then wrapped in
                // parentheses behind the product's indent: local "A" and English "B" give the
                // indent plus "(A", a line break, "B)"; with both empty, Description stays empty.
                Description = record.Product.Description ?? string.Empty;
                if (!string.IsNullOrEmpty(record.Product.DescriptionEnglish))
                {
                    if (!string.IsNullOrEmpty(Description)) Description += Environment.NewLine;
                    Description += record.Product.DescriptionEnglish;
                }
                if (!string.IsNullOrEmpty(Description))
                    Description = GetSpaces(record) + "(" + Description + ")";

                ProductOut = outcomeComment;

                var nutritionValue = record.Product.GetNutritionValue(record.Size, record.Department);
                EnergyAmount = nutritionValue.EnergyAmount;
                FatAmount = nutritionValue.FatAmount;
                FiberAmount = nutritionValue.FiberAmount;
                CarbohydrateAmount = nutritionValue.CarbohydrateAmount;

                productType = record.Product.Type;

                AllergenGroups = allergenGroups;
                AllergenGroupsFull = allergenGroupsFull;
            }

            Department = record.Department.NameLocal;
            // When the department has no legal entity, JurPerson and the signature are left unset;
            // a group header row then keeps the empty DecisionMakerName set above.
            var jurPersons = CompanySetup.INSTANCE.JurPersonsByDepartment;
            if (jurPersons.ContainsKey(record.Department))
            {
                JurPerson = jurPersons[record.Department].NameLocal;

                var official = jurPersons[record.Department].GetOfficialEmployee(OfficialEmployeeRole.Executive).WithSignature();
                DecisionMakerName = official.Name;
                DecisionMakerSignature = official.Signature;
            }

            ScheduleName = record.Schedule != null ? record.Schedule.Name : string.Empty;
            // Department id plus schedule id, or Guid.Empty without a schedule, so rows share an
            // id exactly when they share department and schedule.
            GroupingId = string.Format("{0}_{1}", record.Department.Id, record.Schedule?.Id ?? Guid.Empty);
        }

        /// <summary>
        /// Stops at the first ancestor marked IncludeInReportExt, so the offset is only ever 0 or 1
        /// and GetSpaces yields either nothing or two spaces.
        /// </summary>
        private static int GetPositionOffset(PriceReportRecord record)
        {
            var offset = 0;
            for (ProductGroup parentGroup = record.Product.Parent; parentGroup != null; parentGroup = parentGroup.Parent)
            {
                if (parentGroup.IncludeInReportExt)
                {
                    offset++;
                    break;
                }
            }
            return offset;
        }

        private static string GetSpaces(PriceReportRecord record)
        {
            var spaces = string.Empty;
            for (int i = 0; i < GetPositionOffset(record); i++)
            {
                spaces += "  ";
            }
            return spaces;
        }

        /// <summary>
        /// Same rule for a group: two spaces if any ancestor is marked IncludeInReportExt,
        /// otherwise empty.
        /// </summary>
        private static string GetSpaces(ProductTreeEntity group)
        {
            var spaces = string.Empty;
            for (ProductGroup parentGroup = group.Parent; parentGroup != null; parentGroup = parentGroup.Parent)
            {
                if (parentGroup.IncludeInReportExt)
                {
                    spaces += "  ";
                    break;
                }
            }
            return spaces;
        }

    }

    /// <summary>
    /// Price-list input for one product and size in a department and schedule, with the product's
    /// group chain captured at construction.
    /// </summary>
    public class PriceReportRecord
    {
        public static int MaxLevel;
        private readonly List<ProductGroup> parents = new List<ProductGroup>();
        
        public PriceReportRecord(DepartmentEntity department, ProductSizeComboKey productSizeKey, decimal price, PeriodScheduleInfo schedule)
        {
            Department = department;
            Schedule = schedule;
            ProductSizeComboKey = productSizeKey;
            Price = price;

            // Each parent is inserted at the front, so the list runs from the root down: a product
            // in Hot under Drinks gives [Drinks, Hot].
            for (ProductGroup group = productSizeKey.Product.Parent; group != null; group = group.Parent)
                parents.Insert(0, group);
        }

        public DepartmentEntity Department { get; private set; }

        public PeriodScheduleInfo Schedule { get; private set; }

        public ProductSizeComboKey ProductSizeComboKey { get; }

        public Product Product => ProductSizeComboKey.Product;

        public ProductSize Size => ProductSizeComboKey.ProductSize;

        public decimal Price { get; private set; }

        public List<ProductGroup> Parents => parents;

        public string ParentsCode => GroupCode(parents);

        /// <summary>
        /// Builds a key from the last group in the list marked IncludeInReportExt (the deepest one
        /// for Parents): its position padded to at least four digits, its local name and its id
        /// without hyphens, so position 7 and name Tea give "0007Tea" followed by the id; with no
        /// such group the result is empty.
        /// </summary>
        public static string GroupCode(List<ProductGroup> groups)
        {
            string result = string.Empty;
            for (int j = groups.Count - 1; j >= 0; j--)
            {
                if (groups[j].IncludeInReportExt)
                {
                    result += string.Format("{0:D4}", groups[j].Position.GetValueOrFakeDefault())
                                + groups[j].NameLocal + groups[j].Id.ToString().Replace("-", string.Empty);
                    break;
                }
            }
            return result;
        }
    }
}
