/*
 * Provides an editor for one menu template: a header with name, comment and schedule, and a grid
 * of product/size rows with a base price and one price column for each client price category.
 * SetData loads a deep clone of the template into the header editors and the `records` list. Grid
 * edits, context-menu actions and price calculations all change those records. SaveMenuTemplate
 * validates the rows, copies them back into the clone and sends it to the menu service. The
 * `isChanged` flag, together with CanEdit, drives the Save buttons and the unsaved-changes prompt.
 * `priceCategoryColumns` links each generated grid column to its category, and price edits in
 * those columns pass through the unbound-data handler.
 */
namespace Brarovo.UI.MenuTemplates
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    using log4net;

    using Brarovo.Common;
    using Brarovo.Common.Licensing;
    using Brarovo.Data;
    using Brarovo.Framework.Common;
    using Brarovo.Framework.Common.Currency;
    using Brarovo.Framework.Data;
    using Brarovo.Framework.UI.Common;
    using Brarovo.UI.Properties;
    using Brarovo.UI.Common;
    using Brarovo.UI.Common.Controls.Buttons;
    using Brarovo.UI.Common.Controls.BrarovoGrid;
    using Brarovo.UI.Common.Helpers;
    using Brarovo.UI.Common.Schedules;
    using Brarovo.UI.MenuClipboard;
    using Brarovo.UI.MenuManagement;
    using Brarovo.UI.MenuManagement.PriceCategories;
    using Brarovo.UI.MenuTemplates.Clipboard;
    using Brarovo.UI.Pricing;

    public class MenuTemplateForm : XtraUserControl, ICheckForClose
    {
        /// <summary>
        /// Sentinel size shown as the first combo item when the focused product still has more than
        /// one unused size. Picking it in comboBoxProductSize_EditValueChanging adds a row for
        /// every size of that product instead of storing this object.
        /// </summary>
        public static ProductSize AllSizes = new ProductSize(Guid.Empty, new LocalizableValue(GuiCommon.Properties.Resources.ProductSizeCompletionModelAllSizes), null, -1, null);

        /// <summary>
        /// Sentinel size shown alone when every size of the focused product is already present in
        /// the template. Selecting it is always cancelled, so it never reaches a record.
        /// </summary>
        public static ProductSize AllSizesUsed = new ProductSize(Guid.Empty, new LocalizableValue(GuiCommon.Properties.Resources.ProductSizeAllSizesUsed), null, -1, null);

        /// <summary>
        /// Grid data source. Its ListChanged event renumbers the rows and marks the form changed,
        /// except while SetData has the handler detached.
        /// </summary>
        private readonly BindingList<MenuTemplateItem> records = new BindingList<MenuTemplateItem>();

        /// <summary>
        /// Maps each price-category column built by UpdateColumns to its category. It is used to
        /// tell category price cells apart from other cells and to resolve unbound cell values.
        /// </summary>
        private readonly Dictionary<GridColumn, ClientPriceCategory> priceCategoryColumns = new Dictionary<GridColumn, ClientPriceCategory>();

        /// <summary>
        /// Deep clone of the template being edited. Header fields and rows are copied into it only
        /// on save, so the instance passed to SetData is left alone.
        /// </summary>
        private MenuTemplate menuTemplate;

        /// <summary>
        /// True when there are unsaved edits. It is set only through UpdateChangeState, which also
        /// enables or disables the Save buttons.
        /// </summary>
        private bool isChanged;

        /// <summary>
        /// Column under the mouse when the grid context menu last opened.
        /// barButtonCalcForPriceCategory_ItemClick reads it to find the target price category.
        /// </summary>
        private GridColumn popupMenuColumn;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelHeader;
        private LabelControl labelName;
        private LabelControl labelComment;
        private LabelControl labelSchedule;
        private TextEdit textEditName;
        private BrarovoGrid gridControl;
        private BrarovoGridView gridView;
        protected Brarovo.UI.Common.Controls.DropDownMemo.DropDownMemo memoComment;
        private DropDownButton buttonActions;
        private PopupMenu popupMenuActions;
        private BarButtonItem barButtonFillByProductCategory;
        private BarButtonItem barButtonFillByProductGroup;
        private BarManager barManager;
        private PopupMenu popupMenuGrid;
        private BarButtonItem barButtonExcludeAll;
        private BarButtonItem barButtonApplyForAllPriceCategory;
        private BarButtonItem barButtonLikeInBasePriceList;
        private BarButtonItem barButtonCopy;
        private BarButtonItem barButtonCut;
        private BarButtonItem barButtonPaste;
        private BarButtonItem barButtonDelete;
        private BrarovoGridColumn columnNumber;
        private BrarovoGridColumn columnProductNum;
        private BrarovoGridColumn columnProduct;
        private BrarovoGridColumn columnProductSize;
        private BrarovoGridColumn columnProductGroup;
        private BrarovoGridColumn columnBasePriceList;
        private ButtonsPanelControl buttonsPanelControl;
        private PeriodScheduleInfoComboEdit periodScheduleComboEdit;
        private RepositoryItemTextEdit textEditPrice;
        private RepositoryItemBrarovoCompletion completionProductNum;
        private RepositoryItemBrarovoCompletion completionProduct;
        /// <summary>
        /// Read-only editor that CustomRowCellEdit swaps in for price, group and size cells of rows
        /// that have no product yet.
        /// </summary>
        private RepositoryItemTextEdit textEditNewRowStub;
        /// <summary>
        /// Its items are rebuilt for the focused row by UpdateProductSizeCombo, so the list depends
        /// on which row has focus.
        /// </summary>
        private RepositoryItemComboBox comboBoxProductSize;
        private BrarovoGridColumn columnCategoryPrice;
        private RepositoryItemTextEdit textEditGroup;
        private ToolTipController toolTipController;
        private BarButtonItem barButtonCalcForPriceCategory;
        private BarButtonItem barButtonCalculate;
        private BarButtonItem barButtonInclude;

        /// <summary>
        /// Stops after InitializeComponent at design time, because the runtime setup below needs
        /// services. Clipboard copy wraps each row in a MenuTemplateClipboardItem, and paste turns
        /// each one back into a MenuTemplateItem (a null clipboard item gives null). Editing is
        /// made read-only when CanEdit is false. The ListChanged handler is attached last, so the
        /// setup steps do not mark the form as changed.
        /// </summary>
        public MenuTemplateForm()
        {
            this.InitializeComponent();

            if (VsHelper.IsDesigntime)
            {
                return;
            }

            this.gridControl.DataSource = this.records;

            this.gridControl.SetCurrencyCaption(this.columnBasePriceList, CurrencyHelper.GuiCurrencyName, GuiSettings.MoneyFormatString);

            this.gridControl.Clipboard.CilpboardDataFormer = new MenuClipboardDataFormer<MenuTemplateClipboardItem, MenuTemplateItem>(record => new MenuTemplateClipboardItem(record));

            this.gridControl.Clipboard.ClipboardDataLoader = new MenuClipboardDataLoader<MenuTemplateClipboardItem, MenuTemplateItem>(
                clipboardRec => (clipboardRec != null) ? clipboardRec.CreateMenuTemplateItem() : null);

            this.gridControl.UpdateSettings(this.GetType().Name);

            var productCmodel = BrarovoCompletionModels.INSTANCE.CreateMenuChangeProduct();

            productCmodel.AddSortOrder(new GoodPreparedDishModiferSortOrder());
            this.completionProduct.DataModel = productCmodel;

            var productNumModel = BrarovoCompletionModels.INSTANCE.CreateProductCode();
            this.completionProductNum.DataModel = productNumModel;

            // One CanEdit result is chained through all editors, so the header, schedule and grid
            // are either all editable or all read-only.
            this.periodScheduleComboEdit.ReadOnly = this.textEditName.Properties.ReadOnly = this.memoComment.Properties.ReadOnly = this.gridView.OptionsBehavior.ReadOnly = !this.CanEdit();

            this.buttonActions.Enabled = this.CanEdit();

            // Product updates from elsewhere refresh the size combo and the focused row's size.
            // See ProductUpdated.
            this.SubscribeEntityListener<Product>(this.ProductUpdated);

            this.records.ListChanged += this.OnRecordsChanged;
        }

        #region properties

        /// <summary>
        /// The getter trims the text, so a name made only of spaces reads as empty and fails
        /// validation.
        /// </summary>
        private string TemplateName
        {
            get
            {
                return this.textEditName.Text.Trim();
            }

            set
            {
                this.textEditName.EditValue = value;
            }
        }

        /// <summary>
        /// Resolves the combo's schedule info to a DiscountPeriod entity by its Id. It returns null
        /// when nothing is selected or the info carries no Id.
        /// </summary>
        private DiscountPeriod Period
        {
            get
            {
                var periodScheduleInfo = this.periodScheduleComboEdit.EditValue;

                if (periodScheduleInfo == null || !periodScheduleInfo.Id.HasValue)
                {
                    return null;
                }

                return EntityManager.INSTANCE.Get<DiscountPeriod>(periodScheduleInfo.Id.Value);
            }

            set
            {
                this.periodScheduleComboEdit.EditValue = value != null ? value.ExtractPeriodScheduleInfo() : null;
            }
        }

        private string Comment
        {
            get
            {
                return this.memoComment.Text;
            }

            set
            {
                this.memoComment.EditValue = value;
            }
        }

        #endregion

        #region Data interface methods
        /// <summary>
        /// True when no record has a product with a size scale but no chosen size. An empty list
        /// gives true.
        /// </summary>
        public static bool ValidateEmptysizes(List<MenuTemplateItem> records)
        {
            return
                records.All(record => !IsNotSelectedProductSize(record));
        }

        /// <summary>
        /// Returns false only for a null template. In every case the finally block reattaches the
        /// ListChanged handler that was detached at the start, so loading rows neither renumbers
        /// them nor marks the form changed.
        /// </summary>
        public bool SetData(MenuTemplate menuTemplate)
        {
            this.records.ListChanged -= this.OnRecordsChanged;
            try
            {
                if (menuTemplate == null)
                {
                    return false;
                }

                // Rebuilds the category columns before the rows are loaded, so unbound cells
                // resolve against the current categories.
                this.UpdateColumns();

                this.menuTemplate = (MenuTemplate)menuTemplate.DeepClone(menuTemplate.Id);

                // Refresh reloads by Id from the server, which only makes sense for a template
                // that was already saved.
                this.buttonsPanelControl.ButtonRefresh.Enabled = menuTemplate.IsSavedEntity;

                this.TemplateName = this.menuTemplate.Name;
                this.Period = this.menuTemplate.PeriodSchedule;
                this.Comment = this.menuTemplate.Comment;

                if (this.menuTemplate.PriceTable != null)
                {
                    this.records.Set(this.menuTemplate.PriceTable.Select(item => new MenuTemplateItem(item)));
                }

                // Runs last because setting the name, period and comment above fires
                // OnControlEditValueChanged, which marks the form changed. An unsaved template
                // that already has a name starts as changed, so it can be saved straight away.
                this.UpdateChangeState(!menuTemplate.IsSavedEntity && !this.menuTemplate.Name.IsNullOrEmpty());
                return true;
            }
            finally
            {
                this.records.ListChanged += this.OnRecordsChanged;
            }
        }

        /// <summary>
        /// Fetches the template again by the clone's Id through the menu service. Only a successful
        /// call replaces the editor contents via SetData, which also resets the change state.
        /// </summary>
        private void RefreshData()
        {
            var asyncMethodCall = ServiceClientFactory.MenuService.GetMenuTemplate(this.menuTemplate.Id);

            var callHelper = new AsyncCallHelper<MenuTemplate>(this);

            if (callHelper.Call(asyncMethodCall, false, false))
            {
                this.SetData(callHelper.Value);
            }
        }

        #endregion

        #region private methods
        /// <summary>
        /// Reads the non-deleted client price categories sorted by local name and compares them, in
        /// order, with the categories already mapped. If they match, the columns are kept.
        /// Otherwise all generated columns are removed and rebuilt. EndInit in the finally block
        /// runs even on the early return.
        /// </summary>
        private void UpdateColumns()
        {
            this.gridView.BeginInit();
            try
            {
                var priceCategories = EntityManager.INSTANCE
                    .GetAllNotDeleted<ClientPriceCategory>()
                    .OrderBy(category => category.NameLocal)
                    .ToList();

                if (priceCategories.SequenceEqual(this.priceCategoryColumns.Values))
                {
                    return;
                }

                foreach (var pair in this.priceCategoryColumns)
                {
                    this.gridView.Columns.Remove(pair.Key);
                }

                this.priceCategoryColumns.Clear();

                foreach (var priceCategory in priceCategories)
                {
                    var newColumn = new BrarovoGridColumn();
                    // The FieldName is the category Id and the column is unbound (UnboundType
                    // Decimal), so the grid gets and sets its values through
                    // gridView_CustomUnboundColumnData rather than from a record property.
                    newColumn.Name = "column" + priceCategory.Code;
                    // The caption ends with a "{0}" placeholder. SetCurrencyCaption is then
                    // applied with the GUI currency name, as it is for the base price column.
                    newColumn.Caption = priceCategory.NameLocal + ", {0}";
                    newColumn.FieldName = priceCategory.Id.ToString();
                    newColumn.ColumnEdit = this.textEditPrice;
                    newColumn.DisplayFormat.FormatType = FormatType.Numeric;
                    newColumn.UnboundType = UnboundColumnType.Decimal;
                    newColumn.Width = this.columnBasePriceList.Width;
                    // Width is copied from the base price column, and moving and hiding are
                    // blocked as for the fixed columns.
                    newColumn.OptionsColumn.AllowMove = newColumn.OptionsColumn.AllowShowHide = false;

                    this.gridView.Columns.Add(newColumn);

                    newColumn.Visible = true;

                    this.gridControl.SetCurrencyCaption(newColumn, CurrencyHelper.GuiCurrencyName, GuiSettings.MoneyFormatString);

                    this.priceCategoryColumns.Add(newColumn, priceCategory);
                }
            }
            finally
            {
                this.gridView.EndInit();
            }
        }

        /// <summary>
        /// Save and Save-and-close are enabled only when there are changes and the user may edit,
        /// so a read-only user never gets an active Save.
        /// </summary>
        private void UpdateChangeState(bool changed)
        {
            this.isChanged = changed;
            this.buttonsPanelControl.ButtonSave.Enabled = this.buttonsPanelControl.ButtonSaveAndClose.Enabled = this.isChanged && this.CanEdit();
        }

        /// <summary>
        /// Shows only the actions that make sense for the clicked cell. Copy, cut and delete need a
        /// data row, while paste is never disabled here. Calculate, include and exclude appear on
        /// any price cell. Apply-to-all-categories appears only on the base price column.
        /// Like-in-base-price and calculate-for-category appear only on category columns.
        /// </summary>
        private void PreparePopupMenuGrid(GridColumn column, bool isDataRecord)
        {
            #region Основные действия

            this.barButtonCopy.Enabled = this.barButtonCut.Enabled = this.barButtonDelete.Enabled = isDataRecord;

            #endregion

            #region Дополнительные действия

            this.barButtonCalculate.Visibility = this.barButtonExcludeAll.Visibility = this.barButtonInclude.Visibility =
                (isDataRecord && column != null && (column == this.columnBasePriceList || this.priceCategoryColumns.ContainsKey(column))) ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Calculate-for-category is enabled only when some row has a base price. Otherwise
            // CalculatePriceForPriceCategory would find no input and return.
            var anyNonNull = this.records.Any(record => record.PriceForBaseCategory.HasValue);

            this.barButtonApplyForAllPriceCategory.Visibility = isDataRecord && column == this.columnBasePriceList ? BarItemVisibility.Always : BarItemVisibility.Never;

            this.barButtonLikeInBasePriceList.Visibility = this.barButtonCalcForPriceCategory.Visibility = isDataRecord && column != null && this.priceCategoryColumns.ContainsKey(column) ? BarItemVisibility.Always : BarItemVisibility.Never;

            this.barButtonCalcForPriceCategory.Enabled = anyNonNull;

            #endregion
        }

        /// <summary>
        /// Проверить данные документа на корректность
        /// </summary>
        /// <returns>true-документ корректен, false-в документе есть ошибки</returns>
        private bool ValidateMenuTemplateForm()
        {
            if (this.records.IsEmpty())
            {
                GuiUtil.ShowErrorMessage(this, Resources.MenuTemplateFormEmptyItemsError);
                this.gridControl.Focus();
                return false;
            }

            if (this.TemplateName.IsNullOrWhiteSpace())
            {
                GuiUtil.ShowErrorMessage(this, Resources.MenuTemplateFormEmptyNameError);
                this.textEditName.Focus();
                return false;
            }

            foreach (var item in this.records)
            {
                if (item.Product == null)
                {
                    GuiUtil.ShowErrorMessage(this, Resources.MenuTemplateFormEmptyItemsProdutError);
                    this.gridControl.Focus();
                    return false;
                }

                if (this.IsDuplicateRecord(item))
                {
                    GuiUtil.ShowErrorMessage(this, Resources.MenuTemplateFormCheckDuplicateError);
                    this.gridControl.Focus();
                    return false;
                }

                if (IsNotSelectedProductSize(item))
                {
                    GuiUtil.ShowErrorMessage(this, Resources.MenuChangeDocumentContainsProductsWithEmptySizesError);
                    this.gridControl.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A size is required when the product has a non-null ScaleOfProductOrModifierSchema. The
        /// row fails when such a product has no ProductSize chosen. Rows without a product never
        /// count as missing a size.
        /// </summary>
        private static bool IsNotSelectedProductSize(MenuTemplateItem record)
        {
            return record.Product != null &&
                   record.Product.ScaleOfProductOrModifierSchema != null &&
                   record.ProductSize == null;
        }

        /// <summary>
        /// On a failed validation or a failed service call the method returns false and leaves the
        /// change state as it is. On success it refreshes the template list tab, clears the change
        /// flag and closes the tab when asked to.
        /// </summary>
        private bool SaveMenuTemplate(bool closeAfter = false)
        {
            if (!this.ValidateMenuTemplateForm())
            {
                return false;
            }

            this.menuTemplate.Name = this.TemplateName;
            this.menuTemplate.Comment = this.Comment;
            this.menuTemplate.PeriodSchedule = this.Period;

            // PriceTable can be null on a template that has no rows yet, so it is created here
            // before Set fills it from the grid rows.
            if (this.menuTemplate.PriceTable == null)
            {
                this.menuTemplate.PriceTable = new List<MenuTemplateItem>(this.records.Count);
            }

            this.menuTemplate.PriceTable.Set(this.records);

            if (!this.Save(this.menuTemplate))
            {
                return false;
            }

            this.RefreshMenuTemplateGrid();

            this.UpdateChangeState(false);

            if (closeAfter)
            {
                this.Close();
            }

            return true;
        }

        /// <summary>
        /// Sends the template to SaveOrUpdateMenuTemplate through AsyncCallHelper and returns
        /// whether the call succeeded. enableWarning is passed on to the helper.
        /// </summary>
        private bool Save(MenuTemplate menuTemplate, bool enableWarning = true)
        {
            var asyncMethodCall = ServiceClientFactory.MenuService.SaveOrUpdateMenuTemplate(new ByValue<MenuTemplate>(menuTemplate));

            var callHelper = new AsyncCallHelper();

            return callHelper.Call(asyncMethodCall, enableWarning);
        }

        /// <summary>
        /// Closing the editor means deleting the current tab in TabManager.
        /// </summary>
        private void Close()
        {
            TabManager.INSTANCE.DeleteCurrentTab();
        }

        /// <summary>
        /// The product-name editor yields a Product, while the product-code editor yields a
        /// ProductNumCompletionData that wraps one. Both are unwrapped here, and any other value
        /// gives false with a null product.
        /// </summary>
        private bool TryCastToProduct(object value, out Product product)
        {
            if (value is Product)
            {
                product = (Product)value;
                return true;
            }

            if (value is ProductNumCompletionData)
            {
                product = ((ProductNumCompletionData)value).Product;
                return true;
            }

            product = null;
            return false;
        }

        /// <summary>
        /// Leaves the record itself out by applying Except with a one-element sequence, then
        /// reports a duplicate if any remaining row is EqualByProductAndSize with it. The grid's
        /// error colouring, tooltips, validation and AddRecord's skip all rely on this test.
        /// </summary>
        private bool IsDuplicateRecord(MenuTemplateItem record)
        {
            return this.records.Except(record.AsSequence()).Any(record.EqualByProductAndSize);
        }

        /// <summary>
        /// Removes rows of this product that have no size, because a sized product is about to get
        /// one row per size. The exception is a product whose only size entry is null: for it the
        /// sizeless row is the valid one and is kept.
        /// </summary>
        private void RemoveRecordsWithEmptySize(Product product)
        {
            this.records.RemoveAll(
                x =>
                x.Product == product &&
                x.ProductSize == null &&
                (product.ProductSizes.Count() != 1 || product.ProductSizes.First() != null));
        }

        /// <summary>
        /// Adds products only when they have a cooking place. A sized product gets one row per
        /// size, after its sizeless rows are removed. A product without sizes gets one sizeless
        /// row. Modifier prompts run after EndDataUpdate, so the grid already shows the new rows
        /// when the question appears.
        /// </summary>
        private void AddProducts(IList<Product> products)
        {
            if (products == null || products.IsEmpty())
            {
                return;
            }

            this.gridView.BeginDataUpdate();
            try
            {
                foreach (var product in products.Where(product => product.HasCookingPlace))
                {
                    if (product.ProductSizes.Any())
                    {
                        this.RemoveRecordsWithEmptySize(product);
                        foreach (var size in product.ProductSizes)
                        {
                            // Num 0 is provisional. The ListChanged handler renumbers every row
                            // after each add.
                            this.AddRecord(0, product, size, null);
                        }
                    }
                    else
                    {
                        this.AddRecord(0, product, null, null);
                    }
                }
            }
            finally
            {
                this.gridView.EndDataUpdate();
            }

            foreach (var product in products.Where(product => product.HasCookingPlace))
            {
                this.AddModifiersIfNeeded(product);
            }
        }

        /// <summary>
        /// Adds one row for the product and the given size (or no size). It first drops placeholder
        /// rows that have no product, then offers the product's missing modifiers.
        /// </summary>
        private void AddProduct(Product product, ProductSize productSize = null)
        {
            if (product == null)
            {
                return;
            }

            this.gridView.BeginDataUpdate();
            try
            {
                this.DeleteEmptyRow();

                this.AddRecord(0, product, productSize, null);
            }
            finally
            {
                this.gridView.EndDataUpdate();
            }

            this.AddModifiersIfNeeded(product);
        }

        /// <summary>
        /// Rows whose product and size are already present are skipped silently, so repeated adds
        /// are harmless. The empty-row cleanup runs only when a row is really added.
        /// </summary>
        private void AddRecord(int num, Product product, ProductSize productSize, decimal? priceForBaseCategory)
        {
            var record = new MenuTemplateItem(num, product, productSize, priceForBaseCategory)
                         {
                             //обязательно для работы окна
                             PricesForCategories = new Dictionary<ClientPriceCategory, decimal>()
                         };
            if (this.IsDuplicateRecord(record))
            {
                return;
            }

            this.DeleteEmptyRow();

            this.records.Add(record);
        }

        /// <summary>
        /// Removes rows with no product, such as those left by the grid's new-item row, and
        /// refreshes the view.
        /// </summary>
        private void DeleteEmptyRow()
        {
            this.records.RemoveAll(rec => rec.Product == null);
            this.gridView.RefreshData();
        }

        /// <summary>
        /// Sends the base prices of the rows that have one to the pricing service with the strategy
        /// chosen in the dialog, and writes the returned prices into the chosen category. Rows are
        /// keyed by product and size, so two rows with the same key would collapse into one entry.
        /// Callers therefore check uniqueness first.
        /// </summary>
        private void CalculatePriceForPriceCategory(ClientPriceCategory priceCategory)
        {
            var items = this.records.Where(record => record.PriceForBaseCategory.HasValue).ToArray();

            if (items.IsEmpty())
            {
                return;
            }

            using (var paramsDialog = new PricingStrategyParamsDialog(priceCategory))
            {
                if (paramsDialog.ShowDialog(MainFormInstance.MainForm) != DialogResult.OK)
                {
                    return;
                }

                var dictionary = new Dictionary<ProductSizeKey, decimal>();
                var mapTemplateItems = new Dictionary<ProductSizeKey, MenuTemplateItem>();

                foreach (var item in items)
                {
                    // With the "only for selling items" option, rows that have no price in this
                    // category yet are left out of both the request and the update.
                    if (paramsDialog.IsOnlyForSellingItems && !item.PricesForCategories.ContainsKey(priceCategory))
                    {
                        continue;
                    }

                    var pbc = new ProductSizeKey(item.Product, item.ProductSize);
                    if (item.PriceForBaseCategory != null)
                    {
                        dictionary[pbc] = item.PriceForBaseCategory.Value;
                    }

                    mapTemplateItems[pbc] = item;
                }

                var strategy = paramsDialog.Result;
                var asyncCall = ServiceClientFactory.PricingService.CalculatePricesForCategoryForMenuTemplate(dictionary, strategy);

                var helper = new AsyncCallHelper<Dictionary<ProductSizeKey, decimal>>();

                if (!helper.Call(asyncCall))
                {
                    return;
                }

                var prices = helper.Value;

                // The result is applied only if the service returned exactly the keys that were
                // sent. Any mismatch aborts silently, without partial updates.
                if (!dictionary.Keys.ToHashSet().SetEqual(prices.Keys.ToHashSet()))
                {
                    return;
                }

                this.gridView.BeginDataUpdate();
                try
                {
                    foreach (var pair in mapTemplateItems)
                    {
                        pair.Value.SetPriceForCategory(priceCategory, prices[pair.Key]);
                    }
                }
                finally
                {
                    this.gridView.EndDataUpdate();
                    this.gridView.RefreshData();
                }
            }

            this.UpdateChangeState(true);
        }

        /// <summary>
        /// Fetches today's costs first and stops if none come back. It then asks for pricing
        /// options, calculates markup prices for every row with a product in the single department
        /// chosen, and hands the prices to ApplyCategoryPrices. That method writes only into the
        /// selected price cells.
        /// </summary>
        private void CalculatePrices()
        {
            var date = DateTime.Today;

            if (ProductPricesMarkupCalculator.GetCostsFromServer(date) == null)
            {
                return;
            }

            using (var dialog = new PricingOptionsDialog(PricingOptionsDialog.VisualMode.MenuTemplateMode))
            {
                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                var keys = this.records
                    .Where(record => record.Product != null)
                    .Select(record => new ProductSizeComboKey(record.Product, record.ProductSize))
                    .ToArray();

                var isForAllTemplateItems = dialog.IsForAllMenuTemplateItems;

                // The dialog reports the apply-to-all choice as a nullable value, and null is
                // treated as an abort.
                if (isForAllTemplateItems == null)
                {
                    return;
                }

                var model = dialog.Result;
                var department = dialog.Department;
                var calc = new ProductPricesMarkupCalculator(null, keys, date, model);

                if (!calc.TryCalculate(new[] { department }))
                {
                    return;
                }

                var prices = new Dictionary<ProductSizeComboKey, decimal>();

                // Keeps only the price computed for the chosen department. Keys without a price
                // for it are left out, and their rows stay unchanged later.
                foreach (var pair in calc.DepartmentProductsPrices)
                {
                    if (pair.Value.ContainsKey(department))
                    {
                        prices.Add(pair.Key, pair.Value[department]);
                    }
                }

                this.ApplyCategoryPrices(prices, isForAllTemplateItems.Value);
            }
        }

        /// <summary>
        /// Writes the calculated price of each selected row into its selected price cells. With
        /// applyForAll false, only prices that already exist are overwritten. For example, prices
        /// {A:100} with columns A and B selected and a new price of 150 give A=150 and leave B
        /// empty. With applyForAll true, both become 150, and a missing dictionary is created.
        /// </summary>
        private void ApplyCategoryPrices(IReadOnlyDictionary<ProductSizeComboKey, decimal> prices, bool applyForAll)
        {
            this.gridView.BeginDataUpdate();
            try
            {
                var selectedRecord = this.GetSelectedRecordMap();

                foreach (var record in selectedRecord.Keys)
                {
                    var key = new ProductSizeComboKey(record.Product, record.ProductSize);
                    decimal newPrice;
                    if (!prices.TryGetValue(key, out newPrice))
                    {
                        continue;
                    }

                    var columns = selectedRecord[record];
                    if (columns.Contains(this.columnBasePriceList))
                    {
                        if (applyForAll || record.PriceForBaseCategory != null)
                        {
                            record.PriceForBaseCategory = newPrice;
                        }
                    }

                    // Проверка на == null нужна для случая, когда кол-во категорий в шаблоне поменялось между созданием и сохранением
                    if (record.PricesForCategories == null && !applyForAll)
                    {
                        continue;
                    }

                    var usedPriceCategories = this.priceCategoryColumns.Where(pair => columns.Contains(pair.Key)).Select(pair => pair.Value).ToArray();

                    if (usedPriceCategories.IsEmpty())
                    {
                        continue;
                    }

                    if (record.PricesForCategories == null)
                    {
                        record.PricesForCategories = new Dictionary<ClientPriceCategory, decimal>(usedPriceCategories.Length);
                    }

                    // Seeding the used categories with 0 puts their keys in the dictionary, so the
                    // loop below overwrites all of them instead of only the ones that already
                    // existed.
                    if (applyForAll)
                    {
                        usedPriceCategories.ForEach(category => record.PricesForCategories[category] = 0);
                    }

                    foreach (var category in usedPriceCategories)
                    {
                        if (record.PricesForCategories.ContainsKey(category))
                        {
                            record.PricesForCategories[category] = newPrice;
                        }
                    }
                }
            }
            finally
            {
                this.gridView.EndDataUpdate();
                // In the finally block, the form is marked changed even when no price matched.
                this.UpdateChangeState(true);
            }
        }

        /// <summary>
        /// Groups the selected price cells by row and ignores every other column and any handle
        /// without a record. For example, base and A selected in row 1 and A in row 2 give
        /// {row1:{base, A}, row2:{A}}.
        /// </summary>
        private Dictionary<MenuTemplateItem, HashSet<GridColumn>> GetSelectedRecordMap()
        {
            var result = new Dictionary<MenuTemplateItem, HashSet<GridColumn>>();

            foreach (var gridCell in this.gridView.GetSelectedCells())
            {
                var record = this.gridView.GetRow<MenuTemplateItem>(gridCell.RowHandle);

                if (record == null)
                {
                    continue;
                }

                if (gridCell.Column != this.columnBasePriceList && !this.priceCategoryColumns.ContainsKey(gridCell.Column))
                {
                    continue;
                }

                if (!result.ContainsKey(record))
                {
                    result[record] = new HashSet<GridColumn>();
                }

                result[record].Add(gridCell.Column);
            }

            return result;
        }

        /// <summary>
        /// Asks the open template list tab, if there is one and it can refresh, to reload its grid
        /// after a save.
        /// </summary>
        private void RefreshMenuTemplateGrid()
        {
            var tab = TabManager.INSTANCE.GetControlById(MenuTemplateGridTab.Id) as DocumentManager.IRefreshableDocumentManager;
            if (tab != null)
            {
                tab.RefreshGrid(false);
            }
        }

        /// <summary>
        /// Editing is denied when the license service reports the given module. Otherwise it
        /// depends on the current user holding CAN_EDIT_FRANCHISE_MENU where responsible.
        /// </summary>
        private bool CanEdit()
        {
            if (LicenseServiceInstance.Instance.IsModulePresent(21077209))
            {
                return false;
            }

            return ServerSession.CurrentSession.GetCurrentUser().HasPermissionWhereResponsible(Permission.CAN_EDIT_FRANCHISE_MENU);
        }

        /// <summary>
        /// Fills the size combo with the focused product's sizes, minus those already used by rows
        /// that EqualByProduct matches. For sizes S, M and L with S and M used, the list becomes
        /// [AllSizes, L]. When all are used it becomes [AllSizesUsed]. A product with a single
        /// unused size gets just that size. Products whose sizes are all null leave the combo
        /// empty.
        /// </summary>
        private void UpdateProductSizeCombo()
        {
            this.comboBoxProductSize.Items.Clear();

            var record = this.gridView.GetFocusedRow<MenuTemplateItem>();

            if (record == null || record.Product == null || record.Product.ProductSizes.All(size => size == null))
            {
                return;
            }

            var sizesToAdd = record.Product.ProductSizes.ToList();

            foreach (var pair in this.records.Where(rec => rec.EqualByProduct(record)))
            {
                sizesToAdd.Remove(pair.ProductSize);
            }

            if (sizesToAdd.Any())
            {
                // Подставляем "Все размеры", только если их несколько.
                if (record.Product.ProductSizes.Count() > 1)
                {
                    sizesToAdd.Insert(0, AllSizes);
                }
            }
            else
            {
                sizesToAdd.Insert(0, AllSizesUsed);
            }

            this.comboBoxProductSize.Items.AddRange(sizesToAdd);
        }

        /// <summary>
        /// Numbers the rows 1..Count in list order. It runs on every list change, so numbers always
        /// follow the current order.
        /// </summary>
        private void UpdateRowsNumber()
        {
            for (var i = 0; i < this.records.Count; i++)
            {
                this.records[i].Num = i + 1;
            }
        }

        /// <summary>
        /// Returns true when every row has a distinct product/size key, because the distinct count
        /// then reaches the row count. For 3 rows with only 2 distinct keys it shows an info
        /// message and returns false.
        /// </summary>
        private bool CheckNotUniqueRecords()
        {
            if (this.records.ToHashSet(record => new ProductSizeKey(record.Product, record.ProductSize)).Count >= this.records.Count)
            {
                return true;
            }

            GuiUtil.ShowInfoMessage(this, Resources.MenuTemplateFormCheckNotUniqueRecords);
            return false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles updates to any product, not just the focused one, by refreshing the size list
        /// and checking the focused row's size. Other event types are ignored.
        /// </summary>
        private void ProductUpdated(Product entity, EntityEventType e)
        {
            if (e != EntityEventType.Updated)
            {
                return;
            }

            this.UpdateProductSizeCombo();
            this.UpdateFocusedRecordProductSize();
        }

        /// <summary>
        /// Clears the focused row's size when it is no longer one of its product's sizes, for
        /// example after the product was edited, and then redraws that row.
        /// </summary>
        private void UpdateFocusedRecordProductSize()
        {
            var index = this.gridView.FocusedRowHandle;
            var record = this.gridView.GetRow<MenuTemplateItem>(index);
            if (record == null)
            {
                return;
            }

            if ((record.Product == null ? new ProductSize[0] : record.Product.ProductSizes).Contains(record.ProductSize))
            {
                return;
            }

            record.ProductSize = null;
            this.gridView.RefreshRow(index);
        }

        /// <summary>
        /// Acts on the selected base and category price cells only. Exclude sets a cell to null.
        /// Include puts 0 into empty cells and keeps existing prices. The form is marked changed
        /// either way.
        /// </summary>
        private void ExOrIncludeInPriceByCell(bool exclude)
        {
            foreach (var gridCell in this.gridView.GetSelectedCells())
            {
                if (gridCell.Column == null)
                {
                    continue;
                }

                if (gridCell.Column != this.columnBasePriceList && !this.priceCategoryColumns.ContainsKey(gridCell.Column))
                {
                    continue;
                }

                if (exclude)
                {
                    this.gridView.SetRowCellValue(gridCell.RowHandle, gridCell.Column, null);
                }
                else if (this.gridView.GetRowCellValue(gridCell.RowHandle, gridCell.Column) == null)
                {
                    this.gridView.SetRowCellValue(gridCell.RowHandle, gridCell.Column, 0m);
                }
            }

            this.UpdateChangeState(true);
        }

        private void DeleteRecords()
        {
            if (GuiUtil.ShowYesNoMessageBox(this, Resources.MenuTemplateFormDeleteRecords) == DialogResult.Yes)
            {
                this.gridView.DeleteSelectedRows();
            }
        }

        /// <summary>
        /// Lets CheckForCloseImpl handle the unsaved-changes prompt, treating the form as dirty
        /// only when it is changed and editable, and using SaveMenuTemplate as the save action. If
        /// closing may go on, the template list tab is brought to the front.
        /// </summary>
        public bool CheckForClose()
        {
            var checker = new CheckForCloseImpl(
                this,
                () => this.isChanged && this.CanEdit(),
                () => this.SaveMenuTemplate());
            if (!checker.CheckForClose())
            {
                return false;
            }

            var tab = TabManager.INSTANCE.GetControlById(MenuTemplateGridTab.Id);
            if (tab != null)
            {
                TabManager.INSTANCE.AddOrSelectPage(tab, string.Empty, MenuTemplateGridTab.Id);
            }

            return true;
        }

        /// <summary>
        /// Serves only the generated category columns. On get, a category missing from the row's
        /// dictionary leaves the cell blank. On set, the value is passed on as decimal?, so a null
        /// reaches SetPriceForCategory when a price is cleared.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var row = e.Row as MenuTemplateItem;

            if (row == null)
            {
                return;
            }

            ClientPriceCategory priceCategory;

            if (!this.priceCategoryColumns.TryGetValue(e.Column, out priceCategory))
            {
                return;
            }

            if (e.IsGetData)
            {
                decimal price;
                if (row.PricesForCategories.TryGetValue(priceCategory, out price))
                {
                    e.Value = price;
                }
            }
            else if (e.IsSetData && this.priceCategoryColumns.ContainsKey(e.Column))
            {
                decimal? price = e.Value as decimal?;

                row.SetPriceForCategory(priceCategory, price);
            }
        }

        /// <summary>
        /// Rows without a product get the read-only stub for price, group and size cells, so these
        /// cannot be filled in before a product is chosen. Other columns keep their own editors.
        /// </summary>
        private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            RepositoryItem itemToSet = null;

            if (e.Column == this.columnBasePriceList || this.priceCategoryColumns.ContainsKey(e.Column))
            {
                itemToSet = this.textEditPrice;
            }
            else if (e.Column == this.columnProductGroup)
            {
                itemToSet = this.textEditGroup;
            }
            else if (e.Column == this.columnProductSize)
            {
                itemToSet = this.comboBoxProductSize;
            }

            if (itemToSet == null)
            {
                return;
            }

            var record = this.gridView.GetRow<MenuTemplateItem>(e.RowHandle);

            bool productSet = record != null && record.Product != null;

            e.RepositoryItem = productSet ? itemToSet : this.textEditNewRowStub;
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.UpdateProductSizeCombo();
        }

        /// <summary>
        /// Fires before the product editor accepts a value. A product without a cooking place first
        /// needs the SelectCookingPlace dialog, and cancelling it cancels the edit. After the
        /// dialog closes, the product is added through AddProduct.
        /// </summary>
        private void OnProductEditValueChanging(object sender, ChangingEventArgs e)
        {
            Product product;
            if (!this.TryCastToProduct(e.NewValue, out product) || product.HasCookingPlace)
            {
                return;
            }

            using (var selectCookingPlace = new SelectCookingPlace(product))
            {
                if (selectCookingPlace.ShowDialog() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }

            this.AddProduct(product);
        }

        /// <summary>
        /// PostEditor commits the picked product to the row before the focused row is read. After
        /// that come the modifier offer, the size list and size check, and the change flag. A
        /// new-item row is committed so it joins the records.
        /// </summary>
        private void OnProductEditValueChanged(object sender, EventArgs e)
        {
            this.gridView.PostEditor();

            this.AddModifiersIfNeeded(this.gridView.GetFocusedRow<MenuTemplateItem>().Product);

            this.UpdateProductSizeCombo();
            this.UpdateFocusedRecordProductSize();

            this.OnColumnEditorEditValueChanged(sender, e);

            if (this.gridView.IsNewItemRow(this.gridView.FocusedRowHandle))
            {
                this.gridView.UpdateCurrentRow();
            }
        }

        /// <summary>
        /// Предлагает добавить в шаблон недостающие модификаторы товара
        /// </summary>
        /// <param name="product">Добавляемый товар</param>
        private void AddModifiersIfNeeded(Product product)
        {
            // Collects each modifier/size pair that has no row yet and lists them in one yes/no
            // prompt. A modifier with several missing sizes appears once per size in
            // addedProducts, and AddProducts skips the resulting duplicates. A modifier with no
            // sizes yields no pair and is not offered. Added modifiers go through AddProducts,
            // which can prompt again for their own modifiers.
            if (product.ActualModifiers.IsEmpty())
            {
                return;
            }

            var addedProducts = new List<Product>();
            var addedKeys = new List<ProductSizeKey>();

            foreach (var modifier in product.GetModifiersProducts())
            {
                foreach (var size in modifier.ProductSizes.Where(size => !this.records.Any(x => Equals(x.Product, modifier) && Equals(x.ProductSize, size))))
                {
                    addedProducts.Add(modifier);
                    var key = new ProductSizeKey(modifier, size);
                    addedKeys.Add(key);
                }
            }

            if (addedProducts.IsEmpty())
            {
                return;
            }

            // The message gets the product name and a list of the missing pairs, each on a new
            // tab-indented line.
            var message = string.Format(Resources.MenuTemplateFormAddModifiersIfNeeded, product.Name, Environment.NewLine + "\t" + addedKeys.Select(m => m.ToString()).Join(Environment.NewLine + "\t"));

            if (GuiUtil.ShowYesNoMessageBox(this, message) == DialogResult.Yes)
            {
                this.AddProducts(addedProducts);
            }
        }

        private void OnColumnEditorEditValueChanged(object sender, EventArgs e)
        {
            this.UpdateChangeState(true);
        }

        private void OnControlEditValueChanged(object sender, EventArgs e)
        {
            this.UpdateChangeState(true);
        }

        #region Handlers of actions buttons

        /// <summary>
        /// Read-only users get no context menu. The clicked column is stored because the menu
        /// actions run later, after the hit information is gone.
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (!this.CanEdit())
            {
                return;
            }

            this.popupMenuColumn = e.HitInfo.Column;

            this.PreparePopupMenuGrid(e.HitInfo.Column, this.gridView.IsDataRow(e.HitInfo.RowHandle));
            this.popupMenuGrid.ShowPopup(Control.MousePosition);
        }

        private void barButtonFillByProductCategory_ItemClick(object sender, ItemClickEventArgs e)
        {
            var products = AddProductsDialog.ShowByCategoriesDialog(this);

            this.AddProducts(products);
        }

        private void barButtonFillByProductGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            var products = AddProductsDialog.ShowByGroupsDialog(this);

            this.AddProducts(products);
        }

        private void barButtonInclude_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExOrIncludeInPriceByCell(false);
        }

        private void barButtonExclude_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExOrIncludeInPriceByCell(true);
        }

        /// <summary>
        /// For each selected row, copies the base price into every category. A row without a base
        /// price has all of its category prices cleared instead.
        /// </summary>
        private void barButtonApplyForAllPriceCategory_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (var record in this.gridView.GetSelectedRecords<MenuTemplateItem>())
            {
                if (!record.PriceForBaseCategory.HasValue)
                {
                    record.PricesForCategories.Clear();
                    continue;
                }

                foreach (var priceCategory in this.priceCategoryColumns.Values)
                {
                    record.SetPriceForCategory(priceCategory, record.PriceForBaseCategory);
                }
            }

            this.gridView.RefreshData();
            this.UpdateChangeState(true);
        }

        /// <summary>
        /// Copies each row's base price into its selected price cells. A missing base price writes
        /// null, which clears those category prices.
        /// </summary>
        private void barButtonLikeInBasePriceList_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (var gridCell in this.gridView.GetSelectedCells())
            {
                if (gridCell.Column == null)
                {
                    continue;
                }

                if (gridCell.Column != this.columnBasePriceList && !this.priceCategoryColumns.ContainsKey(gridCell.Column))
                {
                    continue;
                }

                var record = this.gridView.GetRow<MenuTemplateItem>(gridCell.RowHandle);
                if (record == null)
                {
                    continue;
                }

                this.gridView.SetRowCellValue(gridCell.RowHandle, gridCell.Column, record.PriceForBaseCategory);
            }

            this.gridView.RefreshData();
            this.UpdateChangeState(true);
        }

        /// <summary>
        /// Selects the whole clicked column, from row handle 0 to the last row in the current view
        /// info, so the calculation affects the visible rows. It then resolves the category and
        /// checks that product/size keys are unique before pricing.
        /// </summary>
        private void barButtonCalcForPriceCategory_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.popupMenuColumn == null)
            {
                return;
            }

            this.gridView.ClearSelection();
            var viewInfo = this.gridView.GetViewInfo() as GridViewInfo;
            if (viewInfo != null && viewInfo.RowsInfo != null && viewInfo.RowsInfo.Count > 0)
            {
                this.gridView.SelectCells(0, this.popupMenuColumn, viewInfo.RowsInfo[viewInfo.RowsInfo.Count - 1].RowHandle, this.popupMenuColumn);
            }            

            if (!this.priceCategoryColumns.TryGetValue(this.popupMenuColumn, out var priceCategory))
            {
                return;
            }

            // для загрузки цен для категорий рецепты+их модификаторов должны быть уникальными (попарно)
            if (!CheckNotUniqueRecords())
            {
                return;
            }

            this.CalculatePriceForPriceCategory(priceCategory);
        }

        private void barButtonCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.gridControl.Clipboard.CopyToClipboard();
        }

        private void barButtonCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.gridControl.Clipboard.CutToClipBoard();
        }

        private void barButtonPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.gridControl.Clipboard.PasteFromClipBoard();
        }

        private void barButtonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DeleteRecords();
        }

        private void barButtonCalculate_ItemClick(object sender, ItemClickEventArgs e)
        {
            //для загрузки цен для категорий рецепты+их модификаторов
            //должны быть уникальными (попарно)

            if (!this.CheckNotUniqueRecords())
            {
                return;
            }

            this.CalculatePrices();
        }
        #endregion

        /// <summary>
        /// Copy, cut and Delete act only when rows are selected. Paste through Ctrl+V or
        /// Shift+Insert works without a selection.
        /// </summary>
        private void gridControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.gridView.SelectedRowsCount > 0)
            {
                if (e.Modifiers == Keys.Control && (e.KeyCode == Keys.Insert || e.KeyCode == Keys.C))
                {
                    this.gridControl.Clipboard.CopyToClipboard();
                    e.Handled = true;
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.X)
                {
                    this.gridControl.Clipboard.CutToClipBoard();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    this.DeleteRecords();
                    e.Handled = true;
                }
            }

            if ((e.Modifiers == Keys.Control && e.KeyCode == Keys.V) || (e.Modifiers == Keys.Shift && e.KeyCode == Keys.Insert))
            {
                this.gridControl.Clipboard.PasteFromClipBoard();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the category columns first, so new or removed categories show up even if the
        /// reload is declined. Unsaved edits are discarded only after confirmation.
        /// </summary>
        private void buttonsPanelControl_ClickRefresh(object sender, EventArgs e)
        {
            this.UpdateColumns();

            if (!this.isChanged || GuiUtil.ShowYesCancelMessageBox(this, Resources.MenuTemplateFormRefreshWarning) == DialogResult.Yes)
            {
                this.RefreshData();
            }
        }

        private void buttonsPanelControl_ClickSave(object sender, EventArgs e)
        {
            this.SaveMenuTemplate();
        }

        private void buttonsPanelControl_ClickSaveAndClose(object sender, EventArgs e)
        {
            this.SaveMenuTemplate(true);
        }

        private void buttonsPanelControl_ClickExitWithoutSave(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A size cell with a missing required size is coloured as an error and the method returns.
        /// Otherwise duplicate product/size rows are coloured in the code, product and size cells.
        /// A selected row uses the selected error colour.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var record = this.gridView.GetRow<MenuTemplateItem>(e.RowHandle);

            if (record == null)
            {
                return;
            }

            if (e.Column == this.columnProductSize && IsNotSelectedProductSize(record))
            {
                e.Appearance.BackColor = this.gridView.IsRowSelected(e.RowHandle)
                        ? MenuUiService.ColorSelectedErrorBackColor
                        : MenuUiService.ColorErrorBackColor;
                return;
            }

            if (e.Column.In(this.columnProductNum, this.columnProduct, this.columnProductSize) && this.IsDuplicateRecord(record))
            {
                e.Appearance.BackColor = this.gridView.IsRowSelected(e.RowHandle)
                    ? MenuUiService.ColorSelectedErrorBackColor
                    : MenuUiService.ColorErrorBackColor;
            }
        }

        /// <summary>
        /// Shows a warning tooltip for the same two conditions that RowCellStyle colours, checked
        /// in the same order. Cells with neither condition get no tooltip.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != this.gridControl)
            {
                return;
            }

            var gridHitInfo = this.gridView.CalcHitInfo(e.ControlMousePosition);
            if (!gridHitInfo.InRowCell)
            {
                return;
            }

            var record = this.gridView.GetRow<MenuTemplateItem>(gridHitInfo.RowHandle);
            if (record == null)
            {
                return;
            }

            var column = gridHitInfo.Column;

            var info = new CellToolTipInfo(gridHitInfo.RowHandle, column, "cell");

            var text = string.Empty;
            if (column == this.columnProductSize && IsNotSelectedProductSize(record))
            {
                text = Resources.MenuTemplateFormEmptySizeToolTip;
            }
            else if (column.In(this.columnProductNum, this.columnProduct, this.columnProductSize) && this.IsDuplicateRecord(record))
            {

                text = Resources.MenuTemplateFormDuplicateRecordToolTip;
            }

            if (!text.IsNullOrWhiteSpace())
            {
                e.Info = new ToolTipControlInfo(info, text, null, ToolTipIconType.Warning);
            }
        }

        /// <summary>
        /// New grid rows need an empty category dictionary so unbound cells can be read and
        /// written. Num is provisional, since OnRecordsChanged renumbers the rows.
        /// </summary>
        private void gridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var newRecord = this.gridView.GetRow<MenuTemplateItem>(e.RowHandle);

            if (newRecord == null)
            {
                return;
            }

            newRecord.PricesForCategories = new Dictionary<ClientPriceCategory, decimal>();

            newRecord.Num = this.records.Count;
        }

        /// <summary>
        /// A new-item row committed without a product is removed, so no empty row remains among the
        /// records.
        /// </summary>
        private void gridView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            if (e.RowHandle != GridControl.NewItemRowHandle)
            {
                return;
            }

            var row = e.Row as MenuTemplateItem;

            if (row == null)
            {
                return;
            }

            if (row.Product == null)
            {
                this.records.Remove(row);
            }
        }

        private void OnRecordsChanged(object sender, ListChangedEventArgs listChangedEventArgs)
        {
            this.UpdateRowsNumber();
            this.UpdateChangeState(true);
        }

        #region Handlers RepositoryItemEdit

        /// <summary>
        /// Cancels entry of negative prices. The text is parsed with the invariant culture, so "-5"
        /// is rejected and "12.5" accepted. Text that does not parse is not cancelled here.
        /// </summary>
        private void textEditPrice_EditValueChanging(object sender, ChangingEventArgs e)
        {
            decimal value;
            if (decimal.TryParse(Convert.ToString(e.NewValue), NumberStyles.Any, CultureInfo.InvariantCulture, out value) && value < 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Selecting AllSizesUsed is always cancelled. Selecting AllSizes is cancelled too, but the
        /// row keeps its old size if that size is valid, or takes the product's first size.
        /// Sizeless rows are then removed and one row is added for every size, and AddRecord skips
        /// the sizes already present. Each AddProduct call also runs the modifier check.
        /// </summary>
        private void comboBoxProductSize_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var newValue = e.NewValue as ProductSize;

            if (newValue == AllSizesUsed)
            {
                e.Cancel = true;
                return;
            }

            if (newValue != AllSizes)
            {
                return;
            }

            e.Cancel = true;

            //установить первый размер или изначальное значение
            var currentValue = this.gridView.GetFocusedRow<MenuTemplateItem>();

            var product = currentValue.Product;
            if (product == null)
            {
                return;
            }
            var productSizes = product.ProductSizes.ToList();

            if (productSizes.Contains(e.OldValue))
            {
                currentValue.ProductSize = e.OldValue as ProductSize;
            }
            else
            {
                currentValue.ProductSize = productSizes.FirstOrDefault();
            }

            this.RemoveRecordsWithEmptySize(product);

            foreach (var size in productSizes)
            {
                this.AddProduct(product, size);
            }
        }

        /// <summary>
        /// Only for the size column: ProductSize filter entries are moved after all other entries
        /// and sorted by their text, while the other entries keep their order. Any exception is
        /// caught and ignored.
        /// </summary>
        private void gridView_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            var beginItems = e.ComboBox.Items.OfType<FilterItem>().ToList();

            try
            {
                if (e.Column != this.columnProductSize)
                {
                    return;
                }

                var fItems = new List<FilterItem>();

                foreach (var item in e.ComboBox.Items.OfType<FilterItem>().Where(item => item.Value is ProductSize))
                {
                    fItems.Add(item);
                    beginItems.Remove(item);
                }
                fItems = fItems.OrderBy(item => item.Text).ToList();

                beginItems.AddRange(fItems);

                e.ComboBox.Items.Clear();
                e.ComboBox.Items.AddRange(beginItems);
            }
            catch (Exception)
            {
            }
        }

        private void gridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            // Number, product and size columns select whole rows, while the other columns select
            // single cells, so the price actions can target individual price cells.
            this.gridView.OptionsSelection.MultiSelectMode = e.FocusedColumn.In(this.columnNumber, this.columnProduct, this.columnProductSize) ? GridMultiSelectMode.RowSelect : GridMultiSelectMode.CellSelect;
        }
        #endregion Handlers RepositoryItemEdit
        #endregion Event Handlers

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer-created components when disposing is requested, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header, the action and grid popup menus, the grid with its fixed columns and
        /// editors, and the button panel. It also wires every event handler used above. The dynamic
        /// price-category columns are added later by UpdateColumns.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MenuTemplateForm));
            DefaultMenuItemsFactory defaultMenuItemsFactory1 = new DefaultMenuItemsFactory();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            this.tableLayoutPanelHeader = new TableLayoutPanel();
            this.labelName = new LabelControl();
            this.labelComment = new LabelControl();
            this.labelSchedule = new LabelControl();
            this.textEditName = new TextEdit();
            this.memoComment = new Brarovo.UI.Common.Controls.DropDownMemo.DropDownMemo();
            this.buttonActions = new DropDownButton();
            this.popupMenuActions = new PopupMenu();
            this.barButtonFillByProductCategory = new BarButtonItem();
            this.barButtonFillByProductGroup = new BarButtonItem();
            this.barManager = new BarManager();
            this.barButtonExcludeAll = new BarButtonItem();
            this.barButtonApplyForAllPriceCategory = new BarButtonItem();
            this.barButtonLikeInBasePriceList = new BarButtonItem();
            this.barButtonCopy = new BarButtonItem();
            this.barButtonCut = new BarButtonItem();
            this.barButtonPaste = new BarButtonItem();
            this.barButtonDelete = new BarButtonItem();
            this.barButtonCalcForPriceCategory = new BarButtonItem();
            this.barButtonCalculate = new BarButtonItem();
            this.barButtonInclude = new BarButtonItem();
            this.periodScheduleComboEdit = new PeriodScheduleInfoComboEdit();
            this.gridControl = new BrarovoGrid();
            this.gridView = new BrarovoGridView();
            this.columnNumber = new BrarovoGridColumn();
            this.columnProductNum = new BrarovoGridColumn();
            this.completionProductNum = new RepositoryItemBrarovoCompletion();
            this.columnProduct = new BrarovoGridColumn();
            this.completionProduct = new RepositoryItemBrarovoCompletion();
            this.columnProductSize = new BrarovoGridColumn();
            this.comboBoxProductSize = new RepositoryItemComboBox();
            this.columnProductGroup = new BrarovoGridColumn();
            this.textEditGroup = new RepositoryItemTextEdit();
            this.columnCategoryPrice = new BrarovoGridColumn();
            this.columnBasePriceList = new BrarovoGridColumn();
            this.textEditPrice = new RepositoryItemTextEdit();
            this.textEditNewRowStub = new RepositoryItemTextEdit();
            this.toolTipController = new ToolTipController();
            this.popupMenuGrid = new PopupMenu();
            this.buttonsPanelControl = new ButtonsPanelControl();
            this.tableLayoutPanelHeader.SuspendLayout();
            ((ISupportInitialize)this.textEditName.Properties).BeginInit();
            ((ISupportInitialize)this.memoComment.Properties).BeginInit();
            ((ISupportInitialize)this.popupMenuActions).BeginInit();
            ((ISupportInitialize)this.barManager).BeginInit();
            ((ISupportInitialize)this.gridControl).BeginInit();
            ((ISupportInitialize)this.gridView).BeginInit();
            ((ISupportInitialize)this.completionProductNum).BeginInit();
            ((ISupportInitialize)this.completionProduct).BeginInit();
            ((ISupportInitialize)this.comboBoxProductSize).BeginInit();
            ((ISupportInitialize)this.textEditGroup).BeginInit();
            ((ISupportInitialize)this.textEditPrice).BeginInit();
            ((ISupportInitialize)this.textEditNewRowStub).BeginInit();
            ((ISupportInitialize)this.popupMenuGrid).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelHeader
            // 
            resources.ApplyResources(this.tableLayoutPanelHeader, "tableLayoutPanelHeader");
            this.tableLayoutPanelHeader.Controls.Add(this.labelName, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.labelComment, 0, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.labelSchedule, 2, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.textEditName, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.memoComment, 1, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.buttonActions, 5, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.periodScheduleComboEdit, 3, 0);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // labelSchedule
            // 
            resources.ApplyResources(this.labelSchedule, "labelSchedule");
            this.labelSchedule.Name = "labelSchedule";
            // 
            // textEditName
            // 
            resources.ApplyResources(this.textEditName, "textEditName");
            this.textEditName.Name = "textEditName";
            this.textEditName.EditValueChanged += this.OnControlEditValueChanged;
            // 
            // memoComment
            // 
            resources.ApplyResources(this.memoComment, "memoComment");
            this.memoComment.EditText = null;
            this.memoComment.Name = "memoComment";
            this.memoComment.Properties.AppearanceReadOnly.BackColor = (Color)resources.GetObject("memoComment.Properties.AppearanceReadOnly.BackColor");
            this.memoComment.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoComment.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("memoComment.Properties.Buttons")) });
            this.memoComment.Properties.ScrollBars = ScrollBars.Vertical;
            this.memoComment.Properties.ShowIcon = false;
            this.memoComment.EditValueChanged += this.OnControlEditValueChanged;
            // 
            // buttonActions
            // 
            this.buttonActions.DropDownArrowStyle = DropDownArrowStyle.Hide;
            this.buttonActions.DropDownControl = this.popupMenuActions;
            resources.ApplyResources(this.buttonActions, "buttonActions");
            this.buttonActions.MenuManager = this.barManager;
            this.buttonActions.Name = "buttonActions";
            // 
            // popupMenuActions
            // 
            this.popupMenuActions.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(this.barButtonFillByProductCategory, true),
                new LinkPersistInfo(this.barButtonFillByProductGroup)
            });
            this.popupMenuActions.Manager = this.barManager;
            this.popupMenuActions.Name = "popupMenuActions";
            // 
            // barButtonFillByProductCategory
            // 
            resources.ApplyResources(this.barButtonFillByProductCategory, "barButtonFillByProductCategory");
            this.barButtonFillByProductCategory.Id = 3;
            this.barButtonFillByProductCategory.Name = "barButtonFillByProductCategory";
            this.barButtonFillByProductCategory.ItemClick += this.barButtonFillByProductCategory_ItemClick;
            // 
            // barButtonFillByProductGroup
            // 
            resources.ApplyResources(this.barButtonFillByProductGroup, "barButtonFillByProductGroup");
            this.barButtonFillByProductGroup.Id = 4;
            this.barButtonFillByProductGroup.Name = "barButtonFillByProductGroup";
            this.barButtonFillByProductGroup.ItemClick += this.barButtonFillByProductGroup_ItemClick;
            // 
            // barManager
            // 
            this.barManager.DockingEnabled = false;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[]
            {
                this.barButtonFillByProductCategory,
                this.barButtonFillByProductGroup,
                this.barButtonExcludeAll,
                this.barButtonApplyForAllPriceCategory,
                this.barButtonLikeInBasePriceList,
                this.barButtonCopy,
                this.barButtonCut,
                this.barButtonPaste,
                this.barButtonDelete,
                this.barButtonCalcForPriceCategory,
                this.barButtonCalculate,
                this.barButtonInclude
            });
            this.barManager.MaxItemId = 18;
            // 
            // barButtonExcludeAll
            // 
            resources.ApplyResources(this.barButtonExcludeAll, "barButtonExcludeAll");
            this.barButtonExcludeAll.Id = 5;
            this.barButtonExcludeAll.Name = "barButtonExcludeAll";
            this.barButtonExcludeAll.ItemClick += this.barButtonExclude_ItemClick;
            // 
            // barButtonApplyForAllPriceCategory
            // 
            resources.ApplyResources(this.barButtonApplyForAllPriceCategory, "barButtonApplyForAllPriceCategory");
            this.barButtonApplyForAllPriceCategory.Id = 6;
            this.barButtonApplyForAllPriceCategory.Name = "barButtonApplyForAllPriceCategory";
            this.barButtonApplyForAllPriceCategory.ItemClick += this.barButtonApplyForAllPriceCategory_ItemClick;
            // 
            // barButtonLikeInBasePriceList
            // 
            resources.ApplyResources(this.barButtonLikeInBasePriceList, "barButtonLikeInBasePriceList");
            this.barButtonLikeInBasePriceList.Id = 7;
            this.barButtonLikeInBasePriceList.Name = "barButtonLikeInBasePriceList";
            this.barButtonLikeInBasePriceList.ItemClick += this.barButtonLikeInBasePriceList_ItemClick;
            // 
            // barButtonCopy
            // 
            resources.ApplyResources(this.barButtonCopy, "barButtonCopy");
            this.barButtonCopy.Id = 8;
            this.barButtonCopy.Name = "barButtonCopy";
            this.barButtonCopy.ItemClick += this.barButtonCopy_ItemClick;
            // 
            // barButtonCut
            // 
            resources.ApplyResources(this.barButtonCut, "barButtonCut");
            this.barButtonCut.Id = 9;
            this.barButtonCut.Name = "barButtonCut";
            this.barButtonCut.ItemClick += this.barButtonCut_ItemClick;
            // 
            // barButtonPaste
            // 
            resources.ApplyResources(this.barButtonPaste, "barButtonPaste");
            this.barButtonPaste.Id = 10;
            this.barButtonPaste.Name = "barButtonPaste";
            this.barButtonPaste.ItemClick += this.barButtonPaste_ItemClick;
            // 
            // barButtonDelete
            // 
            resources.ApplyResources(this.barButtonDelete, "barButtonDelete");
            this.barButtonDelete.Id = 11;
            this.barButtonDelete.Name = "barButtonDelete";
            this.barButtonDelete.ItemClick += this.barButtonDelete_ItemClick;
            // 
            // barButtonCalcForPriceCategory
            // 
            resources.ApplyResources(this.barButtonCalcForPriceCategory, "barButtonCalcForPriceCategory");
            this.barButtonCalcForPriceCategory.Id = 13;
            this.barButtonCalcForPriceCategory.Name = "barButtonCalcForPriceCategory";
            this.barButtonCalcForPriceCategory.ItemClick += this.barButtonCalcForPriceCategory_ItemClick;
            // 
            // barButtonCalculate
            // 
            resources.ApplyResources(this.barButtonCalculate, "barButtonCalculate");
            this.barButtonCalculate.Id = 16;
            this.barButtonCalculate.Name = "barButtonCalculate";
            this.barButtonCalculate.ItemClick += this.barButtonCalculate_ItemClick;
            // 
            // barButtonInclude
            // 
            resources.ApplyResources(this.barButtonInclude, "barButtonInclude");
            this.barButtonInclude.Id = 17;
            this.barButtonInclude.Name = "barButtonInclude";
            this.barButtonInclude.ItemClick += this.barButtonInclude_ItemClick;
            // 
            // periodScheduleComboEdit
            // 
            this.periodScheduleComboEdit.AllowNullInput = DefaultBoolean.Default;
            resources.ApplyResources(this.periodScheduleComboEdit, "periodScheduleComboEdit");
            this.periodScheduleComboEdit.Name = "periodScheduleComboEdit";
            this.periodScheduleComboEdit.ReadOnly = false;
            this.periodScheduleComboEdit.EditValueChanged += this.OnControlEditValueChanged;
            // 
            // gridControl
            // 
            this.gridControl.ColumnsRemovingAvailable = true;
            this.gridControl.Cursor = Cursors.Default;
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.MainView = this.gridView;
            this.gridControl.MenuItemsFactory = defaultMenuItemsFactory1;
            this.gridControl.MenuManager = this.barManager;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new RepositoryItem[]
            {
                this.textEditPrice,
                this.completionProductNum,
                this.completionProduct,
                this.textEditNewRowStub,
                this.comboBoxProductSize,
                this.textEditGroup
            });
            this.gridControl.RestoreLayout = true;
            this.gridControl.ShowAddMenuItem = false;
            this.gridControl.ShowClipboardMenu = false;
            this.gridControl.ShowContextMenu = false;
            this.gridControl.ShowDeleteMenuItem = false;
            this.gridControl.ShowEditMenuItem = false;
            this.gridControl.ToolTipController = this.toolTipController;
            this.gridControl.UseMultyColumnSortHelper = false;
            this.gridControl.ViewCollection.AddRange(new BaseView[] { this.gridView });
            this.gridControl.KeyDown += this.gridControl_KeyDown;
            // 
            // gridView
            // 
            this.gridView.AllowCopy = false;
            this.gridView.AllowCut = false;
            this.gridView.AllowPaste = false;
            this.gridView.Appearance.FocusedCell.BackColor = (Color)resources.GetObject("gridView.Appearance.FocusedCell.BackColor");
            this.gridView.Appearance.FocusedCell.ForeColor = (Color)resources.GetObject("gridView.Appearance.FocusedCell.ForeColor");
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView.Appearance.FocusedRow.BackColor = (Color)resources.GetObject("gridView.Appearance.FocusedRow.BackColor");
            this.gridView.Appearance.FocusedRow.ForeColor = (Color)resources.GetObject("gridView.Appearance.FocusedRow.ForeColor");
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.HideSelectionRow.BackColor = (Color)resources.GetObject("gridView.Appearance.HideSelectionRow.BackColor");
            this.gridView.Appearance.HideSelectionRow.ForeColor = (Color)resources.GetObject("gridView.Appearance.HideSelectionRow.ForeColor");
            this.gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView.Appearance.HorzLine.BackColor = (Color)resources.GetObject("gridView.Appearance.HorzLine.BackColor");
            this.gridView.Appearance.HorzLine.ForeColor = (Color)resources.GetObject("gridView.Appearance.HorzLine.ForeColor");
            this.gridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridView.Appearance.OddRow.BackColor = (Color)resources.GetObject("gridView.Appearance.OddRow.BackColor");
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = (Color)resources.GetObject("gridView.Appearance.SelectedRow.BackColor");
            this.gridView.Appearance.SelectedRow.ForeColor = (Color)resources.GetObject("gridView.Appearance.SelectedRow.ForeColor");
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.Columns.AddRange(new GridColumn[]
            {
                this.columnNumber,
                this.columnProductNum,
                this.columnProduct,
                this.columnProductSize,
                this.columnProductGroup,
                this.columnCategoryPrice,
                this.columnBasePriceList
            });
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            this.gridView.OptionsFind.AlwaysVisible = true;
            this.gridView.OptionsFind.FindDelay = 500;
            this.gridView.OptionsFind.ShowCloseButton = false;
            this.gridView.OptionsFind.ShowFindButton = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.RowCellStyle += this.gridView_RowCellStyle;
            this.gridView.CustomRowCellEdit += this.gridView_CustomRowCellEdit;
            this.gridView.PopupMenuShowing += this.gridView_PopupMenuShowing;
            this.gridView.InitNewRow += this.gridView_InitNewRow;
            this.gridView.FocusedRowChanged += this.gridView_FocusedRowChanged;
            this.gridView.FocusedColumnChanged += this.gridView_FocusedColumnChanged;
            this.gridView.RowUpdated += this.gridView_RowUpdated;
            this.gridView.ShowFilterPopupListBox += this.gridView_ShowFilterPopupListBox;
            this.gridView.CustomUnboundColumnData += this.gridView_CustomUnboundColumnData;
            // 
            // columnNumber
            // 
            this.columnNumber.AllowCopy = false;
            this.columnNumber.AllowPaste = false;
            this.columnNumber.BoundedDataId = "";
            resources.ApplyResources(this.columnNumber, "columnNumber");
            this.columnNumber.FieldName = "Num";
            this.columnNumber.Name = "columnNumber";
            this.columnNumber.OptionsColumn.AllowMove = false;
            this.columnNumber.OptionsColumn.AllowShowHide = false;
            this.columnNumber.OptionsColumn.ReadOnly = true;
            // 
            // columnProductNum
            // 
            this.columnProductNum.AllowCopy = false;
            this.columnProductNum.AllowPaste = false;
            this.columnProductNum.BoundedDataId = null;
            resources.ApplyResources(this.columnProductNum, "columnProductNum");
            this.columnProductNum.ColumnEdit = this.completionProductNum;
            this.columnProductNum.FieldName = "ProductNum";
            this.columnProductNum.Name = "columnProductNum";
            this.columnProductNum.OptionsColumn.AllowMove = false;
            this.columnProductNum.OptionsColumn.AllowShowHide = false;
            // 
            // completionProductNum
            // 
            this.completionProductNum.AddIfNotExists = false;
            this.completionProductNum.AllowNullInput = DefaultBoolean.False;
            resources.ApplyResources(this.completionProductNum, "completionProductNum");
            this.completionProductNum.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("completionProductNum.Buttons")),
                new EditorButton(
                    (ButtonPredefines)resources.GetObject("completionProductNum.Buttons1"),
                    resources.GetString("completionProductNum.Buttons2"),
                    (int)resources.GetObject("completionProductNum.Buttons3"),
                    (bool)resources.GetObject("completionProductNum.Buttons4"),
                    (bool)resources.GetObject("completionProductNum.Buttons5"),
                    (bool)resources.GetObject("completionProductNum.Buttons6"),
                    (ImageLocation)resources.GetObject("completionProductNum.Buttons7"),
                    (Image)resources.GetObject("completionProductNum.Buttons8"),
                    new KeyShortcut(Keys.None),
                    serializableAppearanceObject1,
                    resources.GetString("completionProductNum.Buttons9"),
                    resources.GetObject("completionProductNum.Buttons10"),
                    (SuperToolTip)resources.GetObject("completionProductNum.Buttons11"),
                    (bool)resources.GetObject("completionProductNum.Buttons12"))
            });
            this.completionProductNum.CurrentObject = null;
            this.completionProductNum.DataModel = null;
            this.completionProductNum.DropDownRows = 13;
            this.completionProductNum.ExactNameDeletedITemsShow = true;
            this.completionProductNum.FirstColumnWidth = 20;
            this.completionProductNum.HotTrackItems = false;
            this.completionProductNum.ImmediatePopup = true;
            this.completionProductNum.Name = "completionProductNum";
            this.completionProductNum.ShowAddButton = true;
            this.completionProductNum.ShowEditButton = true;
            this.completionProductNum.ShowFooter = false;
            this.completionProductNum.ShowHeader = false;
            this.completionProductNum.ShowPopupShadow = false;
            this.completionProductNum.SortData = true;
            this.completionProductNum.TextEditStyle = TextEditStyles.Standard;
            this.completionProductNum.ValidateOnEnterKey = true;
            this.completionProductNum.EditValueChanged += this.OnProductEditValueChanged;
            this.completionProductNum.EditValueChanging += this.OnProductEditValueChanging;
            // 
            // columnProduct
            // 
            this.columnProduct.BoundedDataId = "Product";
            resources.ApplyResources(this.columnProduct, "columnProduct");
            this.columnProduct.ColumnEdit = this.completionProduct;
            this.columnProduct.FieldName = "Product";
            this.columnProduct.Name = "columnProduct";
            this.columnProduct.OptionsColumn.AllowMove = false;
            this.columnProduct.OptionsColumn.AllowShowHide = false;
            // 
            // completionProduct
            // 
            this.completionProduct.AddIfNotExists = false;
            this.completionProduct.AllowNullInput = DefaultBoolean.False;
            resources.ApplyResources(this.completionProduct, "completionProduct");
            this.completionProduct.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("completionProduct.Buttons")),
                new EditorButton(
                    (ButtonPredefines)resources.GetObject("completionProduct.Buttons1"),
                    resources.GetString("completionProduct.Buttons2"),
                    (int)resources.GetObject("completionProduct.Buttons3"),
                    (bool)resources.GetObject("completionProduct.Buttons4"),
                    (bool)resources.GetObject("completionProduct.Buttons5"),
                    (bool)resources.GetObject("completionProduct.Buttons6"),
                    (ImageLocation)resources.GetObject("completionProduct.Buttons7"),
                    (Image)resources.GetObject("completionProduct.Buttons8"),
                    new KeyShortcut(Keys.None),
                    serializableAppearanceObject2,
                    resources.GetString("completionProduct.Buttons9"),
                    resources.GetObject("completionProduct.Buttons10"),
                    (SuperToolTip)resources.GetObject("completionProduct.Buttons11"),
                    (bool)resources.GetObject("completionProduct.Buttons12"))
            });
            this.completionProduct.CurrentObject = null;
            this.completionProduct.DataModel = null;
            this.completionProduct.DropDownRows = 13;
            this.completionProduct.ExactNameDeletedITemsShow = true;
            this.completionProduct.FirstColumnWidth = 20;
            this.completionProduct.HotTrackItems = false;
            this.completionProduct.ImmediatePopup = true;
            this.completionProduct.Name = "completionProduct";
            this.completionProduct.ShowAddButton = true;
            this.completionProduct.ShowEditButton = true;
            this.completionProduct.ShowFooter = false;
            this.completionProduct.ShowHeader = false;
            this.completionProduct.ShowPopupShadow = false;
            this.completionProduct.SortData = true;
            this.completionProduct.TextEditStyle = TextEditStyles.Standard;
            this.completionProduct.ValidateOnEnterKey = true;
            this.completionProduct.EditValueChanged += this.OnProductEditValueChanged;
            this.completionProduct.EditValueChanging += this.OnProductEditValueChanging;
            // 
            // columnProductSize
            // 
            this.columnProductSize.BoundedDataId = "ProductSize";
            resources.ApplyResources(this.columnProductSize, "columnProductSize");
            this.columnProductSize.ColumnEdit = this.comboBoxProductSize;
            this.columnProductSize.FieldName = "ProductSize";
            this.columnProductSize.Name = "columnProductSize";
            this.columnProductSize.OptionsColumn.AllowMove = false;
            this.columnProductSize.OptionsColumn.AllowShowHide = false;
            // 
            // comboBoxProductSize
            // 
            resources.ApplyResources(this.comboBoxProductSize, "comboBoxProductSize");
            this.comboBoxProductSize.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("comboBoxProductSize.Buttons")) });
            this.comboBoxProductSize.Name = "comboBoxProductSize";
            this.comboBoxProductSize.TextEditStyle = TextEditStyles.HideTextEditor;
            this.comboBoxProductSize.EditValueChanged += this.OnColumnEditorEditValueChanged;
            this.comboBoxProductSize.EditValueChanging += this.comboBoxProductSize_EditValueChanging;
            // 
            // columnProductGroup
            // 
            this.columnProductGroup.AllowCopy = false;
            this.columnProductGroup.AllowPaste = false;
            this.columnProductGroup.BoundedDataId = null;
            resources.ApplyResources(this.columnProductGroup, "columnProductGroup");
            this.columnProductGroup.ColumnEdit = this.textEditGroup;
            this.columnProductGroup.FieldName = "Group";
            this.columnProductGroup.Name = "columnProductGroup";
            this.columnProductGroup.OptionsColumn.AllowMove = false;
            this.columnProductGroup.OptionsColumn.AllowShowHide = false;
            this.columnProductGroup.OptionsColumn.ReadOnly = true;
            // 
            // textEditGroup
            // 
            this.textEditGroup.AllowNullInput = DefaultBoolean.True;
            resources.ApplyResources(this.textEditGroup, "textEditGroup");
            this.textEditGroup.Name = "textEditGroup";
            // 
            // columnCategoryPrice
            // 
            this.columnCategoryPrice.BoundedDataId = "PricesForCategories";
            resources.ApplyResources(this.columnCategoryPrice, "columnCategoryPrice");
            this.columnCategoryPrice.FieldName = "PricesForCategories";
            this.columnCategoryPrice.Name = "columnCategoryPrice";
            this.columnCategoryPrice.OptionsColumn.AllowMove = false;
            this.columnCategoryPrice.OptionsColumn.AllowShowHide = false;
            // 
            // columnBasePriceList
            // 
            this.columnBasePriceList.BoundedDataId = "PriceForBaseCategory";
            resources.ApplyResources(this.columnBasePriceList, "columnBasePriceList");
            this.columnBasePriceList.ColumnEdit = this.textEditPrice;
            this.columnBasePriceList.DisplayFormat.FormatType = FormatType.Numeric;
            this.columnBasePriceList.FieldName = "PriceForBaseCategory";
            this.columnBasePriceList.Name = "columnBasePriceList";
            this.columnBasePriceList.OptionsColumn.AllowMove = false;
            this.columnBasePriceList.OptionsColumn.AllowShowHide = false;
            // 
            // textEditPrice
            // 
            resources.ApplyResources(this.textEditPrice, "textEditPrice");
            this.textEditPrice.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("textEditPrice.Mask.UseMaskAsDisplayFormat");
            this.textEditPrice.Name = "textEditPrice";
            this.textEditPrice.EditValueChanged += this.OnColumnEditorEditValueChanged;
            this.textEditPrice.EditValueChanging += this.textEditPrice_EditValueChanging;
            // 
            // textEditNewRowStub
            // 
            resources.ApplyResources(this.textEditNewRowStub, "textEditNewRowStub");
            this.textEditNewRowStub.Name = "textEditNewRowStub";
            this.textEditNewRowStub.ReadOnly = true;
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += this.toolTipController_GetActiveObjectInfo;
            // 
            // popupMenuGrid
            // 
            this.popupMenuGrid.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(this.barButtonInclude),
                new LinkPersistInfo(this.barButtonExcludeAll),
                new LinkPersistInfo(this.barButtonApplyForAllPriceCategory, true),
                new LinkPersistInfo(this.barButtonLikeInBasePriceList, true),
                new LinkPersistInfo(this.barButtonCalcForPriceCategory),
                new LinkPersistInfo(this.barButtonCalculate),
                new LinkPersistInfo(this.barButtonCopy, true),
                new LinkPersistInfo(this.barButtonCut),
                new LinkPersistInfo(this.barButtonPaste),
                new LinkPersistInfo(this.barButtonDelete, true)
            });
            this.popupMenuGrid.Manager = this.barManager;
            this.popupMenuGrid.Name = "popupMenuGrid";
            // 
            // buttonsPanelControl
            // 
            this.buttonsPanelControl.ButtonApply.Enabled = true;
            this.buttonsPanelControl.ButtonApply.Type = ButtonsPanelControl.ButtonType.Apply;
            this.buttonsPanelControl.ButtonApply.Visible = false;
            this.buttonsPanelControl.ButtonCancel.Enabled = true;
            this.buttonsPanelControl.ButtonCancel.Type = ButtonsPanelControl.ButtonType.Cancel;
            this.buttonsPanelControl.ButtonCancel.Visible = false;
            this.buttonsPanelControl.ButtonClose.Enabled = true;
            this.buttonsPanelControl.ButtonClose.Type = ButtonsPanelControl.ButtonType.Close;
            this.buttonsPanelControl.ButtonClose.Visible = false;
            this.buttonsPanelControl.ButtonExitWithoutSave.Enabled = true;
            this.buttonsPanelControl.ButtonExitWithoutSave.Type = ButtonsPanelControl.ButtonType.ExitWithoutSave;
            this.buttonsPanelControl.ButtonExitWithoutSave.Visible = true;
            this.buttonsPanelControl.ButtonOk.Enabled = false;
            this.buttonsPanelControl.ButtonOk.Type = ButtonsPanelControl.ButtonType.Ok;
            this.buttonsPanelControl.ButtonOk.Visible = false;
            this.buttonsPanelControl.ButtonRefresh.Enabled = true;
            this.buttonsPanelControl.ButtonRefresh.Type = ButtonsPanelControl.ButtonType.Refresh;
            this.buttonsPanelControl.ButtonRefresh.Visible = true;
            this.buttonsPanelControl.ButtonSave.Enabled = false;
            this.buttonsPanelControl.ButtonSave.Type = ButtonsPanelControl.ButtonType.Save;
            this.buttonsPanelControl.ButtonSave.Visible = true;
            this.buttonsPanelControl.ButtonSaveAndClose.Enabled = false;
            this.buttonsPanelControl.ButtonSaveAndClose.Type = ButtonsPanelControl.ButtonType.SaveAndClose;
            this.buttonsPanelControl.ButtonSaveAndClose.Visible = true;
            resources.ApplyResources(this.buttonsPanelControl, "buttonsPanelControl");
            this.buttonsPanelControl.Name = "buttonsPanelControl";
            this.buttonsPanelControl.ClickExitWithoutSave += this.buttonsPanelControl_ClickExitWithoutSave;
            this.buttonsPanelControl.ClickRefresh += this.buttonsPanelControl_ClickRefresh;
            this.buttonsPanelControl.ClickSave += this.buttonsPanelControl_ClickSave;
            this.buttonsPanelControl.ClickSaveAndClose += this.buttonsPanelControl_ClickSaveAndClose;
            // 
            // MenuTemplateForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.buttonsPanelControl);
            this.Controls.Add(this.tableLayoutPanelHeader);
            this.Name = "MenuTemplateForm";
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            ((ISupportInitialize)this.textEditName.Properties).EndInit();
            ((ISupportInitialize)this.memoComment.Properties).EndInit();
            ((ISupportInitialize)this.popupMenuActions).EndInit();
            ((ISupportInitialize)this.barManager).EndInit();
            ((ISupportInitialize)this.gridControl).EndInit();
            ((ISupportInitialize)this.gridView).EndInit();
            ((ISupportInitialize)this.completionProductNum).EndInit();
            ((ISupportInitialize)this.completionProduct).EndInit();
            ((ISupportInitialize)this.comboBoxProductSize).EndInit();
            ((ISupportInitialize)this.textEditGroup).EndInit();
            ((ISupportInitialize)this.textEditPrice).EndInit();
            ((ISupportInitialize)this.textEditNewRowStub).EndInit();
            ((ISupportInitialize)this.popupMenuGrid).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
