/*
 * Provides a grid editor for a menu change document: a list of MenuChangeRecord rows, header
 * fields (number, applied-from and applied-to dates, comment, schedule, short name, closed status,
 * delete-previous-menu flag) and, in chain mode, a per-department price tree. The constructor is
 * private, so every instance comes from a static factory. Each factory builds the control,
 * attaches a MenuChangesDocumentController that receives the editor and its document-number box,
 * lets the controller load or seed data, and then calls AfterLoad and RefreshRecords in that
 * order. The Get/Set members expose the header fields and rows, several of them through
 * InvokeIfNeeded. Edits are reported through Changed, which switches the save button and the
 * extra-unload item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Brarovo.Common;
using Brarovo.Common.Collections;
using Brarovo.Common.Min;
using Brarovo.Common.Ui;
using Brarovo.Data;
using Brarovo.Framework.Attributes.JetBrains;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.CardProcessor;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.CardProcessing;
using Brarovo.UI.Common.Controls.DropDownMemo;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Schedules;
using Brarovo.UI.Common.Security;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.Properties;
using Brarovo.UI.ReportUtils;

namespace Brarovo.UI
{
	public partial class MenuChangesDocumentEditor : XtraUserControl, ICheckForClose, ICategoryProvider
	{
		/// <summary>
		/// Written only by Changed, which also switches the buttons that depend on it.
		/// </summary>
		bool changed = false;
		/// <summary>
		/// This same list is the grid's DataSource and is returned by Records. Because it is
		/// readonly, SetItems clears and refills it in place and then refreshes the view, so the
		/// grid stays bound to this instance.
		/// </summary>
		readonly List<MenuChangeRecord> records = new List<MenuChangeRecord>();
		readonly IDictionary< Product, HashSet<ProductSize> > currentProductsWithSizes = new Dictionary< Product, HashSet<ProductSize> >();
		MenuChangesDocumentController controller;
		/// <summary>
		/// Cached document status. It is set together with the status checkbox in SetStatus and
		/// read by IsDocumentReadonly.
		/// </summary>
		DocumentStatus status; 
		private int? preservedGridItemsRowHandle;
		private MenuChangeRecord preservedFocusedRecord;
		private bool updateShortNameEnabled;
		private MenuReportRepository menuReportRepository;

		private IContainer components;
		protected PanelControl panelBottom;
		protected SimpleButton buttonSave;
		protected CheckEdit checkEditStatus;
		protected BrarovoGrid gridItems;
		protected BrarovoGridView viewItems;
		protected GridColumn gridColumnNumber;
		private BrarovoGridColumn gridColumnArt;
		protected GridColumn gridColumnProduct;
		private BrarovoGridColumn gridColumnPriceBefore;
		private BrarovoGridColumn gridColumnPrice;
		private BrarovoGridColumn gridColumnCategoryPrice;
		private BrarovoGridColumn gridColumnInclude;
		private BrarovoGridColumn gridColumnDishOfDay;
		private BrarovoGridColumn gridColumnFlyerProgram;
		private BrarovoGridColumn gridColumnPlanMarkupPercent;
		private BrarovoGridColumn gridColumnTheoryMarkupPercent;
		private BrarovoGridColumn gridColumnCostPerUnit;
		private BrarovoGridColumn gridColumnCostPercent;
		private BrarovoGridColumn gridColumnPriceChange;
		private RepositoryItemBrarovoCompletion repositoryItemComboBoxProduct;
		private SimpleButton buttonGenerate;
		protected SimpleButton buttonClose;
		private SimpleButton buttonDocument;
		private ContextMenuStrip contextMenuDocuments;
		private ToolStripMenuItem toolStripMenuOrder;
		private ToolStripMenuItem toolStripMenuPrise;
		private ToolStripMenuItem toolStripMenuFillByDeliveryData;
		private ToolStripMenuItem toolStripMenuShowGoodReport;
		private ToolStripMenuItem toolStripItemSetIncludeAll;
		private ToolStripMenuItem toolStripItemSetExcludeAll;
		private ToolStripMenuItem toolStripItemSetInheritAll;
		private ToolStripMenuItem toolStripItemIncludeForDepartments;
		private ToolStripMenuItem toolStripItemExcludeForDepartments;
		private ToolStripMenuItem toolStripItemSetInheritForDepartments;
		private ToolStripMenuItem toolStripMenuExtraUnload;
		private ToolStripMenuItem toolStripMenuCalculate;
		private ToolStripMenuItem toolStripMenuCalculateForCategory;
		private SimpleButton buttonAction;
		private ContextMenuStrip contextMenuAction;
		private SplitContainerControl splitMenu;
		private DepartmentPriceTree departmentPriceTree;
		protected LayoutControlItem layoutControlItem3;
		protected LayoutControlItem layoutControlItem1;
		protected BrarovoDateEdit brarovoDateEditappliedFromDate;
		private MenuSearchControl brarovoSearchToolbar;
		private RepositoryItemBrarovoTextEdit repositoryItemPriceEditor;
		private RepositoryItemCheckEdit repositoryItemCheckEditIncluded;
		private CheckEdit checkEditDeleteMenu;
		protected BrarovoTextEdit textEditDocNum;
		private RepositoryItemCheckEdit repositoryItemCheckEditDishOfDay;
		private RepositoryItemCheckEdit repositoryItemCheckEditFlyerProgram;
		private ToolStripMenuItem menuItemAddProducts;
		private ToolStripMenuItem menuItemAddDishes;
		private ToolStripMenuItem menuItemAddDishesAndGoods;
		private ToolStripMenuItem menuItemAddDishesAndPrepared;
		private ToolStripMenuItem menuItemAddAllProducts;
		protected ActiveButton updateButton;
		private ToolStripMenuItem PrintPriceTagsToolStripMenuItem;
		private RepositoryItemBrarovoCompletion repositoryItemCompletionCode;
		private BrarovoGridColumn gridColumnBarcode;
		private RepositoryItemBrarovoCompletion repositoryItemCompletionBarcode;
		private ToolStripMenuItem toolStripMenuFillPriceColumn;
		private BrarovoGridColumn gridColumnIncludedInCategory;
		private XtraTabControl tcCategories;
		private XtraTabPage pgBasePriceList;
		private DropDownMemo dropDownMemoComment;
		private ToolStripMenuItem toolStripMenuConsolidatedPriceList;
		private TableLayoutPanel tableLayoutPanel;
		private LabelControl lblDocNum;
		private LabelControl lblDateFrom;
		private LabelControl lblDateTo;
		private BrarovoDateEdit brarovoDateEditAppliedToDate;
		private LabelControl lblComment;
		private LabelControl lblSchedule;
		private LabelControl lblShortName;
		private DropDownMemo txtShortName;
		private LabelControl lblDeletePreviousMenu;
		private LabelControl lblSearch;
		protected BrarovoGridColumn gridColumnProductSize;
		protected BrarovoGridColumn gridColumnCombo;
		protected BrarovoGridColumn gridColumnComboSize;
		protected BrarovoGridColumn gridColumnComboGroup;
		private RepositoryItemBrarovoCompletion repositoryItemProductSize;
		private PeriodScheduleInfoComboEdit periodScheduleComboEdit;
		private PanelControl panelLegend;
		private LabelControl labelNonDocumentItemLegend;
		private BrarovoGridColumn gridColumnTaxCategory;
		private RepositoryItemBrarovoCompletion repositoryItemCompletionTaxCategory;
		private BrarovoGridColumn gridColumnIsTaxCategoryEnabled;
		private RepositoryItemCheckEdit repositoryItemIsTaxCategoryEnabled;
		private BrarovoGridColumn gridColumnTaxCategoryBefore;

		/// <summary>
		/// Loaded once at field initialisation, before the constructor body runs, and sorted by
		/// NameLocal. The constructor adds one tab page per entry in this order.
		/// </summary>
		readonly IList<ClientPriceCategory> clientPriceCategories = EntityManager.INSTANCE.GetAllNotDeleted< ClientPriceCategory >().OrderBy( category => category.NameLocal ).ToList();

		/// <summary>
		/// The constructor gives this model the product predicate as a soft filter and a
		/// goods/prepared/modifier sort order before it is assigned to the product column editor.
		/// </summary>
		readonly ProductCompletionModel productCompletionModel = BrarovoCompletionModels.INSTANCE.CreateMenuChangeProduct();
		readonly ProductNumCompletionModel codeModel = new ProductNumCompletionModel();

		private MenuUiService uiService = new MenuUiService();
		private int[] preservedSelectedRows = new int[0];
		private readonly IList<MenuChangeRecord> skippedOnPasteClipboardRecords = new List<MenuChangeRecord>();

		/// <summary>
		/// Builds and wires the controls only. It loads no document data, because the factories
		/// attach the controller afterwards and trigger loading.
		/// </summary>
		private MenuChangesDocumentEditor()
		{
			InitializeComponent();
			// In the designer, only the generated layout is built. Everything below relies on
			// runtime services and entity data.
			if( VsHelper.IsDesigntime )
				return;

            // The label's designed text is used as a format string, and its placeholder receives
            // the front name. Text without a placeholder is left unchanged.
            lblShortName.Text = string.Format(lblShortName.Text, "braratroFront");

		    gridItems.SetDefaultCurrencyCaption( gridColumnPriceBefore );
			gridItems.SetDefaultCurrencyCaption( gridColumnCategoryPrice );
			gridItems.SetDefaultCurrencyCaption( gridColumnCostPerUnit );
			gridItems.SetDefaultCurrencyCaption( gridColumnPriceChange );

			// Both date editors refuse days before today. The bound is taken once, when the
			// control is created.
			brarovoDateEditappliedFromDate.Properties.MinValue = DateTime.Today;
			brarovoDateEditAppliedToDate.Properties.MinValue = DateTime.Today;

			brarovoSearchToolbar.MenuChangesDocumentEditor = this;

			// Binds the grid to the shared records list. Later changes go through that list plus
			// RefreshData, not through a new DataSource.
			gridItems.DataSource = records;

			repositoryItemComboBoxProduct.DataModel = productCompletionModel;
			repositoryItemCompletionCode.DataModel = codeModel;
			repositoryItemCompletionBarcode.DataModel = new BarcodeProductCompletionModel();

			var taxCategoryBrarovoCompletionModel = BrarovoCompletionModels.INSTANCE.CreateTaxCategory(false);
			repositoryItemCompletionTaxCategory.DataModel = taxCategoryBrarovoCompletionModel;
			// Replaces the default editor buttons with a single delete button, so a tax category
			// can be cleared back to no value.
			repositoryItemCompletionTaxCategory.Buttons.Clear();
			repositoryItemCompletionTaxCategory.Buttons.Add(new EditorButton(ButtonPredefines.Delete));
			repositoryItemCompletionTaxCategory.ShowClearButton = true;

			foreach (var clientPriceCategory in clientPriceCategories)
			{
				// Adds one extra tab per client price category after the base price list tab, with
				// the category name filled into the resource caption.
				var page = new XtraTabPage
				{
					Text = string.Format(UI.Properties.Resources.CategoryTabCaption, clientPriceCategory.NameLocal)
				};
				tcCategories.TabPages.Add(page);
			}


			// The same CompletionModelProductPredicate restricts the product completion here and
			// the code completion below, so both offer the same set of products.
			productCompletionModel.AddSoftFilter(string.Empty, CompletionModelProductPredicate);
			productCompletionModel.AddSortOrder(new GoodPreparedDishModiferSortOrder());
			// Size suggestions follow the product of the focused row and drop every size already
			// returned by GetAppliedSizesForProduct. This keeps a product/size pair from being
			// offered a second time.
			repositoryItemProductSize.DataModel =
				BrarovoCompletionModels.INSTANCE.CreateProductSizesForMenuEditor(
					GetFocusedProduct, 
					(product, productSize) => !GetAppliedSizesForProduct(product).Contains(productSize));

			// ReSharper disable CSharpWarnings::CS0612
			codeModel.AddHardFilter( record => CompletionModelProductPredicate( ((ProductNumCompletionData)record).Product ) );
			// ReSharper restore CSharpWarnings::CS0612

			if( MultiDepartments.Instance.IsRmsOrSingleDepartmentMode ) {
				// With a single department there is no department tree to show, so only the grid
				// panel stays visible and extra unload is removed. This branch takes precedence
				// over the chain check, and when neither holds, the tree events below are never
				// wired.
				splitMenu.PanelVisibility = SplitPanelVisibility.Panel1;
				contextMenuAction.Items.Remove( toolStripMenuExtraUnload );
			}
			else if( VisualConfiguration.INSTANCE.IsChain ) {
				contextMenuAction.Items.Remove( toolStripMenuFillByDeliveryData );

				// Price edits in the tree reuse the grid's price handler, so both paths update
				// records the same way. The other three handlers cover tax category, its enabled
				// flag and department inclusion.
				departmentPriceTree.PriceEditValueChanged += RepositoryItemTextEditPrice_EditValueChanged;
				departmentPriceTree.TaxCategoryEditValueChanged += departmentPriceTree_TaxCategoryEditValueChanged;
				departmentPriceTree.IsTaxCategoryEnabledCheckedChanged += departmentPriceTree_IsTaxCategoryEnabledCheckedChanged;
				departmentPriceTree.CheckChanged += departmentPriceTree_CheckChanged;

				departmentPriceTree.SetCategory(PriceCategory);
			}

			// Columns are configured first, then permissions may restrict them, and the command
			// enablement is computed last from the resulting state.
			SetupColumns();
			ApplyPermissions();
			UpdateCommandsEnablements();

			Disposed += MenuChangesDocumentEditorDisposed;

			CardProcessor.INSTANCE.AddCardRolledHandler(OnCardRolled, string.Empty);

			departmentPriceTree.TreeList.ExpandAll();

			// Copying turns each row into a MenuChangeClipboardRecord. Pasting rebuilds rows in
			// the context of this editor, and a null clipboard entry yields null instead of
			// failing.
			gridItems.Clipboard.CilpboardDataFormer = new MenuClipboard.MenuClipboardDataFormer<MenuChangeClipboardRecord, MenuChangeRecord>(
					record => new MenuChangeClipboardRecord(record)
			);

            gridItems.Clipboard.ClipboardDataLoader = new MenuClipboard.MenuClipboardDataLoader<MenuChangeClipboardRecord, MenuChangeRecord>(
				clipboardRec => clipboardRec != null ? clipboardRec.ToMenuChangeRecord(this) : null
				);

			gridItems.Clipboard.AfterPasteFromClipBoard += Clipboard_AfterPasteFromClipBoard;

			// Cutting rows marks the document as changed. Pasting is handled by the before/after
			// handlers wired around it.
			gridItems.Clipboard.AfterCuttingRecord += info => Changed(true);

			gridItems.Clipboard.BeforePasteFromClipBoard += Clipboard_BeforePasteFromClipBoard;

			gridItems.Clipboard.BeforePasteRecord += Clipboard_BeforePasteRecord;
		}

		/// <summary>
		/// Shared by CreateFromGuid and CreateNewEmpty, where Guid.Empty stands for a document not
		/// yet stored. The controller is created after the control because it needs the control and
		/// textEditDocNum, and LoadData must run before AfterLoad and RefreshRecords.
		/// </summary>
		private static MenuChangesDocumentEditor CreateFromGuidInternal( Guid documentId )
		{
			var menuChangesDocumentEditor = new MenuChangesDocumentEditor();
			menuChangesDocumentEditor.controller = new MenuChangesDocumentController( documentId, menuChangesDocumentEditor, menuChangesDocumentEditor.textEditDocNum, menuChangesDocumentEditor );
			menuChangesDocumentEditor.controller.LoadData();
			menuChangesDocumentEditor.AfterLoad();
			menuChangesDocumentEditor.RefreshRecords();

			return menuChangesDocumentEditor;
		}

		/// <summary>
		/// Seeds a new document from an invoice. The controller gets the product-to-price map, and
		/// the map's keys become the rows. In single-department mode every row is also included,
		/// because there is no department tree to include them through.
		/// </summary>
		public static UserControl CreateNewFromInvoice(Dictionary<Product, decimal> productsWithPrices)
		{
			var menuChangesDocumentEditor = new MenuChangesDocumentEditor();
			menuChangesDocumentEditor.controller = new MenuChangesDocumentController(Guid.Empty, menuChangesDocumentEditor, menuChangesDocumentEditor.textEditDocNum, productsWithPrices, menuChangesDocumentEditor);
			menuChangesDocumentEditor.controller.LoadData();
			menuChangesDocumentEditor.controller.AddProducts(productsWithPrices.Keys);
			if (MultiDepartments.Instance.IsRmsOrSingleDepartmentMode)
			{
				menuChangesDocumentEditor.controller.IncludeAll();
			}
			menuChangesDocumentEditor.AfterLoad();
			menuChangesDocumentEditor.RefreshRecords();

			return menuChangesDocumentEditor;
		}

		/// <summary>
		/// Loads from an already built tree document, so the controller's LoadDocument replaces
		/// LoadData. The AfterLoad then RefreshRecords order stays the same.
		/// </summary>
		public static MenuChangesDocumentEditor CreateFromDocument( TreeMenuChangeDocument document )
		{
			var menuChangesDocumentEditor = new MenuChangesDocumentEditor();
			menuChangesDocumentEditor.controller = new MenuChangesDocumentController( document.Id, menuChangesDocumentEditor, menuChangesDocumentEditor.textEditDocNum, menuChangesDocumentEditor );
			menuChangesDocumentEditor.controller.LoadDocument( document );
			menuChangesDocumentEditor.AfterLoad();
			menuChangesDocumentEditor.RefreshRecords();

			return menuChangesDocumentEditor;
		}
		
		public static MenuChangesDocumentEditor CreateFromGuid( Guid documentId )
		{
			// Guid.Empty is rejected so that this path only opens stored documents. New empty
			// documents come from CreateNewEmpty.
			if (documentId == Guid.Empty)
			{
				throw new ArgumentException("documentId can not be Guid.Empty.");
			}

			return CreateFromGuidInternal( documentId );
		}

		public static MenuChangesDocumentEditor CreateNewEmpty()
		{
			return CreateFromGuidInternal( Guid.Empty );
		}

		/// <summary>
		/// Adds the given products and then their modifiers before AfterLoad, so the refreshed grid
		/// already contains both.
		/// </summary>
		public static MenuChangesDocumentEditor CreateNewFromProducts( List<Product> products )
		{
			var menuChangesDocumentEditor = new MenuChangesDocumentEditor();
			menuChangesDocumentEditor.controller = new MenuChangesDocumentController( Guid.Empty, menuChangesDocumentEditor, menuChangesDocumentEditor.textEditDocNum, menuChangesDocumentEditor );
			menuChangesDocumentEditor.controller.LoadData();
			menuChangesDocumentEditor.controller.AddProducts( products );
			menuChangesDocumentEditor.AddModifiersFromProducts(products);
			menuChangesDocumentEditor.AfterLoad();
			menuChangesDocumentEditor.RefreshRecords();

			return menuChangesDocumentEditor;
		}

		/// <summary>
		/// Builds the same rows as the overload above, then limits inclusion to records of the
		/// given department before the grid is refreshed.
		/// </summary>
		public static MenuChangesDocumentEditor CreateNewFromProducts( List<Product> products, DepartmentEntity depEntity )
		{
			var menuChangesDocumentEditor = new MenuChangesDocumentEditor();
			menuChangesDocumentEditor.controller = new MenuChangesDocumentController( Guid.Empty, menuChangesDocumentEditor, menuChangesDocumentEditor.textEditDocNum, menuChangesDocumentEditor );
			menuChangesDocumentEditor.controller.LoadData();
			menuChangesDocumentEditor.controller.AddProducts( products );
			menuChangesDocumentEditor.AddModifiersFromProducts(products);
			menuChangesDocumentEditor.controller.IncludeOnlyRecordsOfDepartment( depEntity );
			menuChangesDocumentEditor.AfterLoad();
			menuChangesDocumentEditor.RefreshRecords();

			return menuChangesDocumentEditor;
		}

		public List<MenuChangeRecord> Records {
			get { return records; }
		}

		/// <summary>
		/// The two controls move in opposite directions. For example, Changed(true) enables save
		/// and disables extra unload, and Changed(false) reverses both, so extra unload is only
		/// offered while nothing is unsaved.
		/// </summary>
		public void Changed( bool isChanged )
		{
			changed = isChanged;
			toolStripMenuExtraUnload.Enabled = !changed;
			buttonSave.Enabled = changed;
		}

		public string DocumentFullCaption
		{
			get { return controller.DocumentFullCaption; }
		}

		public bool IsDocumentReadonly
		{
			get
			{
				// Combines only the date part of applied-from with the cached status, without
				// reading the applied-to date.
				return MenuChangesDocumentHelper.IsDocumentReadonly( brarovoDateEditappliedFromDate.DateTime.Date, status );
			}
		}

		public DocumentStatus GetStatus()
		{
			return status;
		}

		public void SetStatus( DocumentStatus documentStatus )
		{
			// Keeps the field and the checkbox in step on the UI thread. The checkbox is ticked
			// only for CLOSED, and every other status clears it.
			this.InvokeIfNeeded( () =>
			{
				status = documentStatus;
				checkEditStatus.Checked = documentStatus == DocumentStatus.CLOSED;
			} );
		}

		public bool GetDeletePreviousMenu()
		{
			return this.InvokeIfNeeded(() => checkEditDeleteMenu.Checked);
		}

		public void SetDeletePreviousMenu(bool deletePreviousMenu)
		{
			this.InvokeIfNeeded(() => checkEditDeleteMenu.Checked = deletePreviousMenu);
		}

		public DateTime GetDateAppliedFrom()
		{
			return this.InvokeIfNeeded( () => brarovoDateEditappliedFromDate.DateTime.Date );
		}

		public void SetDateAppliedFrom( DateTime dateTime )
		{
			this.InvokeIfNeeded( () => brarovoDateEditappliedFromDate.DateTime = dateTime.Date );
		}

		public string GetDocumentNumber()
		{
			return this.InvokeIfNeeded( () => textEditDocNum.Text );
		}

		public void SetDocumentNumber( string number )
		{
			this.InvokeIfNeeded( () => textEditDocNum.Text = number );
		}

		public string GetComment()
		{
			return dropDownMemoComment.EditText;
		}

		public void SetComment( string comment )
		{
			dropDownMemoComment.EditText = comment;
		}

		public void SetFocusOnAppliedFromDate()
		{
			this.InvokeIfNeeded( brarovoDateEditappliedFromDate.Focus );
		}

		public void SetFocusOnAppliedToDate()
		{
			this.InvokeIfNeeded( brarovoDateEditAppliedToDate.Focus );
		}

		public void SetFocusOnItems()
		{
			this.InvokeIfNeeded( gridItems.Focus );
		}

		public void SetFocusOnDepartmentTree()
		{
			this.InvokeIfNeeded( departmentPriceTree.Focus );
		}

		public void SetChanges( bool changes )
		{
			this.InvokeIfNeeded( () => Changed( changes ) );
		}

		public PeriodScheduleInfo GetSchedule()
		{
            return periodScheduleComboEdit.EditValue;
		}

		public void SetSchedule( PeriodScheduleInfo schedule )
		{
		    periodScheduleComboEdit.EditValue = schedule;
		}

		public DateTime? GetDateAppliedTo()
		{
			// The editor shows the last day inclusively, but the returned value is the exclusive
			// next midnight. For example, a box showing the 10th returns the 11th at 00:00, and
			// empty text returns null.
			return string.IsNullOrEmpty(brarovoDateEditAppliedToDate.Text) ? (DateTime?) null : ((DateTime) brarovoDateEditAppliedToDate.EditValue).AddDays(1);
		}

		public void SetDateAppliedTo( DateTime? date )
		{
			// This is the inverse of GetDateAppliedTo. For example, a stored end of the 11th is
			// shown as the 10th, so a value survives a set/get round trip unchanged.
			brarovoDateEditAppliedToDate.EditValue = date == null ? null : (object)((DateTime)date).AddDays( -1 );
		}

		public string GetShortName()
		{
			return txtShortName.Text;
		}

		public void SetShortName( string shortName )
		{
			txtShortName.Text = shortName;
		}

		public void SetItems( IEnumerable<MenuChangeRecord> list, bool isChanged = false )
		{
			// Replaces the rows in place on the UI thread. Only included department price entries
			// get their Changed flag set, so the default false makes freshly loaded rows count as
			// unchanged. Excluded entries keep their flag.
			this.InvokeIfNeeded( () =>
			{
				records.Clear();
				records.AddRange( list );
				// SelectMany flattens every row's department list. The flag is written per
				// department entry, not per row.
				records.SelectMany( record => record.DepartmentPriceList ).Where( record => record.Included ).ForEach( record => record.Changed = isChanged );
				// The grid does not see in-place list changes by itself, so it is refreshed after
				// the list is rebuilt.
				viewItems.RefreshData();
			} );
		}

		#region UI Events

		
		/// <summary>
		/// Applies a tri-state inclusion value, passed through unchanged, to the selected rows for
		/// the departments chosen in a dialog. The dialog offers only departments, allows several
		/// to be checked, and is disposed by the using block.
		/// </summary>
		private void SetIncludedStatusForDepartments( bool? included )
		{
			using (var checkedCorporationDialog = new CheckedCorporationDialog(false) {AvailableTypes = new[] {typeof (Department)}, MultiCheckAllowed = true})
			{
				// Cancelling the dialog leaves the rows, the selection and the changed state
				// untouched.
				if ( checkedCorporationDialog.ShowDialog() == DialogResult.OK )
				{
					var checkedCorporations = checkedCorporationDialog.CheckedEntities.OfType<Department>().ToArray();
					// The selection is materialised before ClearSelection runs below, so the
					// command still receives the rows that were selected.
					var selectedRecords = GetSelectedRecords().ToArray();
					OnSetIncludedStatusForDepartmentsCommandGiven(selectedRecords, checkedCorporations, included);
					viewItems.ClearSelection();
					// After the rows change, the tree is refreshed and the document is marked
					// changed, which enables save.
					departmentPriceTree.RefreshDataSource();
					Changed(true);
				}
			}
		}
		
		#endregion
	}
}
