/*
 * Connects a menu-change document to its grid editor. It loads or creates the document, shows it
 * through the abstract UpdateEditorByController, and on save pulls the edits back, validates them
 * and stores them. Editor events drive the price work: a change of applied-from date or schedule
 * refreshes two price-list repositories and reloads the "before" prices, while the cost and markup
 * commands fetch data from the server and write it into the records through one shared delegate
 * shape. Saving turns the records into one document item per product and department, then merges
 * identical items. A deep clone taken at load records the stored status, so a status change on
 * save triggers a server delete or undelete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.MenuManagement.PriceCategories;
using Brarovo.UI.Pricing;
using Brarovo.UI.Properties;
using Brarovo.UI.SaleManagement;
using PricingStrategy = Brarovo.Data.PricingStrategy;
using PriceListItemDto = Brarovo.Data.PriceListItemDto;

namespace Brarovo.UI.MenuManagement
{
    /// <summary>
    /// Subclasses supply document creation and the two sync directions. LoadData or LoadDocument
    /// must run before SaveDocument, the same-day checks or anything else that reads Document or
    /// the saved copy, because only those two methods set them.
    /// </summary>
    public abstract class BaseMenuChangesDocumentController
    {
        /// <summary>
        /// Shared signature of GetLastSalePrices, GetNomenclaturePrices and
        /// GetCalculatedPricesFromServer, so ApplyUpdatesPricesFromServer can run any of them. The
        /// result maps product key to per-department price, and a null result means nothing is
        /// applied.
        /// </summary>
        private delegate IDictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, decimal>> GetNewPricesDelegate(
            HashSet<ProductSizeComboKey> products, DateTime date, ClientPriceCategory priceCategory);

        /// <summary>
        /// Static cache shared by every controller instance. It stays null until the server call
        /// succeeds, so a failed call is retried on the next access.
        /// </summary>
        private static bool? limitMenuRightsByDepartments;
        protected AbstractDocument document;
        protected Guid documentId;
        protected MenuChangesDocumentEditor editor;
        protected BaseEdit docNumEditor;
        protected DocumentType type;
        protected readonly ICategoryProvider categoryProvider;
        /// <summary>
        /// Repository read by GetNotInPriceProducts. UpdatePriceRepositories keeps it on the same
        /// date and schedule as priceListBeforeRepository.
        /// </summary>
        readonly PriceListRepository priceListRepository = new PriceListRepository(false);
        /// <summary>
        /// Source of the "before" prices shown beside edited ones. It also seeds current prices and
        /// tax categories for newly added or changed records.
        /// </summary>
        readonly PriceListRepository priceListBeforeRepository = new PriceListRepository(true);
        /// <summary>
        /// Per-product, per-department costs. UpdateCostsFromServer replaces the whole map only on
        /// success, and the map stays null until the first successful load.
        /// </summary>
        Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, EvaluableDecimalValue>> productCosts;
        /// <summary>
        /// Selects the fill-by-delivery path: null uses the delivery-date dialog, anything else
        /// uses the invoice dialog built from this product-to-amount map.
        /// </summary>
        protected Dictionary<Product, decimal> productsFromInvoice;
        /// <summary>
        /// The container is created with a lambda, so it reads DateIncoming from whatever document
        /// is current when asked, even after LoadData replaces the document.
        /// </summary>
        protected readonly IConfirmableDocumentDateContainer confirmableDocumentDateContainer;

        /// <summary>
        /// Абстракный метод для создания нового абстрактного документа.
        /// </summary>
        public abstract AbstractDocument CreateNewDocument(string number);

        /// <summary>
        /// Обновляет контроллер документа, обновляя контроллер в <c>AbstractDocument</c>.
        /// </summary>
        public abstract void UpdateControllerByEditor();

        /// <summary>
        /// Counterpart of UpdateControllerByEditor. LoadData and LoadDocument call it right after
        /// taking the saved-copy snapshot.
        /// </summary>
        public abstract void UpdateEditorByController();
        
        /// <summary>
        /// Deep clone taken when a document is loaded. Within this class it is read only through
        /// StatusOfDocumentSavedCopy, to detect a status change at save time.
        /// </summary>
        protected TreeMenuChangeDocument DocumentSavedCopy { get; private set; }

        /// <summary>
        /// Valid only after a load: before that DocumentSavedCopy is null and this getter throws.
        /// </summary>
        protected DocumentStatus StatusOfDocumentSavedCopy { get { return DocumentSavedCopy.Status; } }

        protected BaseMenuChangesDocumentController(Guid documentId, MenuChangesDocumentEditor editor, BaseEdit docNumEditor, DocumentType type,
            ICategoryProvider categoryProvider)
        {
            this.documentId = documentId;
            this.categoryProvider = categoryProvider;
            this.editor = editor;
            this.type = type;
            this.docNumEditor = docNumEditor;

            // Handlers are attached before any document exists. Those that touch Document depend
            // on the editor raising them only after a load.
            SubscribeEditorEvents();

            confirmableDocumentDateContainer = new ConfirmableDocumentDateContainer(() => Document.DateIncoming);
        }

        private void SetDocumentSavedCopy(AbstractDocument document)
        {
            // The cast requires the loaded document to be a TreeMenuChangeDocument; any other type
            // throws InvalidCastException. Passing document.Id keeps the clone under the same
            // identifier.
            DocumentSavedCopy = (TreeMenuChangeDocument) document.DeepClone(document.Id);
        }

        private void SubscribeEditorEvents()
        {
            editor.UpdateCommandGiven += UpdateButtonClicked;
            editor.CalculatePricesCommandGiven += CalculateButtonClicked;
            editor.AppliedFromDateChanged += AppliedFromDateChanged;
            // A schedule change uses the same handler as a date change, because both repositories
            // are keyed by applied-from date and schedule together.
            editor.ScheduleChanged += AppliedFromDateChanged;
            editor.FillByDeliveryDataCommandGiven += FillByDeliveryDataCommandClicked;
            editor.SetIncludedStatusForAllCommandGiven += SetIncludedStatusForAllCommand;
            editor.SetIncludedStatusForDepartmentsCommandGiven += SetIncludedStatusForDepartmentsCommand;
        }


        /// <summary>
        /// Routes the single editor command to the invoice dialog or the delivery-date dialog,
        /// depending on whether invoice products were supplied.
        /// </summary>
        private void FillByDeliveryDataCommandClicked()
        {
            if (productsFromInvoice == null)
            {
                FillByDeliveryDataCommandClickedOriginalHandler();
            }
            else
            {
                FillByDeliveryDataCommandClickedInvoiceHandler();
            }
        }

        /// <summary>
        /// Touches only the department rows of the selected records whose department is in the
        /// selected set. The base price list needs a definite value, because included.Value is
        /// read, while a client category accepts null through ApplyIncludedInCategory.
        /// </summary>
        private void SetIncludedStatusForDepartmentsCommand(ICollection<MenuChangeRecord> selectedRecords, ICollection<Department> selectedDepartments, bool? included)
        {
            var isBasePriceList = categoryProvider.IsBasePriceList;
            foreach (var record in selectedRecords)
            {
                foreach (var departmentPrice in record.DepartmentPriceList)
                {
                    if (selectedDepartments.Contains(departmentPrice.Department))
                    {
                        if (isBasePriceList)
                        {
                            departmentPrice.ApplyIncluded(included.Value, true);
                        }
                        else
                        {
                            departmentPrice.ApplyIncludedInCategory(included);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same split as the department variant, but across every record in the editor. On the base
        /// price list a null include throws when .Value is read.
        /// </summary>
        private void SetIncludedStatusForAllCommand(bool? include)
        {
            var isBasePriceList = categoryProvider.IsBasePriceList;
            foreach (var record in editor.Records)
            {
                if (isBasePriceList)
                {
                    record.ApplyIncluded(include.Value);
                }
                else
                {
                    record.ApplyIncludedInCategory(include);
                }

            }
        }


        /// <summary>
        /// Gets the last sale prices.
        /// </summary>
        /// <param name="products">The products.</param>
        /// <param name="date">The date.</param>
        /// <param name="priceCategory">The price category.</param>
        /// <returns>Map: "Product -> (Department -> Price)".</returns>
        private IDictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, decimal>> GetLastSalePrices(
            IEnumerable<ProductSizeComboKey> products, DateTime date, ClientPriceCategory priceCategory = null)
        {
            // Either the single chain or RMS department, or the chain departments the user may
            // edit, or an empty list; with an empty list every product gets an empty price map.
            var departments = GetAllDepartments();
            var asyncCallHelper = new AsyncCallHelper<Dictionary<PriceListItemKey, List<PriceListItem>>>(MainFormInstance.MainForm);
            // Requests every price-list item from DateTime.MinValue up to the applied date for
            // these departments, so the whole history is available to pick the latest entry from.
            var serviceMethodCall = ServiceClientFactory.ProductsService.GetPriceListItems(DateTime.MinValue, date, departments, false);
            // On a failed call null is returned, and ApplyUpdatesPricesFromServer then leaves all
            // records unchanged.
            if (!asyncCallHelper.Call(serviceMethodCall))
            {
                return null;
            }
            var prices = asyncCallHelper.Value;
            var productsPrices = new Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, decimal>>();
            foreach (var product in products)
            {
                var productPrices = new Dictionary<DepartmentEntity, decimal>();
                foreach (var department in departments)
                {
                    // Linear search over all returned keys for each product and department pair,
                    // matching all five key parts.
                    var productPriceList = prices.FirstOrDefault(p =>
                        Equals(p.Key.Product, product.Product) &&
                        Equals(p.Key.ProductSize, product.ProductSize) &&
                        Equals(p.Key.ComboSize, product.ComboSize) &&
                        Equals(p.Key.ComboGroup, product.ComboGroup) &&
                        Equals(p.Key.Department, department)).Value;
                    if (productPriceList != null)
                    {
                        // Zero prices are skipped, and the entry with the latest DateFrom wins; a
                        // missing DateFrom sorts as DateTime.MinValue, i.e. last. Example: 1 Mar
                        // at 100, 10 Mar at 0 and an undated 90 give 100.
                        var lastItem = productPriceList
                            .Where(item => item.Price != default(decimal))
                            .OrderByDescending(item => item.DateFrom ?? default(DateTime)).FirstOrDefault();
                        if (lastItem != null)
                        {
                            productPrices.Add(department, lastItem.Price ?? default (decimal));
                        }
                    }
                }
                // Every requested product gets an entry, possibly an empty map, so
                // ApplyPricesToRecords still finds it.
                productsPrices.Add(product, productPrices);
            }
            return productsPrices;
        }

        /// <summary>
        /// Gets the nomenclature prices.
        /// </summary>
        /// <param name="products">The products.</param>
        /// <param name="date">The date.</param>
        /// <param name="priceCategory">The price category.</param>
        /// <returns>Map: "Product -> (Department -> Price)".</returns>
        private IDictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, decimal>> GetNomenclaturePrices(
            IEnumerable<ProductSizeComboKey> products, DateTime date, ClientPriceCategory priceCategory = null)
        {
            var departments = GetAllDepartments();

            var productsPrices = new Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, decimal>>();
            foreach (var product in products)
            {
                // Products whose default sale price is null or zero get no entry at all, so their
                // records keep their current prices.
                if (product.Product.DefaultSalePrice.GetValueOrDefault() != default(decimal))
                {
                    var productPrices = new Dictionary<DepartmentEntity, decimal>();
                    foreach (var department in departments)
                    {
                        // The nomenclature price is copied to every department. Example: a default
                        // of 150 with departments d1 and d2 gives {d1: 150, d2: 150}.
                        productPrices.Add(department, product.Product.DefaultSalePrice ?? default(decimal));
                    }
                    productsPrices.Add(product, productPrices);
                }
            }
            return productsPrices;
        }

        private void FillByDeliveryDataCommandClickedInvoiceHandler()
        {
            // The invoice path runs only in RMS mode; in any other mode the command does nothing.
            if (VisualConfiguration.INSTANCE.IsRMS)
            {
                using (FillByInvoiceData fillByDeliveryDataDialog = new FillByInvoiceData(productsFromInvoice))
                {
                    if (fillByDeliveryDataDialog.ShowDialog() == DialogResult.OK)
                    {
                        ApplyPrices(fillByDeliveryDataDialog);
                    }
                }
            }
        }

        private void FillByDeliveryDataCommandClickedOriginalHandler()
        {
            // In a chain with no single department chosen, the command is ignored.
            if (VisualConfiguration.INSTANCE.IsChain && MultiDepartments.Instance.ChainSingleDepartment == null)
                return;

            // The dialog is opened at the editor's applied-from date.
            using (FillByDeliveryData fillByDeliveryDataDialog = new FillByDeliveryData(editor.GetDateAppliedFrom()))
            {
                if (fillByDeliveryDataDialog.ShowDialog() == DialogResult.OK)
                {
                    ApplyPrices(fillByDeliveryDataDialog);
                }
            }
        }

        /// <summary>
        /// Merges dialog prices into the grid, matching records by product key.
        /// </summary>
        private void ApplyPrices(FillByDeliveryData fillByDeliveryDataDialog)
        {
            // The trailing empty row is removed first so that new records are appended before it,
            // then restored at the end.
            editor.DeleteEmptyRow();

            foreach (var productPricePair in fillByDeliveryDataDialog.ProductsPrices)
            {
                var item = editor.Records.Find(rec => productPricePair.Key.Equals(rec.ProductSizeComboKey));
                if (item != null)
                {
                    // An existing record is changed and flagged as recalculated only when its
                    // price actually differs, so unchanged rows keep their flag.
                    if (item.Price != productPricePair.Value)
                    {
                        item.PriceRecalculated = true;
                        item.Price = productPricePair.Value;
                    }
                }
                else
                {
                    // A product missing from the grid gets a new record, created through the
                    // factory for the current category provider.
                    item = MenuChangeRecordFactory.Create(productPricePair.Key, categoryProvider);
                    item.PriceRecalculated = true;
                    item.ApplyPrice(productPricePair.Value);
                    editor.Records.Add(item);
                }
            }

            editor.AddEmptyRow();
            editor.Changed(true);
        }

        private void AppliedFromDateChanged()
        {
            // Both repositories are moved to the new date and schedule before the before-prices
            // are reloaded from them.
            UpdatePriceRepositories();

            var productSizeComboKeys =
                   editor.Records.Where(rec => !rec.IsEmptyRecord)
                       .Select(rec => rec.ProductSizeComboKey);
            // Calls the public ApplyPrices overload with every non-empty record's key.
            ApplyPrices(productSizeComboKeys);
        }

        private void ApplyPricesBefore(PriceListRepository.OptimizedReader beforePricesReader)
        {
            foreach (var record in editor.Records.Where(rec => !rec.IsEmptyRecord))
            {
                // A null result means the reader has no data for this key, and the record is left
                // as it is.
                var priceDtos = beforePricesReader.GetPricesForProduct(record.ProductSizeComboKey);
                if (priceDtos != null)
                {
                    record.ApplyPricesBefore(priceDtos);
                    record.ApplyTaxCategoriesBefore(priceDtos);
                }
            }
        }

        /// <summary>
        /// Department rows that can carry department prices but are not in the document take their
        /// inclusion and tax category from the before-prices. The false flag is passed to both
        /// calls, unlike the user commands, which pass true.
        /// </summary>
        private void ApplyIncludedForNonDocumentRecords(PriceListRepository.OptimizedReader beforePricesReader)
        {
            foreach (var record in editor.Records.Where(rec => !rec.IsEmptyRecord))
            {
                var priceDtos = beforePricesReader.GetPricesForProduct(record.ProductSizeComboKey);
                var proposedInDocumentPrices =
                    record.DepartmentPriceList.Where(dpr => dpr.IsDepartmentable && !dpr.IsInDocument);
                foreach (var proposedPrice in proposedInDocumentPrices)
                {
                    PriceListItemDto dto;
                    if (priceDtos.TryGetValue(proposedPrice.Department, out dto))
                    {
                        proposedPrice.ApplyIncluded(dto.Included, false);
                        proposedPrice.ApplyTaxCategory(dto.TaxCategory.Value, dto.TaxCategory.Enabled, false);
                    }
                }
            }
        }

        /// <summary>
        /// The flags choose which repository to refresh; both receive the same date and schedule.
        /// AddProducts and UserChangedProductsInRecords refresh only the before-repository, and
        /// GetNotInPriceProducts refreshes only the current one.
        /// </summary>
        private void UpdatePriceRepositories(bool current = true, bool previous = true)
        {
            var schedule = editor.GetSchedule();
            if (current)
            {
                priceListRepository.Update(editor.GetDateAppliedFrom(), schedule);
            }
            if (previous)
            {
                priceListBeforeRepository.Update(editor.GetDateAppliedFrom(), schedule);
            }
        }

        private void CalculateButtonClicked()
        {
            CalculatePricesCommand();
        }

        private void CalculatePricesCommand()
        {
            // Costs are refreshed and applied first. If loading fails, the old costs remain and
            // price calculation still proceeds.
            if (UpdateCostsFromServer())
            {
                ApplyCosts();
            }

            ApplyUpdatesPricesFromServer(GetCalculatedPricesFromServer, categoryProvider.PriceCategory);
        }

        void ApplyUpdatesPricesFromServer(GetNewPricesDelegate getNewPrices, ClientPriceCategory priceCategory = null)
        {
            // Distinct non-empty product keys. With none, the getter is never called, so no dialog
            // or server call happens.
            var products = new HashSet<ProductSizeComboKey>(editor.Records.Where(rec => !rec.IsEmptyRecord).Select(rec => rec.ProductSizeComboKey).Distinct());
            if (products.Count == 0)
            {
                return;
            }
            DateTime date = editor.GetDateAppliedFrom();
            // FillPriceColumn passes no category here, so priceCategory is null on that path.
            var productsPrices = getNewPrices(products, date, priceCategory);
            if (productsPrices != null)
            {
                // Records are refreshed and marked changed only when the getter returned a map.
                ApplyPricesToRecords(editor.Records, productsPrices, priceCategory);
                Editor.RefreshRecords();
                Editor.Changed(true);
            }
        }

        /// <summary>
        /// Records whose key is absent from the map are untouched. Whether a found record takes the
        /// prices is decided by ApplyPricesIfIncluded.
        /// </summary>
        private static void ApplyPricesToRecords(IEnumerable<MenuChangeRecord> menuRecs,
            IDictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, decimal>> newPrices, ClientPriceCategory priceCategory)
        {
            foreach (var record in menuRecs.Where(rec => !rec.IsEmptyRecord))
            {
                Dictionary<DepartmentEntity, decimal> recordNewPrices;
                if (newPrices.TryGetValue(record.ProductSizeComboKey, out recordNewPrices))
                {
                    record.ApplyPricesIfIncluded(priceCategory, recordNewPrices);
                }
            }
        }

        /// <summary>
        /// Evaluates product prices via the server.
        /// </summary>
        /// <param name="products">The products.</param>
        /// <param name="date">The date.</param>
        /// <param name="priceCategory">The price category.</param>
        private IDictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, decimal>> GetCalculatedPricesFromServer(
            HashSet<ProductSizeComboKey> products, DateTime date, ClientPriceCategory priceCategory)
        {
            IDictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, decimal>> departmentProductsPrices = null;
            // The markup options dialog is shown first; cancelling returns null with no server
            // work.
            using (var pricingOptionsDialog = new PricingOptionsDialog(PricingOptionsDialog.VisualMode.EvalMarkup))
            {
                if (pricingOptionsDialog.ShowDialog() == DialogResult.OK)
                {
                    PricingOptionsDialogModel requestParams = pricingOptionsDialog.Result;

                    var productPricesMarkupCalculator = new ProductPricesMarkupCalculator(priceCategory, products, date,
                        requestParams);

                    // The department set comes from MultiDepartments, not from GetAllDepartments,
                    // so it is not filtered by menu rights here.
                    var departments = MultiDepartments.Instance.ChainOrRmsDepartmentsNullable();
                    // When TryCalculate fails, the result stays null and nothing is applied.
                    if (productPricesMarkupCalculator.TryCalculate(departments))
                    {
                        departmentProductsPrices = productPricesMarkupCalculator.DepartmentProductsPrices;
                    }

                }
            }
            return departmentProductsPrices;
        }

        private void UpdateButtonClicked()
        {
            UpdateAndApplyCosts();
        }

        /// <summary>
        /// Recalculates nothing; it only reloads costs and writes them into the grid.
        /// </summary>
        void UpdateAndApplyCosts()
        {
            var isCostsUpdated = UpdateCostsFromServer();
            if (isCostsUpdated)
            {
                ApplyCosts();
            }
        }

        void ApplyCosts()
        {
            // Reads productCosts, which UpdateCostsFromServer has just replaced.
            ApplyCostsToRecords(editor.Records, productCosts);
            editor.RefreshRecords();
        }

        /// <summary>
        /// Loads product costs from the server.
        /// </summary>
        /// <returns>true if costs updated successfully.</returns>
        private bool UpdateCostsFromServer()
        {
            // Costs are requested as of the applied-from date, so changing that date changes the
            // costs loaded on the next update.
            var date = editor.GetDateAppliedFrom();
            var productCostsDict = ProductPricesMarkupCalculator.GetCostsFromServer(date);
            if (productCostsDict != null)
            {
                // The raw server map is reshaped into the per-key, per-department form that
                // ApplyCostsToRecords expects.
                productCosts = ProductPricesMarkupCalculator.ReformatCalculatedPrices(productCostsDict);
            }
            return productCostsDict != null;
        }

        private static void ApplyCostsToRecords(IEnumerable<MenuChangeRecord> menuRecs,
            IDictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, EvaluableDecimalValue>> costs)
        {
            foreach (var record in menuRecs)
            {
                if (record.ProductSizeComboKey.IsEmpty())
                {
                    continue;
                }
                Dictionary<DepartmentEntity, EvaluableDecimalValue> prods;
                var wasFound = costs.TryGetValue(record.ProductSizeComboKey, out prods);
                // Costs are zeroed before the lookup, so a record with no server data ends at zero
                // rather than keeping stale costs.
                record.ApplyZeroCosts();
                if (wasFound)
                {
                    record.ApplyCosts(prods);
                }
            }
        }

        /// <summary>
        /// Gets <see cref="MenuChangeRecord"/> collection from document.
        /// </summary>
        /// <returns>The <see cref="MenuChangeRecord"/> list.</returns>
        protected IEnumerable<MenuChangeRecord> GetRecordsByDocument()
        {
            // Sorts the document's own item list in place. Since this is an iterator, the sort and
            // grouping run on first enumeration, not when the method is called.
            Document.Items.Sort();
            Dictionary<ProductSizeComboKey, ICollection<TreeMenuChangeDocumentItem>> itemsByProduct =
                new Dictionary<ProductSizeComboKey, ICollection<TreeMenuChangeDocumentItem>>();
            // Keeps the first-appearance order of keys, so records come out in the sorted item
            // order. Example: items A/d1, B/d1, A/d2 yield record A with two items, then record B
            // with one.
            List<ProductSizeComboKey> products = new List<ProductSizeComboKey>();

            foreach (TreeMenuChangeDocumentItem item in Document.Items)
            {
                ProductSizeComboKey product = item.ProductSizeComboKey;
                if (!itemsByProduct.ContainsKey(product))
                {
                    itemsByProduct.Add(product, new List<TreeMenuChangeDocumentItem>());
                    products.Add(product);
                }
            }

            foreach (TreeMenuChangeDocumentItem item in Document.Items)
            {
                itemsByProduct[item.ProductSizeComboKey].Add(item);
            }

            foreach (ProductSizeComboKey product in products)
            {
                yield return MenuChangeRecordFactory.Create(product, itemsByProduct[product], categoryProvider);
            }
        }

        /// <summary>
        /// Определяет есть ли еще какие-либо документы подобного типа в этом же дне.
        /// </summary>
        protected bool CheckSameDayDocuments()
        {
            // Only processed documents are checked; any other status passes.
            if (Document.Status != DocumentStatus.Processed)
            {
                return true;
            }
            IEnumerable<AbstractDocumentListRecord> records = GetIncomingDocumentsRecords();
            if (records == null)
            {
                // If the server call fails, the check returns false, which blocks the caller.
                return false;
            }
            IEnumerable<AbstractDocumentListRecord> filteredDocs = FilterDocumentRecords(records);
            // When the document deletes the previous menu, any other processed document on the
            // same day is an error, whatever its products.
            if (filteredDocs.Any() && Document.DeletePreviousMenu.GetValueOrFakeDefault())
            {
                ShowErrorMessage(Resources.ErrorMenuChangeDocAlreadyExists,
                    () => { Editor.SetFocusOnAppliedFromDate(); });
                return false;
            }

            // Otherwise only overlapping products block. They are listed in a dialog and the check
            // fails.
            var sameProducts = GetSameProducts(filteredDocs).ToList();
            if (sameProducts.Any())
            {
                using (var errorSameDayDocuments = new ErrorSameDayDocuments(Document.DateIncoming.Date, sameProducts))
                {
                    errorSameDayDocuments.ShowDialog();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Возвращает продукты, имеющиеся в уже сохраненных документах и в новом документе
        /// </summary>
        private IEnumerable<Product> GetSameProducts(IEnumerable<AbstractDocumentListRecord> filteredDocs)
        {
            var sameProducts = new HashSet<Product>();
            foreach (var filteredDoc in filteredDocs)
            {
                // Each candidate document is fetched separately; a failed fetch or a non-menu
                // document is skipped.
                var asyncCallHelper = new AsyncCallHelper<AbstractDocument>();
                if (asyncCallHelper.Call(ServiceClientFactory.DocumentService.GetDocument(DocumentType.MENU_CHANGE,
                    filteredDoc.DocumentID.GetValueOrFakeDefault())))
                {
                    var sameDayDoc = asyncCallHelper.Value as TreeMenuChangeDocument;
                    if (sameDayDoc != null)
                    {
                        // Exactly one of the two having a schedule means they cannot conflict.
                        if (Document.Schedule == null ^ sameDayDoc.Schedule == null)
                        {
                            continue;
                        }
                        // Both scheduled but with different schedule ids also means no conflict.
                        // Two documents without schedules are compared.
                        if (Document.Schedule != null && sameDayDoc.Schedule != null &&
                            Document.Schedule.Id.GetValueOrFakeDefault() !=
                            sameDayDoc.Schedule.Id.GetValueOrFakeDefault())
                        {
                            continue;
                        }

                        // A product conflicts when the other document has an item for the same
                        // product sharing at least one department id. Example: departments {1, 2}
                        // against {2, 3} conflict; {1} against {3} do not.
                        var sameDayProducts = Document.Items.ToList()
                            .Where(
                                i =>
                                    sameDayDoc.Items.Exists(
                                        j =>
                                            i.Product == j.Product &&
                                            i.Departments.Select(dep => dep.Id).Intersect(j.Departments.Select(dep => dep.Id)).Any()))
                            .Select(i => i.Product).Distinct().ToList();
                        sameProducts.AddRange(sameDayProducts);
                    }
                }
            }

            return sameProducts;
        }

        /// <summary>
        /// Возвращает документы c тем же типом и датой, но без текущего документа.
        /// </summary>
        private IEnumerable<AbstractDocumentListRecord> FilterDocumentRecords(IEnumerable<AbstractDocumentListRecord> documents)
        {
            // Keeps processed, undeleted documents other than this one that fall on the same Date.
            // Document and document refer to the same object.
            return documents.Where(rec => rec.Processed && !rec.Deleted && rec.DocumentID.GetValueOrFakeDefault() != Document.Id
                    && rec.Date.GetValueOrFakeDefault() == document.Date.GetValueOrFakeDefault());
        }

        /// <summary>
        /// Обращается к серверу и получает документы, удовлетворяющие фильтру.
        /// </summary>
        /// <returns> Список документов <c>AbstractDocumentListRecord</c>.</returns>
        private IEnumerable<AbstractDocumentListRecord> GetIncomingDocumentsRecords()
        {
            var asyncCallHelper = new AsyncCallHelper<List<AbstractDocumentListRecord>>();
            // Both bounds are the incoming date's day, so only that one day is searched.
            var serviceMethodCall = ServiceClientFactory.DocumentService.GetIncomingDocumentsRecords(Document.DateIncoming.Date, Document.DateIncoming.Date, DocumentType.MENU_CHANGE);
            return asyncCallHelper.Call(serviceMethodCall) ? asyncCallHelper.Value : null;
        }

        /// <summary>
        /// Проверяет наличие продуктов, для которых не задано цех готовки.
        /// </summary>
        protected bool CheckWithoutCookingPlaceProducts()
        {
            // Collects each product lacking a cooking place once, even when it appears in several
            // items.
            HashSet<Product> withoutCookingPlaceProducts = new HashSet<Product>();
            foreach (TreeMenuChangeDocumentItem documentItem in Document.Items)
            {
                Product product = documentItem.Product;
                if (!product.HasCookingPlace && !withoutCookingPlaceProducts.Contains(product))
                {
                    withoutCookingPlaceProducts.Add(documentItem.Product);
                }
            }

            if (withoutCookingPlaceProducts.Count > 0)
            {
                using (SelectCookingPlace cookingPlaceForm = new SelectCookingPlace(withoutCookingPlaceProducts))
                {
                    // Any dialog result other than Cancel lets the caller proceed.
                    return cookingPlaceForm.ShowDialog()
                        != DialogResult.Cancel;
                }
            }
            return true;
        }

        /// <summary>
        /// Применяет изменения с элементами абстрактного документа.
        /// </summary>
        /// <param name="records">Записи таблицы.</param>
        protected void ApplyItemsChangesToDocument(IReadOnlyCollection<MenuChangeRecord> records)
        {
            // A read-only editor leaves the document exactly as loaded.
            if (editor.IsDocumentReadonly)
            {
                return;
            }

            var documentitems = Document.Items.ToList();
            foreach (var item in documentitems)
            {
                // Strips from existing items every department that is in the current chain or RMS
                // scope and editable by this user. Those departments are rebuilt from the grid
                // below, while out-of-scope departments keep their old items.
                item.Departments.RemoveWhere(department => MultiDepartments.Instance.ChainOrRmsDepartments.Contains(department) && IsAllowEditMenuFor(department));
            }
            // Items left with no department are dropped.
            Document.Items.RemoveAll(item => item.Departments.IsEmpty());

            Dictionary<ProductSizeComboKey, int> nums = new Dictionary<ProductSizeComboKey, int>();
            int documentItemNum = 0;
            foreach (var record in records.Where(rec => !rec.IsEmptyRecord))
            {
                // Stores each record's row position for numbering. Add throws ArgumentException if
                // two non-empty records share a product key.
                nums.Add(record.ProductSizeComboKey, documentItemNum++);
                // Only department rows that are departmentable, in the document, in scope and
                // editable become items; the same filter as the removal above.
                var currentRecordPrices = record.DepartmentPriceList
                        .Where(rec => rec.Department != null && rec.IsDepartmentable && rec.IsInDocument &&
                             MultiDepartments.Instance.ChainOrRmsDepartments.Contains(rec.Department) && IsAllowEditMenuFor(rec.Department));
                foreach (var priceForDepartment in currentRecordPrices)
                {
                    // Each item starts with a single department and Num 0. Num is assigned after
                    // merging.
                    TreeMenuChangeDocumentItem item = 
                        new TreeMenuChangeDocumentItem(GuidGenerator.Next(), Document, default(int), record.Product,
                            record.Size, record.Combo, record.ComboSize, record.ComboGroup, 
                            priceForDepartment.Included, priceForDepartment.Price,
                            new CachedSwitchable<TaxCategory>(priceForDepartment.IsTaxCategoryEnabled, priceForDepartment.TaxCategory), null)
                    {
                        ContainerId = record.Barcode != null ? record.Barcode.BarcodeContainer.GetContainerIdOrDefault() : Guid.Empty,
                        IsDishOfDay = priceForDepartment.IsDishOfDay,
                        IsFlyerProgram = priceForDepartment.IsFlyerProgram
                    };
                    item.Departments.Add(priceForDepartment.Department);
                    item.PricesForCategories.Clear();
                    item.IncludeForCategories.Clear();
                    item.IncludeForCategories.AddRange(priceForDepartment.CategoryIncludes);
                    // Category prices are copied only for categories whose include flag is true; a
                    // category with no flag counts as false. Example: includes {C1: true, C2:
                    // false} with prices {C1: 10, C2: 12, C3: 14} keep only C1: 10.
                    item.PricesForCategories.AddRange(
                        priceForDepartment.CategoryPrices.Where(categoryPrice =>
                        {
                            bool priceForCategoryShouldBeCreated;
                            item.IncludeForCategories.TryGetValue(categoryPrice.Key, out priceForCategoryShouldBeCreated);
                            return priceForCategoryShouldBeCreated;
                        }));

                    Document.Items.Add(item);
                }
            }
            
            // Items that compare equal as TreeMenuChangeDocumentItemMerged keys are grouped, so
            // rows differing only by department can collapse into one.
            Dictionary<TreeMenuChangeDocumentItemMerged, List<TreeMenuChangeDocumentItem>> identicalItemsGroups =
                new Dictionary<TreeMenuChangeDocumentItemMerged, List<TreeMenuChangeDocumentItem>>();
            Document.Items.ForEach(item =>
            {
                TreeMenuChangeDocumentItemMerged mergedItemKey = new TreeMenuChangeDocumentItemMerged(item);
                if (!identicalItemsGroups.ContainsKey(mergedItemKey))
                    identicalItemsGroups.Add(mergedItemKey, new List<TreeMenuChangeDocumentItem>());
                identicalItemsGroups[mergedItemKey].Add(item);
            });
            
            List<TreeMenuChangeDocumentItem> compactedDocumentItems = new List<TreeMenuChangeDocumentItem>();
            foreach (var identicalDocumentItems in identicalItemsGroups.Values)
            {
                if (identicalDocumentItems.Count > 1)
                {
                    // The first item of a group takes on the departments of the others, and the
                    // rest are discarded. Example: matching items for d1 and d2 become one item
                    // covering {d1, d2}.
                    for (int i = 1; i < identicalDocumentItems.Count; i++)
                        identicalDocumentItems[0].Departments.AddRange(identicalDocumentItems[i].Departments);
                }
                // An item whose key has a grid record takes that record's row position. Others,
                // such as leftovers from out-of-scope departments, are numbered after the last
                // record. Example: three records give 0–2, and a leftover item gets 3.
                identicalDocumentItems[0].Num = nums.ContainsKey(identicalDocumentItems[0].ProductSizeComboKey) ? 
                    nums[identicalDocumentItems[0].ProductSizeComboKey] : documentItemNum++;
                compactedDocumentItems.Add(identicalDocumentItems[0]);
            }
            // The compacted list replaces the items in place.
            Document.Items.Clear();
            Document.Items.AddRange(compactedDocumentItems);
        }

        protected static IEnumerable<MenuChangeRecord> SelectCorrectRecords(IEnumerable<MenuChangeRecord> records)
        {
            return records.Where(IsCorrectRecord);
        }

        private static bool IsCorrectRecord(MenuChangeRecord rec)
        {
            // Drops null records and records marked included but without a price. An excluded
            // record with no price is kept.
            return !(rec == null || rec.Included && !rec.Price.HasValue);
        }

        private IEnumerable<DepartmentPriceRecord> GetCheckedDepartmentPriceRecord()
        {
            // Flattens to department rows that are included, non-empty and not parent rows; ToList
            // fixes the set before the dialog runs.
            return Editor.Records.SelectMany(rec => rec.DepartmentPriceList.Where(item => !item.IsEmptyRecord &&
                    item.Included && !item.IsParentRecord), (rec, departmentPrice) => departmentPrice).ToList();
        }



        private static bool SameKeys<TKey, TValue>(Dictionary<TKey, TValue> dict1, Dictionary<TKey, TValue> dict2)
        {
            var keys1 = dict1.Keys;
            var keys2 = dict2.Keys;

            // True when both maps hold the same key set; values are ignored. Example: {a, b} and
            // {b, a} match, but {a} and {a, b} do not.
            return keys1.Except(keys2).IsEmpty() && keys2.Except(keys1).IsEmpty();
        }

        public void FillPriceColumn()
        {
            using (var dialog = new FillPriceColumnDialog())
            {
                FillPriceKind fillKind;
                if (dialog.AskFillPriceKind(out fillKind))
                {
                    GetNewPricesDelegate newPricesGetter;
                    // Maps the chosen kind to a price getter; any other kind throws
                    // NotSupportedException.
                    switch (fillKind)
                    {
                        case FillPriceKind.LastSalePrice:
                            newPricesGetter = GetLastSalePrices;
                            break;
                        case FillPriceKind.NomenclaturePrice:
                            newPricesGetter = GetNomenclaturePrices;
                            break;
                        default:
                            throw new NotSupportedException("Unsupported FillPriceKind: " + fillKind);
                    }
                    ApplyUpdatesPricesFromServer(newPricesGetter);
                }
            }
        }

        public void ApplyPrices(IEnumerable<ProductSizeComboKey> productsToUpdatePrices)
        {
            // Loads before-prices for the given products only; on a failed load nothing changes.
            var res = priceListBeforeRepository.LoadPricesForProducts(productsToUpdatePrices, GetAllDepartments());
            if (res)
            {
                var beforePricesReader = priceListBeforeRepository.GetOptimizedReader();
                // The reader is then applied to every non-empty grid record, and records outside
                // the loaded set find no data.
                ApplyPricesBefore(beforePricesReader);
                ApplyIncludedForNonDocumentRecords(beforePricesReader);
            }
        }
        
        /// <summary>
        /// Загрузка данных относительно документа.
        /// </summary>
        public void LoadData()
        {
            // An empty id means a new document; any other id is fetched from the server.
            if (documentId != Guid.Empty)
            {
                AsyncCallHelper<AbstractDocument> asyncCallHelper = new AsyncCallHelper<AbstractDocument>(editor);
                IServiceMethodCall<AbstractDocument> serviceMethodCall =
                    ServiceClientFactory.DocumentService.GetDocument(type, documentId);
                if (asyncCallHelper.Call(serviceMethodCall))
                {
                    // If the fetch fails, document keeps whatever value it had before.
                    document = asyncCallHelper.Value;
                }
            }
            else
            {
                //Создаем новый документ
                documentId = Guid.NewGuid();
                document = CreateNewDocument(DocumentNumbers.NextDocumentNumber(type));
                // A new document is dated one day after the date set by CreateNewDocument.
                document.DateIncoming = document.DateIncoming.AddDays(1);
            }
            // The snapshot is taken before the editor is filled, so it reflects the stored state
            // for the status check in SaveDocument.
            SetDocumentSavedCopy(document);
            UpdateEditorByController();
        }

        /// <summary>
        /// Сохранение документа, с учетом обновления списков цен и величин на сервере и относительно редактора.
        /// </summary>
        /// <returns>True если документ удачно сохранен.</returns>
        public bool SaveDocument()
        {
            // Editor edits are pulled into the document before validation, so ValidateDocument
            // sees the current items.
            UpdateControllerByEditor();
            if (!ValidateDocument())
            {
                return false;
            }
            bool result = DocumentHelper.SaveOrUpdateDocumentWithNumberValidation(editor, document, docNumEditor);
            if (result)
            {
                // Compares against the load-time snapshot. Moving to Canceled deletes the incoming
                // document on the server, and any other status change undeletes it; both calls are
                // synchronous.
                if (StatusOfDocumentSavedCopy != document.Status)
                {
                    if (document.Status == DocumentStatus.Canceled)
                    {
                        ServiceClientFactory.DocumentService.DeleteIncomingDocument(documentId, type).CallSync();
                    }
                    else
                    {
                        ServiceClientFactory.DocumentService.UnDeleteIncomingDocument(documentId, type).CallSync();
                    }
                }
                // After a successful save every department row is marked unchanged.
                Editor.Records.SelectMany(record => record.DepartmentPriceList).ForEach(priceList => priceList.Changed = false);
            }
            return result;
        }

        protected virtual bool ValidateDocument()
        {
            bool productExistsForModifierIncluded = false;
            var menuDoc = document as TreeMenuChangeDocument;
            if (menuDoc != null)
            {
                TreeMenuChangeDocument treeMenuDoc = menuDoc;
                foreach (TreeMenuChangeDocumentItem item in treeMenuDoc.Items)
                {
                    // Looks for any modifier item marked as included; the first match ends the
                    // scan.
                    if (item.Product.Type == ProductType.MODIFIER
                        && item.Including)
                    {
                        productExistsForModifierIncluded = true;
                        break;
                    }
                }
            }



            // The warning appears only when BDE is installed and such an item exists; any answer
            // other than Yes cancels the save.
            if (Config.IsBdeInstalled && productExistsForModifierIncluded)
            {

                if (DialogResult.Yes !=
                    GuiUtil.ShowWarningMessage(editor, Resources.RKeeperWarning.NormalizeNewLines(), false))
                {
                    return false;
                }

            }
            return true;
        }

        protected void ShowErrorMessage(string text, GuiUtil.Runnable runnable)
        {
            GuiUtil.ShowMessageBox(editor, text, Brarovo.GuiCommon.Properties.Resources.ErrorMessageCaption, MessageBoxButtons.OK,
                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            // Runs the follow-up action once the message box call returns, e.g. refocusing the
            // date field.
            runnable();
        }

        /// <summary>
        /// Загрузка документа в контроллер относительно стандартного шаблона.
        /// </summary>
        /// <param name="document">Исходный документ.</param>
        public void LoadDocument(AbstractDocument document)
        {
            // Same sequence as LoadData after its fetch: set the document, snapshot it, then fill
            // the editor.
            this.document = document;
            SetDocumentSavedCopy(document);
            UpdateEditorByController();

        }

        /// <summary>
        /// Добавление товаров в таблицу документа.
        /// </summary>
        /// <param name="productList">Список добавляемых товаров.</param>
        public void AddProducts(ICollection<Product> productList)
        {
            // Expands each product into all of its sizes and adds them without marking them
            // included.
            AddProducts(
                productList.SelectMany(
                    product => product.WithSizes().Select(ProductSizeComboKey.FromProductSizeKey)).ToList(), false);
        }

        /// <summary>
        ///  Добавление товаров в таблицу документа.
        /// </summary>
        /// <param name="productList">Список добавляемых товаров.</param>
        /// <param name="include">Учитываются ли товары в выгрузке.</param>
        public void AddProducts(ICollection<ProductSizeComboKey> productList, bool include)
        {
            var department = MultiDepartments.Instance.ChainOrRmsSingleDepartment;
            if (department != null)
            {
                // With one chain or RMS department selected, products not visible there are
                // dropped before loading prices.
                productList = productList.Where(p => p.Product.IsVisibleFor(department)).ToArray();
            }

            // Only the before-repository is refreshed, because new records are seeded from it
            // alone.
            UpdatePriceRepositories(false);

            var departments = GetAllDepartments();
            var resOfPrices = priceListBeforeRepository.LoadPricesForProducts(productList, departments);
            if (resOfPrices)
            {
                var pricesReader = priceListBeforeRepository.GetOptimizedReader();
                foreach (var product in productList)
                {
                    // The new record's key keeps only product and size; the third argument is
                    // null, so combo parts of the incoming key are dropped.
                    var record = MenuChangeRecordFactory.Create(
                        new ProductSizeComboKey(product.Product, product.ProductSize, null), categoryProvider);
                    var productPrices = pricesReader.GetPricesForProduct(product);
                    // Current and before prices and tax categories come from the same
                    // before-prices, so new rows start out unchanged against the previous menu.
                    record.ApplyPrices(productPrices);
                    record.ApplyPricesBefore(productPrices);
                    record.ApplyTaxCategories(productPrices);
                    record.ApplyTaxCategoriesBefore(productPrices);

                    if (include)
                    {
                        // In RMS mode the record as a whole is included; otherwise each department
                        // row is included with its true flag.
                        if (VisualConfiguration.INSTANCE.IsRMS)
                        {
                            record.ApplyIncluded(true);
                        }
                        else
                        {
                            foreach (var departmentPriceRecord in record.DepartmentPriceList)
                            {
                                departmentPriceRecord.ApplyIncluded(true, true);
                            }
                        }

                    }
                    Editor.Records.Add(record);
                }
                // Records are added only when the price load succeeds; otherwise the grid and its
                // change state stay as they were.
                Editor.AddEmptyRow();
                Editor.Changed(true);
            }
        }

        /// <summary>
        /// Определяет продукты, цены на которые не заданы для каких-либо отделов текущей сети.
        /// </summary>
        /// <param name="productList">Список продуктов.</param>
        /// <returns>Продукты и отделы без цены.</returns>
        public Dictionary<ProductSizeComboKey, IEnumerable<DepartmentEntity>> GetNotInPriceProducts(
            IEnumerable<ProductSizeComboKey> productList)
        {
            var notInPriceProducts = new Dictionary<ProductSizeComboKey, IEnumerable<DepartmentEntity>>();
            var department = MultiDepartments.Instance.ChainOrRmsSingleDepartment;
            if (department != null)
            {
                productList = productList.Where(p => p.Product.IsVisibleFor(department));
            }

            // Only the current repository is refreshed, because the check is made against it.
            UpdatePriceRepositories(previous: false);

            var departments = GetAllDepartments();
            var resOfPrices = priceListRepository.LoadPricesForProducts(productList, departments);
            if (resOfPrices)
            {
                var prices = priceListRepository.GetOptimizedReader();
                foreach (var product in productList)
                {
                    var productPrices = prices.GetPricesForProduct(product);
                    // A product lacks a price in a department when the department's entry is
                    // excluded or missing. Example: departments d1, d2, d3 with prices {d1
                    // included, d2 excluded} give [d2, d3].
                    var productDepList = productPrices.Where(p => !p.Value.Included).Select(p => p.Key).ToList();
                    if (productPrices.Keys.Count != departments.Count)
                    {
                        productDepList.AddRange(departments.Except(productPrices.Keys));
                    }
                    // Products with no gaps are left out, so an empty result means every product
                    // is priced everywhere; it is also empty when loading fails.
                    if (productDepList.Any())
                    {
                        notInPriceProducts.Add(product, productDepList);
                    }
                }


            }
            return notInPriceProducts;
        }

        public static List<DepartmentEntity> GetAllDepartments()
        {
            var departments = new List<DepartmentEntity>();
            // The single chain or RMS department takes priority. Otherwise a chain uses its
            // departments filtered by menu rights, and any other setup returns an empty list.
            var department = MultiDepartments.Instance.ChainOrRmsSingleDepartment;
            if (department != null)
            {
                departments.Add(department);
            }
            else if (VisualConfiguration.INSTANCE.IsChain)
            {
                departments.AddRange(MultiDepartments.Instance.ChainDepartments.Where(IsAllowEditMenuFor));
            }
            return departments;
        }

        public void UserChangedProductsInRecords(ICollection<MenuChangeRecord> records)
        {
            var productSizeComboKeys = records.Select(record => record.ProductSizeComboKey).ToArray();
            // Refreshes only the before-repository, which supplies every value written below.
            UpdatePriceRepositories(false);
            var departments = GetAllDepartments();
            var productsPricesBefore = priceListBeforeRepository.GetPricesForProducts(productSizeComboKeys, departments);
            // A failed load leaves all records unchanged.
            if (productsPricesBefore == null) return;

            foreach (var record in records)
            {
                var productSizeComboKey = record.ProductSizeComboKey;
                // Records whose product was cleared are skipped. For every other key the indexer
                // requires the result map to contain it.
                if (productSizeComboKey == null) continue;

                var productPricesBefore = productsPricesBefore[productSizeComboKey];
                record.ApplyPrices(productPricesBefore);
                record.ApplyPricesBefore(productPricesBefore);
                record.ApplyTaxCategories(productPricesBefore);
                record.ApplyTaxCategoriesBefore(productPricesBefore);

                Dictionary<DepartmentEntity, EvaluableDecimalValue> costs;
                // Costs are re-applied only when costs have been loaded and contain this key.
                // Otherwise the record keeps its current costs rather than being zeroed.
                if (productCosts != null && productCosts.TryGetValue(productSizeComboKey, out costs))
                {
                    record.ApplyZeroCosts();
                    record.ApplyCosts(costs);
                }
            }
        }

        public void UserChangedProductInRecord(MenuChangeRecord record)
        {
            UserChangedProductsInRecords(new[] { record });
        }

        public void IncludeOnlyRecordsOfDepartment(DepartmentEntity depEntity)
        {
            foreach (var record in editor.Records)
            {
                record.IncludeInDepartment(depEntity);
            }
        }

        /// <summary>
        /// Включить все товары в документ.
        /// </summary>
        public void IncludeAll()
        {
            foreach (var record in editor.Records)
            {
                record.IncludeInAllDepartments();
            }
        }

        /// <summary>
        /// Дилог расчета цен для прайс-категории
        /// </summary>
        public void InvokeCalculateForCategoryCommand()
        {
            // Only checked department rows that already have a base price are sent; with none, no
            // dialog is shown.
            var checkedDepartmentPrices = GetCheckedDepartmentPriceRecord().Where(rec => rec.Price.HasValue).ToList();
            if (checkedDepartmentPrices.IsEmpty()) return;

            // ToDictionary throws if two checked rows produce the same key.
            var priceItemKeysAndPrices = checkedDepartmentPrices.ToDictionary(rec =>
                new PriceListItemKey(rec.Department, rec.ProductSizeComboKey.Product,
                rec.ProductSizeComboKey.ProductSize, rec.ProductSizeComboKey.ComboSize, rec.ProductSizeComboKey.ComboGroup),
                rec => rec.Price.Value);

            using (var dialog = new PricingStrategyParamsDialog(Editor.PriceCategory))
            {
                // The strategy dialog is modal on the main form; cancelling abandons the
                // calculation.
                if (dialog.ShowDialog(MainFormInstance.MainForm) != DialogResult.OK)
                    return;
                PricingStrategy strategy = dialog.Result;

                var calculatePricesAsyncCH = new AsyncCallHelper<Dictionary<PriceListItemKey, decimal>>();
                var calculatePricesServiceMethodCall = ServiceClientFactory.PricingService.
                        CalculatePricesForCategory(priceItemKeysAndPrices, strategy);
                if (calculatePricesAsyncCH.Call(calculatePricesServiceMethodCall))
                {
                    var calculatedPrices = calculatePricesAsyncCH.Value;
                    // The server must return exactly the requested keys. Otherwise an error is
                    // shown and no category price is written.
                    if (!SameKeys(priceItemKeysAndPrices, calculatedPrices))
                    {
                        GuiUtil.ShowErrorMessage(Editor, Resources.BaseMenuChangesDocumentControllerInternalErrorDuringPricingForClientPriceCategory);
                        return;
                    }

                    var checkedDepartmentPricesByKeys = checkedDepartmentPrices.ToDictionary(rec =>
                        new PriceListItemKey(rec.Department, rec.ProductSizeComboKey.Product,
                        rec.ProductSizeComboKey.ProductSize, rec.ComboSize, rec.ComboGroup));

                    foreach (var calculatedPrice in calculatedPrices)
                    {
                        // The indexer lookup relies on the key check above, since every returned
                        // key is one that was sent.
                        checkedDepartmentPricesByKeys[calculatedPrice.Key].CategoryPrice = calculatedPrice.Value;
                    }
                    
                    if (calculatedPrices.Any())
                    {
                        Editor.Changed(true);
                        Editor.RefreshRecords();
                    }
                }
            }
        }

        public static bool IsAllowEditMenuFor(DepartmentEntity department)
        {
            // Without the limit every department is editable; with it, only departments assigned
            // to the current user.
            return !LimitMenuRightsByDepartments || department.IsAssignedToCurrentUser;
        }

        private static bool LimitMenuRightsByDepartments
        {
            get
            {
                if (limitMenuRightsByDepartments == null)
                {
                    var asyncCallHelper = new AsyncCallHelper<bool>();
                    var serviceMethodCall = ServiceClientFactory.MenuService.IsLimitMenuRightsByDepartments();
                    if (asyncCallHelper.Call(serviceMethodCall))
                    {
                        limitMenuRightsByDepartments = asyncCallHelper.Value;
                    }
                }
                // An unknown value, including after a failed call, counts as no limit.
                return limitMenuRightsByDepartments == true;
            }
        }

        public string DocumentFullCaption
        {
            get
            {
                return document.DocumentFullCaption;
            }
        }

        protected TreeMenuChangeDocument Document
        {
            // Returns null if the current document is not a TreeMenuChangeDocument.
            get { return document as TreeMenuChangeDocument; }
            set { document = value; }
        }
        protected MenuChangesDocumentEditor Editor
        {
            get { return editor; }
            set { editor = value; }
        }

    }
}
