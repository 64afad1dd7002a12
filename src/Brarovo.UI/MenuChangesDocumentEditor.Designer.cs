namespace Brarovo.UI {
  public partial class MenuChangesDocumentEditor : DevExpress.XtraEditors.XtraUserControl, Brarovo.Framework.Common.ICheckForClose, ICategoryProvider
  {
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (MenuChangesDocumentEditor));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitMenu = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridItems = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.viewItems = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnArt = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemCompletionCode = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridColumnBarcode = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemCompletionBarcode = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridColumnProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBoxProduct = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridColumnProductSize = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnCombo = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnComboSize = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnComboGroup = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemProductSize = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridColumnPriceBefore = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnPrice = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemPriceEditor = new Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit();
            this.gridColumnCategoryPrice = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnInclude = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemCheckEditIncluded = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumnDishOfDay = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemCheckEditDishOfDay = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumnFlyerProgram = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemCheckEditFlyerProgram = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumnPlanMarkupPercent = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnTheoryMarkupPercent = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnCostPerUnit = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnCostPercent = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnPriceChange = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnIncludedInCategory = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnTaxCategory = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemCompletionTaxCategory = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridColumnIsTaxCategoryEnabled = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemIsTaxCategoryEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.contextMenuDocuments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuPrise = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuConsolidatedPriceList = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuAction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuExtraUnload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCalculate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCalculateForCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuFillByDeliveryData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuFillPriceColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddProducts = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddDishes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddDishesAndGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddDishesAndPrepared = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddAllProducts = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintPriceTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.toolStripMenuShowGoodReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripItemSetIncludeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripItemSetExcludeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripItemSetInheritAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripItemIncludeForDepartments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripItemExcludeForDepartments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripItemSetInheritForDepartments = new System.Windows.Forms.ToolStripMenuItem();
            this.tcCategories = new DevExpress.XtraTab.XtraTabControl();
            this.pgBasePriceList = new DevExpress.XtraTab.XtraTabPage();
            this.departmentPriceTree = new DepartmentPriceTree();
            this.panelLegend = new DevExpress.XtraEditors.PanelControl();
            this.labelNonDocumentItemLegend = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblDocNum = new DevExpress.XtraEditors.LabelControl();
            this.lblDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.dropDownMemoComment = new Brarovo.UI.Common.Controls.DropDownMemo.DropDownMemo();
            this.brarovoDateEditAppliedToDate = new Brarovo.UI.Common.BrarovoDateEdit();
            this.checkEditDeleteMenu = new DevExpress.XtraEditors.CheckEdit();
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.buttonAction = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDocument = new DevExpress.XtraEditors.SimpleButton();
            this.brarovoSearchToolbar = new MenuSearchControl();
            this.updateButton = new Brarovo.Framework.UI.Common.ActiveButton();
            this.brarovoDateEditappliedFromDate = new Brarovo.UI.Common.BrarovoDateEdit();
            this.textEditDocNum = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.txtShortName = new Brarovo.UI.Common.Controls.DropDownMemo.DropDownMemo();
            this.lblShortName = new DevExpress.XtraEditors.LabelControl();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.checkEditStatus = new DevExpress.XtraEditors.CheckEdit();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonGenerate = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumnTaxCategoryBefore = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.lblSchedule = new DevExpress.XtraEditors.LabelControl();
            this.periodScheduleComboEdit = new Brarovo.UI.Common.Schedules.PeriodScheduleInfoComboEdit();
            this.lblDeletePreviousMenu = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize) (this.splitMenu)).BeginInit();
            this.splitMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.viewItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCompletionCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCompletionBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemComboBoxProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemProductSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemPriceEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCheckEditIncluded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCheckEditDishOfDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCheckEditFlyerProgram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCompletionTaxCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemIsTaxCategoryEnabled)).BeginInit();
            this.contextMenuDocuments.SuspendLayout();
            this.contextMenuAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem1)).BeginInit();
            this.tcCategories.BeginInit();
            this.tcCategories.SuspendLayout();
            this.pgBasePriceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.departmentPriceTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.panelLegend)).BeginInit();
            this.panelLegend.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.brarovoDateEditAppliedToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.brarovoDateEditAppliedToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dropDownMemoComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditDeleteMenu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.brarovoDateEditappliedFromDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.brarovoDateEditappliedFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditDocNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtShortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditStatus.Properties)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.splitMenu, "splitMenu");
            this.splitMenu.Name = "splitMenu";
            this.splitMenu.Panel1.Controls.Add(this.gridItems);
            resources.ApplyResources(this.splitMenu.Panel1, "splitMenu.Panel1");
            this.splitMenu.Panel2.Controls.Add(this.departmentPriceTree);
            resources.ApplyResources(this.splitMenu.Panel2, "splitMenu.Panel2");
            this.splitMenu.SplitterPosition = 433;
            this.gridItems.ColumnsRemovingAvailable = false;
            this.gridItems.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gridItems, "gridItems");
            this.gridItems.MainView = this.viewItems;
            this.gridItems.MenuItemsFactory = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            this.gridItems.Name = "gridItems";
            this.gridItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[10]
            {
                this.repositoryItemComboBoxProduct,
                this.repositoryItemPriceEditor,
                this.repositoryItemCheckEditIncluded,
                this.repositoryItemCheckEditDishOfDay,
                this.repositoryItemCheckEditFlyerProgram,
                this.repositoryItemCompletionCode,
                this.repositoryItemCompletionBarcode,
                this.repositoryItemProductSize,
                this.repositoryItemCompletionTaxCategory,
                this.repositoryItemIsTaxCategoryEnabled
            });
            this.gridItems.RestoreLayout = true;
            this.gridItems.SaveLayout = false;
            this.gridItems.ShowAddMenuItem = false;
            this.gridItems.ShowClipboardMenu = true;
            this.gridItems.ShowContextMenu = true;
            this.gridItems.ShowDeleteMenuItem = true;
            this.gridItems.ShowEditMenuItem = false;
            this.gridItems.UseMultyColumnSortHelper = true;
            this.gridItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
            {
                this.viewItems
            });
            this.gridItems.ContextAction += new Brarovo.UI.Common.Controls.BrarovoGrid.ContextActionDelegate(this.gridItems_ContextAction);
            this.gridItems.OnPopulateContextMenu += new Brarovo.UI.Common.Controls.BrarovoGrid.ContexMenuShowedDelegate(this.gridItems_OnPopulateContextMenu);
            this.gridItems.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseClick);
            this.viewItems.AllowCopy = true;
            this.viewItems.AllowCut = true;
            this.viewItems.AllowPaste = true;
            this.viewItems.Appearance.FocusedCell.BackColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.FocusedCell.BackColor");
            this.viewItems.Appearance.FocusedCell.ForeColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.FocusedCell.ForeColor");
            this.viewItems.Appearance.FocusedCell.Options.UseBackColor = true;
            this.viewItems.Appearance.FocusedCell.Options.UseForeColor = true;
            this.viewItems.Appearance.FocusedRow.BackColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.FocusedRow.BackColor");
            this.viewItems.Appearance.FocusedRow.ForeColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.FocusedRow.ForeColor");
            this.viewItems.Appearance.FocusedRow.Options.UseBackColor = true;
            this.viewItems.Appearance.FocusedRow.Options.UseForeColor = true;
            this.viewItems.Appearance.HideSelectionRow.BackColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.HideSelectionRow.BackColor");
            this.viewItems.Appearance.HideSelectionRow.ForeColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.HideSelectionRow.ForeColor");
            this.viewItems.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewItems.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.viewItems.Appearance.HorzLine.BackColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.HorzLine.BackColor");
            this.viewItems.Appearance.HorzLine.ForeColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.HorzLine.ForeColor");
            this.viewItems.Appearance.HorzLine.Options.UseBackColor = true;
            this.viewItems.Appearance.HorzLine.Options.UseForeColor = true;
            this.viewItems.Appearance.OddRow.BackColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.OddRow.BackColor");
            this.viewItems.Appearance.OddRow.Options.UseBackColor = true;
            this.viewItems.Appearance.SelectedRow.BackColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.SelectedRow.BackColor");
            this.viewItems.Appearance.SelectedRow.ForeColor = (System.Drawing.Color) resources.GetObject("viewItems.Appearance.SelectedRow.ForeColor");
            this.viewItems.Appearance.SelectedRow.Options.UseBackColor = true;
            this.viewItems.Appearance.SelectedRow.Options.UseForeColor = true;
            this.viewItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[23]
            {
                this.gridColumnNumber,
                this.gridColumnArt,
                this.gridColumnBarcode,
                this.gridColumnProduct,
                this.gridColumnProductSize,
                this.gridColumnCombo,
                this.gridColumnComboSize,
                this.gridColumnComboGroup,
                this.gridColumnPriceBefore,
                this.gridColumnPrice,
                this.gridColumnCategoryPrice,
                this.gridColumnInclude,
                this.gridColumnDishOfDay,
                this.gridColumnFlyerProgram,
                this.gridColumnPlanMarkupPercent,
                this.gridColumnTheoryMarkupPercent,
                this.gridColumnCostPerUnit,
                this.gridColumnCostPercent,
                this.gridColumnPriceChange,
                this.gridColumnIncludedInCategory,
                this.gridColumnIsTaxCategoryEnabled,
                this.gridColumnTaxCategoryBefore,
                this.gridColumnTaxCategory
            });
            this.viewItems.ExcelExportGridHeader = null;
            this.viewItems.GridControl = this.gridItems;
            this.viewItems.Name = "viewItems";
            this.viewItems.OptionsCustomization.AllowColumnMoving = false;
            this.viewItems.OptionsCustomization.AllowFilter = false;
            this.viewItems.OptionsCustomization.AllowGroup = false;
            this.viewItems.OptionsDetail.EnableMasterViewMode = false;
            this.viewItems.OptionsMenu.EnableColumnMenu = false;
            this.viewItems.OptionsMenu.EnableFooterMenu = false;
            this.viewItems.OptionsMenu.EnableGroupPanelMenu = false;
            this.viewItems.OptionsSelection.MultiSelect = true;
            this.viewItems.OptionsView.EnableAppearanceOddRow = true;
            this.viewItems.OptionsView.ShowDetailButtons = false;
            this.viewItems.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewItems.OptionsView.ShowGroupPanel = false;
            this.viewItems.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[1]
            {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnNumber, DevExpress.Data.ColumnSortOrder.Ascending)
            });
            this.viewItems.FocusedDataRecordChanged += new System.EventHandler<Brarovo.UI.Common.Controls.BrarovoGrid.FocusedDataRecordChangedEventArgs>(this.viewItems_FocusedDataRecordChanged);
            this.viewItems.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.viewItems_CustomDrawCell);
            this.viewItems.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.viewItems_SelectionChanged);
            this.viewItems.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.viewItems_ShowingEditor);
            this.viewItems.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewItems_CellValueChanged);
            this.viewItems.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.viewItems_CustomColumnSort);
            resources.ApplyResources(this.gridColumnNumber, "gridColumnNumber");
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnNumber.OptionsColumn.AllowEdit = false;
            this.gridColumnNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnArt.AllowCopy = false;
            this.gridColumnArt.AllowPaste = false;
            this.gridColumnArt.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnArt, "gridColumnArt");
            this.gridColumnArt.ColumnEdit = this.repositoryItemCompletionCode;
            this.gridColumnArt.FieldName = "ProductNum";
            this.gridColumnArt.Name = "gridColumnArt";
            this.gridColumnArt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnArt.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.repositoryItemCompletionCode.AddIfNotExists = false;
            this.repositoryItemCompletionCode.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.repositoryItemCompletionCode, "repositoryItemCompletionCode");
            this.repositoryItemCompletionCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[2]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("repositoryItemCompletionCode.Buttons")),
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("repositoryItemCompletionCode.Buttons1"), resources.GetString("repositoryItemCompletionCode.Buttons2"), (int) resources.GetObject("repositoryItemCompletionCode.Buttons3"), (bool) resources.GetObject("repositoryItemCompletionCode.Buttons4"), (bool) resources.GetObject("repositoryItemCompletionCode.Buttons5"), (bool) resources.GetObject("repositoryItemCompletionCode.Buttons6"), (DevExpress.XtraEditors.ImageLocation) resources.GetObject("repositoryItemCompletionCode.Buttons7"), (System.Drawing.Image) resources.GetObject("repositoryItemCompletionCode.Buttons8"), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemCompletionCode.Buttons9"), resources.GetObject("repositoryItemCompletionCode.Buttons10"), (DevExpress.Utils.SuperToolTip) resources.GetObject("repositoryItemCompletionCode.Buttons11"), (bool) resources.GetObject("repositoryItemCompletionCode.Buttons12"))
            });
            this.repositoryItemCompletionCode.CurrentObject = null;
            this.repositoryItemCompletionCode.DataModel = null;
            this.repositoryItemCompletionCode.DropDownRows = 13;
            this.repositoryItemCompletionCode.ExactNameDeletedITemsShow = true;
            this.repositoryItemCompletionCode.FirstColumnWidth = 20;
            this.repositoryItemCompletionCode.HotTrackItems = false;
            this.repositoryItemCompletionCode.ImmediatePopup = true;
            this.repositoryItemCompletionCode.Name = "repositoryItemCompletionCode";
            this.repositoryItemCompletionCode.ShowAddButton = true;
            this.repositoryItemCompletionCode.ShowEditButton = true;
            this.repositoryItemCompletionCode.ShowFooter = false;
            this.repositoryItemCompletionCode.ShowHeader = false;
            this.repositoryItemCompletionCode.ShowPopupShadow = false;
            this.repositoryItemCompletionCode.SortData = true;
            this.repositoryItemCompletionCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemCompletionCode.ValidateOnEnterKey = true;
            this.repositoryItemCompletionCode.EditValueChanged += new System.EventHandler(this.repositoryItemCompletionCode_EditValueChanged);
            this.repositoryItemCompletionCode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemCompletionCode_EditValueChanging);
            this.gridColumnBarcode.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnBarcode, "gridColumnBarcode");
            this.gridColumnBarcode.ColumnEdit = this.repositoryItemCompletionBarcode;
            this.gridColumnBarcode.FieldName = "Barcode";
            this.gridColumnBarcode.Name = "gridColumnBarcode";
            this.repositoryItemCompletionBarcode.AddIfNotExists = false;
            this.repositoryItemCompletionBarcode.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.repositoryItemCompletionBarcode, "repositoryItemCompletionBarcode");
            this.repositoryItemCompletionBarcode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[2]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("repositoryItemCompletionBarcode.Buttons")),
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("repositoryItemCompletionBarcode.Buttons1"), resources.GetString("repositoryItemCompletionBarcode.Buttons2"), (int) resources.GetObject("repositoryItemCompletionBarcode.Buttons3"), (bool) resources.GetObject("repositoryItemCompletionBarcode.Buttons4"), (bool) resources.GetObject("repositoryItemCompletionBarcode.Buttons5"), (bool) resources.GetObject("repositoryItemCompletionBarcode.Buttons6"), (DevExpress.XtraEditors.ImageLocation) resources.GetObject("repositoryItemCompletionBarcode.Buttons7"), (System.Drawing.Image) resources.GetObject("repositoryItemCompletionBarcode.Buttons8"), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repositoryItemCompletionBarcode.Buttons9"), resources.GetObject("repositoryItemCompletionBarcode.Buttons10"), (DevExpress.Utils.SuperToolTip) resources.GetObject("repositoryItemCompletionBarcode.Buttons11"), (bool) resources.GetObject("repositoryItemCompletionBarcode.Buttons12"))
            });
            this.repositoryItemCompletionBarcode.CurrentObject = null;
            this.repositoryItemCompletionBarcode.DataModel = null;
            this.repositoryItemCompletionBarcode.DropDownRows = 13;
            this.repositoryItemCompletionBarcode.ExactNameDeletedITemsShow = true;
            this.repositoryItemCompletionBarcode.FirstColumnWidth = 20;
            this.repositoryItemCompletionBarcode.HotTrackItems = false;
            this.repositoryItemCompletionBarcode.ImmediatePopup = true;
            this.repositoryItemCompletionBarcode.Name = "repositoryItemCompletionBarcode";
            this.repositoryItemCompletionBarcode.ShowAddButton = true;
            this.repositoryItemCompletionBarcode.ShowEditButton = true;
            this.repositoryItemCompletionBarcode.ShowFooter = false;
            this.repositoryItemCompletionBarcode.ShowHeader = false;
            this.repositoryItemCompletionBarcode.ShowPopupShadow = false;
            this.repositoryItemCompletionBarcode.SortData = true;
            this.repositoryItemCompletionBarcode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemCompletionBarcode.ValidateOnEnterKey = true;
            this.repositoryItemCompletionBarcode.EditValueChanged += new System.EventHandler(this.repositoryItemCompletionBarcode_EditValueChanged);
            this.repositoryItemCompletionBarcode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemCompletionBarcode_EditValueChanging);
            resources.ApplyResources(this.gridColumnProduct, "gridColumnProduct");
            this.gridColumnProduct.ColumnEdit = this.repositoryItemComboBoxProduct;
            this.gridColumnProduct.FieldName = "Product";
            this.gridColumnProduct.Name = "gridColumnProduct";
            this.gridColumnProduct.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnProduct.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.repositoryItemComboBoxProduct.AddIfNotExists = false;
            this.repositoryItemComboBoxProduct.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.repositoryItemComboBoxProduct, "repositoryItemComboBoxProduct");
            this.repositoryItemComboBoxProduct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[2]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("repositoryItemComboBoxProduct.Buttons")),
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("repositoryItemComboBoxProduct.Buttons1"), resources.GetString("repositoryItemComboBoxProduct.Buttons2"), (int) resources.GetObject("repositoryItemComboBoxProduct.Buttons3"), (bool) resources.GetObject("repositoryItemComboBoxProduct.Buttons4"), (bool) resources.GetObject("repositoryItemComboBoxProduct.Buttons5"), (bool) resources.GetObject("repositoryItemComboBoxProduct.Buttons6"), (DevExpress.XtraEditors.ImageLocation) resources.GetObject("repositoryItemComboBoxProduct.Buttons7"), (System.Drawing.Image) resources.GetObject("repositoryItemComboBoxProduct.Buttons8"), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("repositoryItemComboBoxProduct.Buttons9"), resources.GetObject("repositoryItemComboBoxProduct.Buttons10"), (DevExpress.Utils.SuperToolTip) resources.GetObject("repositoryItemComboBoxProduct.Buttons11"), (bool) resources.GetObject("repositoryItemComboBoxProduct.Buttons12"))
            });
            this.repositoryItemComboBoxProduct.CurrentObject = null;
            this.repositoryItemComboBoxProduct.DataModel = null;
            this.repositoryItemComboBoxProduct.DropDownRows = 13;
            this.repositoryItemComboBoxProduct.ExactNameDeletedITemsShow = false;
            this.repositoryItemComboBoxProduct.FirstColumnWidth = 20;
            this.repositoryItemComboBoxProduct.HotTrackItems = false;
            this.repositoryItemComboBoxProduct.ImmediatePopup = true;
            this.repositoryItemComboBoxProduct.Name = "repositoryItemComboBoxProduct";
            this.repositoryItemComboBoxProduct.ShowAddButton = true;
            this.repositoryItemComboBoxProduct.ShowEditButton = true;
            this.repositoryItemComboBoxProduct.ShowFooter = false;
            this.repositoryItemComboBoxProduct.ShowHeader = false;
            this.repositoryItemComboBoxProduct.ShowPopupShadow = false;
            this.repositoryItemComboBoxProduct.SortData = true;
            this.repositoryItemComboBoxProduct.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemComboBoxProduct.ValidateOnEnterKey = true;
            this.repositoryItemComboBoxProduct.EditValueChanged += new System.EventHandler(this.repositoryItemComboBoxProduct_EditValueChanged);
            this.repositoryItemComboBoxProduct.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemComboBoxProduct_EditValueChanging);
            this.gridColumnProductSize.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnProductSize, "gridColumnProductSize");
            this.gridColumnProductSize.ColumnEdit = this.repositoryItemProductSize;
            this.gridColumnProductSize.FieldName = "Size";
            this.gridColumnProductSize.Name = "gridColumnProductSize";
            this.gridColumnProductSize.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnProductSize.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gridColumnCombo.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnCombo, "gridColumnCombo");
            this.gridColumnCombo.FieldName = "Combo";
            this.gridColumnCombo.Name = "gridColumnCombo";
            this.gridColumnCombo.OptionsColumn.AllowEdit = false;
            this.gridColumnCombo.OptionsColumn.ReadOnly = true;
            this.gridColumnComboSize.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnComboSize, "gridColumnComboSize");
            this.gridColumnComboSize.FieldName = "ComboSize";
            this.gridColumnComboSize.Name = "gridColumnComboSize";
            this.gridColumnComboSize.OptionsColumn.AllowEdit = false;
            this.gridColumnComboSize.OptionsColumn.ReadOnly = true;
            this.gridColumnComboGroup.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnComboGroup, "gridColumnComboGroup");
            this.gridColumnComboGroup.FieldName = "ComboGroup";
            this.gridColumnComboGroup.Name = "gridColumnComboGroup";
            this.gridColumnComboGroup.OptionsColumn.AllowEdit = false;
            this.gridColumnComboGroup.OptionsColumn.ReadOnly = true;
            this.repositoryItemProductSize.AddIfNotExists = false;
            this.repositoryItemProductSize.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.repositoryItemProductSize, "repositoryItemProductSize");
            this.repositoryItemProductSize.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[2]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("repositoryItemProductSize.Buttons")),
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("repositoryItemProductSize.Buttons1"), resources.GetString("repositoryItemProductSize.Buttons2"), (int) resources.GetObject("repositoryItemProductSize.Buttons3"), (bool) resources.GetObject("repositoryItemProductSize.Buttons4"), (bool) resources.GetObject("repositoryItemProductSize.Buttons5"), (bool) resources.GetObject("repositoryItemProductSize.Buttons6"), (DevExpress.XtraEditors.ImageLocation) resources.GetObject("repositoryItemProductSize.Buttons7"), (System.Drawing.Image) resources.GetObject("repositoryItemProductSize.Buttons8"), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("repositoryItemProductSize.Buttons9"), resources.GetObject("repositoryItemProductSize.Buttons10"), (DevExpress.Utils.SuperToolTip) resources.GetObject("repositoryItemProductSize.Buttons11"), (bool) resources.GetObject("repositoryItemProductSize.Buttons12"))
            });
            this.repositoryItemProductSize.CurrentObject = null;
            this.repositoryItemProductSize.DataModel = null;
            this.repositoryItemProductSize.DropDownRows = 13;
            this.repositoryItemProductSize.ExactNameDeletedITemsShow = true;
            this.repositoryItemProductSize.FirstColumnWidth = 20;
            this.repositoryItemProductSize.HotTrackItems = false;
            this.repositoryItemProductSize.ImmediatePopup = true;
            this.repositoryItemProductSize.Name = "repositoryItemProductSize";
            this.repositoryItemProductSize.ShowAddButton = true;
            this.repositoryItemProductSize.ShowEditButton = true;
            this.repositoryItemProductSize.ShowFooter = false;
            this.repositoryItemProductSize.ShowHeader = false;
            this.repositoryItemProductSize.ShowPopupShadow = false;
            this.repositoryItemProductSize.SortData = true;
            this.repositoryItemProductSize.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemProductSize.ValidateOnEnterKey = true;
            this.repositoryItemProductSize.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemProductSize_EditValueChanging);
            this.gridColumnPriceBefore.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnPriceBefore, "gridColumnPriceBefore");
            this.gridColumnPriceBefore.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnPriceBefore.FieldName = "PriceBeforeStr";
            this.gridColumnPriceBefore.Name = "gridColumnPriceBefore";
            this.gridColumnPriceBefore.OptionsColumn.AllowEdit = false;
            this.gridColumnPriceBefore.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnPriceBefore.OptionsColumn.ReadOnly = true;
            this.gridColumnPriceBefore.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gridColumnPriceBefore.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.gridColumnPrice.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnPrice, "gridColumnPrice");
            this.gridColumnPrice.ColumnEdit = this.repositoryItemPriceEditor;
            this.gridColumnPrice.DisplayFormat.FormatString = "n2";
            this.gridColumnPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnPrice.FieldName = "PriceStr";
            this.gridColumnPrice.Name = "gridColumnPrice";
            this.gridColumnPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnPrice.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.repositoryItemPriceEditor.AllowNegativNumber = false;
            this.repositoryItemPriceEditor.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.repositoryItemPriceEditor, "repositoryItemPriceEditor");
            this.repositoryItemPriceEditor.DataType = Brarovo.Framework.UI.Common.DataType.Decimal;
            this.repositoryItemPriceEditor.DisplayFormat.FormatString = "n2";
            this.repositoryItemPriceEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemPriceEditor.EditFormat.FormatString = "n2";
            this.repositoryItemPriceEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemPriceEditor.Mask.EditMask = resources.GetString("repositoryItemPriceEditor.Mask.EditMask");
            this.repositoryItemPriceEditor.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType) resources.GetObject("repositoryItemPriceEditor.Mask.MaskType");
            this.repositoryItemPriceEditor.Mask.UseMaskAsDisplayFormat = (bool) resources.GetObject("repositoryItemPriceEditor.Mask.UseMaskAsDisplayFormat");
            this.repositoryItemPriceEditor.MaxDecimalValue = 1000000000M;
            this.repositoryItemPriceEditor.MinDecimalValue = 0M;
            this.repositoryItemPriceEditor.Name = "repositoryItemPriceEditor";
            this.gridColumnCategoryPrice.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnCategoryPrice, "gridColumnCategoryPrice");
            this.gridColumnCategoryPrice.ColumnEdit = this.repositoryItemPriceEditor;
            this.gridColumnCategoryPrice.DisplayFormat.FormatString = "n2";
            this.gridColumnCategoryPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnCategoryPrice.FieldName = "CategoryPriceStr";
            this.gridColumnCategoryPrice.Name = "gridColumnCategoryPrice";
            this.gridColumnCategoryPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnCategoryPrice.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gridColumnCategoryPrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.gridColumnInclude.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnInclude, "gridColumnInclude");
            this.gridColumnInclude.ColumnEdit = this.repositoryItemCheckEditIncluded;
            this.gridColumnInclude.FieldName = "Included";
            this.gridColumnInclude.Name = "gridColumnInclude";
            this.gridColumnInclude.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnInclude.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            resources.ApplyResources(this.repositoryItemCheckEditIncluded, "repositoryItemCheckEditIncluded");
            this.repositoryItemCheckEditIncluded.Name = "repositoryItemCheckEditIncluded";
            this.repositoryItemCheckEditIncluded.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEditIncluded_CheckedChanged);
            this.gridColumnDishOfDay.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnDishOfDay, "gridColumnDishOfDay");
            this.gridColumnDishOfDay.ColumnEdit = this.repositoryItemCheckEditDishOfDay;
            this.gridColumnDishOfDay.FieldName = "IsDishOfDay";
            this.gridColumnDishOfDay.Name = "gridColumnDishOfDay";
            this.gridColumnDishOfDay.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnDishOfDay.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            resources.ApplyResources(this.repositoryItemCheckEditDishOfDay, "repositoryItemCheckEditDishOfDay");
            this.repositoryItemCheckEditDishOfDay.Name = "repositoryItemCheckEditDishOfDay";
            this.repositoryItemCheckEditDishOfDay.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEditDishOfDay_CheckedChanged);
            this.gridColumnFlyerProgram.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnFlyerProgram, "gridColumnFlyerProgram");
            this.gridColumnFlyerProgram.ColumnEdit = this.repositoryItemCheckEditFlyerProgram;
            this.gridColumnFlyerProgram.FieldName = "IsFlyerProgram";
            this.gridColumnFlyerProgram.Name = "gridColumnFlyerProgram";
            this.gridColumnFlyerProgram.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnFlyerProgram.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            resources.ApplyResources(this.repositoryItemCheckEditFlyerProgram, "repositoryItemCheckEditFlyerProgram");
            this.repositoryItemCheckEditFlyerProgram.Name = "repositoryItemCheckEditFlyerProgram";
            this.repositoryItemCheckEditFlyerProgram.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEditFlyerProgram_CheckedChanged);
            this.gridColumnPlanMarkupPercent.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnPlanMarkupPercent, "gridColumnPlanMarkupPercent");
            this.gridColumnPlanMarkupPercent.DisplayFormat.FormatString = "n2";
            this.gridColumnPlanMarkupPercent.FieldName = "PlanMarkupPercent";
            this.gridColumnPlanMarkupPercent.Name = "gridColumnPlanMarkupPercent";
            this.gridColumnPlanMarkupPercent.OptionsColumn.AllowEdit = false;
            this.gridColumnTheoryMarkupPercent.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnTheoryMarkupPercent, "gridColumnTheoryMarkupPercent");
            this.gridColumnTheoryMarkupPercent.DisplayFormat.FormatString = "n2";
            this.gridColumnTheoryMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnTheoryMarkupPercent.FieldName = "TheoryMarkupPercentStr";
            this.gridColumnTheoryMarkupPercent.Name = "gridColumnTheoryMarkupPercent";
            this.gridColumnTheoryMarkupPercent.OptionsColumn.AllowEdit = false;
            this.gridColumnTheoryMarkupPercent.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.gridColumnCostPerUnit.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnCostPerUnit, "gridColumnCostPerUnit");
            this.gridColumnCostPerUnit.DisplayFormat.FormatString = "n2";
            this.gridColumnCostPerUnit.FieldName = "CostPerUnitStr";
            this.gridColumnCostPerUnit.Name = "gridColumnCostPerUnit";
            this.gridColumnCostPerUnit.OptionsColumn.AllowEdit = false;
            this.gridColumnCostPercent.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnCostPercent, "gridColumnCostPercent");
            this.gridColumnCostPercent.DisplayFormat.FormatString = "n2";
            this.gridColumnCostPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnCostPercent.FieldName = "CostPercentStr";
            this.gridColumnCostPercent.Name = "gridColumnCostPercent";
            this.gridColumnCostPercent.OptionsColumn.AllowEdit = false;
            this.gridColumnPriceChange.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnPriceChange, "gridColumnPriceChange");
            this.gridColumnPriceChange.DisplayFormat.FormatString = "n2";
            this.gridColumnPriceChange.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnPriceChange.FieldName = "PriceChangeSum";
            this.gridColumnPriceChange.Name = "gridColumnPriceChange";
            this.gridColumnPriceChange.OptionsColumn.AllowEdit = false;
            this.gridColumnPriceChange.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnIncludedInCategory.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnIncludedInCategory, "gridColumnIncludedInCategory");
            this.gridColumnIncludedInCategory.FieldName = "IncludedInCategoryStr";
            this.gridColumnIncludedInCategory.Name = "gridColumnIncludedInCategory";
            this.gridColumnIncludedInCategory.OptionsColumn.AllowEdit = false;
            this.gridColumnIncludedInCategory.OptionsColumn.ReadOnly = true;
            this.gridColumnTaxCategory.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnTaxCategory, "gridColumnTaxCategory");
            this.gridColumnTaxCategory.ColumnEdit = this.repositoryItemCompletionTaxCategory;
            this.gridColumnTaxCategory.FieldName = "TaxCategory";
            this.gridColumnTaxCategory.Name = "gridColumnTaxCategory";
            this.gridColumnTaxCategory.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemCompletionTaxCategory.AddIfNotExists = false;
            this.repositoryItemCompletionTaxCategory.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemCompletionTaxCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[2]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons"), resources.GetString("repositoryItemCompletionTaxCategory.Buttons1"), (int) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons2"), (bool) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons3"), (bool) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons4"), (bool) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons5"), (DevExpress.XtraEditors.ImageLocation) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons6"), (System.Drawing.Image) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons7"), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString("repositoryItemCompletionTaxCategory.Buttons8"), resources.GetObject("repositoryItemCompletionTaxCategory.Buttons9"), (DevExpress.Utils.SuperToolTip) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons10"), (bool) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons11")),
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons12"), resources.GetString("repositoryItemCompletionTaxCategory.Buttons13"), (int) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons14"), (bool) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons15"), (bool) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons16"), (bool) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons17"), (DevExpress.XtraEditors.ImageLocation) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons18"), (System.Drawing.Image) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons19"), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString("repositoryItemCompletionTaxCategory.Buttons20"), resources.GetObject("repositoryItemCompletionTaxCategory.Buttons21"), (DevExpress.Utils.SuperToolTip) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons22"), (bool) resources.GetObject("repositoryItemCompletionTaxCategory.Buttons23"))
            });
            this.repositoryItemCompletionTaxCategory.CurrentObject = null;
            this.repositoryItemCompletionTaxCategory.DataModel = null;
            this.repositoryItemCompletionTaxCategory.DropDownRows = 13;
            this.repositoryItemCompletionTaxCategory.ExactNameDeletedITemsShow = true;
            this.repositoryItemCompletionTaxCategory.FirstColumnWidth = 20;
            this.repositoryItemCompletionTaxCategory.HotTrackItems = false;
            this.repositoryItemCompletionTaxCategory.ImmediatePopup = true;
            this.repositoryItemCompletionTaxCategory.Name = "repositoryItemCompletionTaxCategory";
            resources.ApplyResources(this.repositoryItemCompletionTaxCategory, "repositoryItemCompletionTaxCategory");
            this.repositoryItemCompletionTaxCategory.ShowAddButton = true;
            this.repositoryItemCompletionTaxCategory.ShowClearButton = true;
            this.repositoryItemCompletionTaxCategory.ShowEditButton = true;
            this.repositoryItemCompletionTaxCategory.ShowFooter = false;
            this.repositoryItemCompletionTaxCategory.ShowHeader = false;
            this.repositoryItemCompletionTaxCategory.ShowPopupShadow = false;
            this.repositoryItemCompletionTaxCategory.SortData = true;
            this.repositoryItemCompletionTaxCategory.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemCompletionTaxCategory.ValidateOnEnterKey = true;
            this.repositoryItemCompletionTaxCategory.EditValueChanged += new System.EventHandler(this.repositoryItemCompletionTaxCategory_EditValueChanged);
            this.gridColumnIsTaxCategoryEnabled.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnIsTaxCategoryEnabled, "gridColumnIsTaxCategoryEnabled");
            this.gridColumnIsTaxCategoryEnabled.ColumnEdit = this.repositoryItemIsTaxCategoryEnabled;
            this.gridColumnIsTaxCategoryEnabled.FieldName = "IsTaxCategoryEnabled";
            this.gridColumnIsTaxCategoryEnabled.Name = "gridColumnIsTaxCategoryEnabled";
            this.gridColumnIsTaxCategoryEnabled.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemIsTaxCategoryEnabled.Name = "repositoryItemIsTaxCategoryEnabled";
            this.repositoryItemIsTaxCategoryEnabled.CheckedChanged += new System.EventHandler(this.repositoryItemIsTaxCategoryEnabled_CheckedChanged);
            this.contextMenuDocuments.Items.AddRange(new System.Windows.Forms.ToolStripItem[3]
            {
                this.toolStripMenuOrder,
                this.toolStripMenuPrise,
                this.toolStripMenuConsolidatedPriceList
            });
            this.contextMenuDocuments.Name = "contextMenuDocument";
            resources.ApplyResources(this.contextMenuDocuments, "contextMenuDocuments");
            this.toolStripMenuOrder.Name = "toolStripMenuOrder";
            resources.ApplyResources(this.toolStripMenuOrder, "toolStripMenuOrder");
            this.toolStripMenuOrder.Click += new System.EventHandler(this.toolStripMenuOrder_Click);
            this.toolStripMenuPrise.Name = "toolStripMenuPrise";
            resources.ApplyResources(this.toolStripMenuPrise, "toolStripMenuPrise");
            this.toolStripMenuPrise.Click += new System.EventHandler(this.toolStripMenuPrise_Click);
            this.toolStripMenuConsolidatedPriceList.Name = "toolStripMenuConsolidatedPriceList";
            resources.ApplyResources(this.toolStripMenuConsolidatedPriceList, "toolStripMenuConsolidatedPriceList");
            this.toolStripMenuConsolidatedPriceList.Click += new System.EventHandler(this.toolStripMenuConsolidatedPriceList_Click);
            this.contextMenuAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[7]
            {
                this.toolStripMenuExtraUnload,
                this.toolStripMenuCalculate,
                this.toolStripMenuCalculateForCategory,
                this.toolStripMenuFillByDeliveryData,
                this.toolStripMenuFillPriceColumn,
                this.menuItemAddProducts,
                this.PrintPriceTagsToolStripMenuItem
            });
            this.contextMenuAction.Name = "contextMenuAction";
            resources.ApplyResources(this.contextMenuAction, "contextMenuAction");
            this.toolStripMenuExtraUnload.Name = "toolStripMenuExtraUnload";
            resources.ApplyResources(this.toolStripMenuExtraUnload, "toolStripMenuExtraUnload");
            this.toolStripMenuExtraUnload.Click += new System.EventHandler(this.toolStripMenuExtraUnload_Click);
            this.toolStripMenuCalculate.Name = "toolStripMenuCalculate";
            resources.ApplyResources(this.toolStripMenuCalculate, "toolStripMenuCalculate");
            this.toolStripMenuCalculate.Click += new System.EventHandler(this.toolStripMenuCalculate_Click);
            this.toolStripMenuCalculateForCategory.Name = "toolStripMenuCalculateForCategory";
            resources.ApplyResources(this.toolStripMenuCalculateForCategory, "toolStripMenuCalculateForCategory");
            this.toolStripMenuCalculateForCategory.Click += new System.EventHandler(this.toolStripMenuCalculateForCategory_Click);
            this.toolStripMenuFillByDeliveryData.Name = "toolStripMenuFillByDeliveryData";
            resources.ApplyResources(this.toolStripMenuFillByDeliveryData, "toolStripMenuFillByDeliveryData");
            this.toolStripMenuFillByDeliveryData.Click += new System.EventHandler(this.toolStripMenuFillByDeliveryData_Click);
            this.toolStripMenuFillPriceColumn.Name = "toolStripMenuFillPriceColumn";
            resources.ApplyResources(this.toolStripMenuFillPriceColumn, "toolStripMenuFillPriceColumn");
            this.toolStripMenuFillPriceColumn.Click += new System.EventHandler(this.toolStripMenuFillPriceColumn_Click);
            this.menuItemAddProducts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[4]
            {
                this.menuItemAddDishes,
                this.menuItemAddDishesAndGoods,
                this.menuItemAddDishesAndPrepared,
                this.menuItemAddAllProducts
            });
            this.menuItemAddProducts.Name = "menuItemAddProducts";
            resources.ApplyResources(this.menuItemAddProducts, "menuItemAddProducts");
            this.menuItemAddDishes.Name = "menuItemAddDishes";
            resources.ApplyResources(this.menuItemAddDishes, "menuItemAddDishes");
            this.menuItemAddDishes.Click += new System.EventHandler(this.menuItemAddDishes_Click);
            this.menuItemAddDishesAndGoods.Name = "menuItemAddDishesAndGoods";
            resources.ApplyResources(this.menuItemAddDishesAndGoods, "menuItemAddDishesAndGoods");
            this.menuItemAddDishesAndGoods.Click += new System.EventHandler(this.menuItemAddDishesAndGoods_Click);
            this.menuItemAddDishesAndPrepared.Name = "menuItemAddDishesAndPrepared";
            resources.ApplyResources(this.menuItemAddDishesAndPrepared, "menuItemAddDishesAndPrepared");
            this.menuItemAddDishesAndPrepared.Click += new System.EventHandler(this.menuItemAddDishesAndPrepared_Click);
            this.menuItemAddAllProducts.Name = "menuItemAddAllProducts";
            resources.ApplyResources(this.menuItemAddAllProducts, "menuItemAddAllProducts");
            this.menuItemAddAllProducts.Click += new System.EventHandler(this.menuItemAddAllProducts_Click);
            this.PrintPriceTagsToolStripMenuItem.Name = "PrintPriceTagsToolStripMenuItem";
            resources.ApplyResources(this.PrintPriceTagsToolStripMenuItem, "PrintPriceTagsToolStripMenuItem");
            this.PrintPriceTagsToolStripMenuItem.Click += new System.EventHandler(this.PrintPriceTagsToolStripMenuItem_Click);
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(387, 148);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(166, 20);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem3";
            this.layoutControlItem1.Size = new System.Drawing.Size(387, 148);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(166, 20);
            this.toolStripMenuShowGoodReport.Name = "toolStripMenuShowGoodReport";
            resources.ApplyResources(this.toolStripMenuShowGoodReport, "toolStripMenuShowGoodReport");
            this.toolStripMenuShowGoodReport.Click += new System.EventHandler(this.toolStripMenuShowGoodReport_Click);
            this.toolStripItemSetIncludeAll.Name = "toolStripItemSetIncludeAll";
            resources.ApplyResources(this.toolStripItemSetIncludeAll, "toolStripItemSetIncludeAll");
            this.toolStripItemSetIncludeAll.Click += new System.EventHandler(this.toolStripItemSetIncludeAll_Click);
            this.toolStripItemSetExcludeAll.Name = "toolStripItemSetExcludeAll";
            resources.ApplyResources(this.toolStripItemSetExcludeAll, "toolStripItemSetExcludeAll");
            this.toolStripItemSetExcludeAll.Click += new System.EventHandler(this.toolStripItemSetExcludeAll_Click);
            this.toolStripItemSetInheritAll.Name = "toolStripItemSetInheritAll";
            resources.ApplyResources(this.toolStripItemSetInheritAll, "toolStripItemSetInheritAll");
            this.toolStripItemSetInheritAll.Click += new System.EventHandler(this.toolStripItemSetInheritAll_Click);
            this.toolStripItemIncludeForDepartments.Name = "toolStripItemIncludeForDepartments";
            resources.ApplyResources(this.toolStripItemIncludeForDepartments, "toolStripItemIncludeForDepartments");
            this.toolStripItemIncludeForDepartments.Click += new System.EventHandler(this.toolStripItemIncludeForDepartments_Click);
            this.toolStripItemExcludeForDepartments.Name = "toolStripItemExcludeForDepartments";
            resources.ApplyResources(this.toolStripItemExcludeForDepartments, "toolStripItemExcludeForDepartments");
            this.toolStripItemExcludeForDepartments.Click += new System.EventHandler(this.toolStripItemExcludeForDepartments_Click);
            this.toolStripItemSetInheritForDepartments.Name = "toolStripItemSetInheritForDepartments";
            resources.ApplyResources(this.toolStripItemSetInheritForDepartments, "toolStripItemSetInheritForDepartments");
            this.toolStripItemSetInheritForDepartments.Click += new System.EventHandler(this.toolStripItemSetInheritForDepartments_Click);
            resources.ApplyResources(this.tcCategories, "tcCategories");
            this.tcCategories.Name = "tcCategories";
            this.tcCategories.SelectedTabPage = this.pgBasePriceList;
            this.tcCategories.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[1]
            {
                this.pgBasePriceList
            });
            this.tcCategories.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcCategories_SelectedPageChanged);
            this.tcCategories.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tcCategories_SelectedPageChanging);
            this.pgBasePriceList.Controls.Add(this.splitMenu);
            this.pgBasePriceList.Controls.Add(this.panelLegend);
            this.pgBasePriceList.Name = "pgBasePriceList";
            resources.ApplyResources(this.pgBasePriceList, "pgBasePriceList");
            this.departmentPriceTree.ColumnsRemovingAvailable = true;
            this.departmentPriceTree.Cursor = System.Windows.Forms.Cursors.Default;
            this.departmentPriceTree.DataViewState = Brarovo.UI.Common.BrarovoDataViewState.Open;
            resources.ApplyResources(this.departmentPriceTree, "departmentPriceTree");
            this.departmentPriceTree.ImageDirection = Brarovo.UI.Common.BrarovoDataViewImageDirection.Vertical;
            this.departmentPriceTree.MenuItemsFactory = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            this.departmentPriceTree.Name = "departmentPriceTree";
            this.departmentPriceTree.NeedContextMenuBuild = false;
            this.departmentPriceTree.OnlyWorkingDepartments = false;
            this.departmentPriceTree.RestoreLayout = true;
            this.departmentPriceTree.ShowAddMenuItem = false;
            this.departmentPriceTree.ShowClipboardMenu = false;
            this.departmentPriceTree.ShowContextMenu = false;
            this.departmentPriceTree.ShowDeleteMenuItem = false;
            this.departmentPriceTree.ShowEditMenuItem = false;
            this.departmentPriceTree.ShowSearchControl = true;
            this.departmentPriceTree.UseMultyColumnSortHelper = false;
            resources.ApplyResources(this.panelLegend, "panelLegend");
            this.panelLegend.Controls.Add(this.labelNonDocumentItemLegend);
            this.panelLegend.Name = "panelLegend";
            this.labelNonDocumentItemLegend.Appearance.ForeColor = (System.Drawing.Color) resources.GetObject("labelNonDocumentItemLegend.Appearance.ForeColor");
            this.labelNonDocumentItemLegend.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelNonDocumentItemLegend, "labelNonDocumentItemLegend");
            this.labelNonDocumentItemLegend.Name = "labelNonDocumentItemLegend";
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.lblDocNum, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.textEditDocNum, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonDocument, 8, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonAction, 8, 0);
            this.tableLayoutPanel.Controls.Add(this.updateButton, 8, 2);
            this.tableLayoutPanel.Controls.Add(this.lblDateFrom, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.brarovoDateEditappliedFromDate, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblDateTo, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.brarovoDateEditAppliedToDate, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.lblSearch, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.brarovoSearchToolbar, 4, 3);
            this.tableLayoutPanel.Controls.Add(this.txtShortName, 4, 2);
            this.tableLayoutPanel.Controls.Add(this.lblShortName, 3, 2);
            this.tableLayoutPanel.Controls.Add(this.dropDownMemoComment, 4, 1);
            this.tableLayoutPanel.Controls.Add(this.lblComment, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.lblSchedule, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.lblDeletePreviousMenu, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.checkEditDeleteMenu, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.periodScheduleComboEdit, 4, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            resources.ApplyResources(this.lblDocNum, "lblDocNum");
            this.lblDocNum.Name = "lblDocNum";
            resources.ApplyResources(this.lblDateFrom, "lblDateFrom");
            this.lblDateFrom.Name = "lblDateFrom";
            resources.ApplyResources(this.lblDateTo, "lblDateTo");
            this.lblDateTo.Name = "lblDateTo";
            resources.ApplyResources(this.brarovoDateEditAppliedToDate, "brarovoDateEditAppliedToDate");
            this.brarovoDateEditAppliedToDate.Name = "brarovoDateEditAppliedToDate";
            this.brarovoDateEditAppliedToDate.Properties.AllowNull = true;
            this.brarovoDateEditAppliedToDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.brarovoDateEditAppliedToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("brarovoDateEditAppliedToDate.Properties.Buttons"))
            });
            this.brarovoDateEditAppliedToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
            this.brarovoDateEditAppliedToDate.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType) resources.GetObject("brarovoDateEditAppliedToDate.Properties.Mask.MaskType");
            this.brarovoDateEditAppliedToDate.Properties.ShowClearButton = true;
            this.brarovoDateEditAppliedToDate.EditValueChanged += new System.EventHandler(this.brarovoDateEditAppliedToDate_EditValueChanged);
            resources.ApplyResources(this.dropDownMemoComment, "dropDownMemoComment");
            this.dropDownMemoComment.EditText = null;
            this.dropDownMemoComment.Name = "dropDownMemoComment";
            this.dropDownMemoComment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("dropDownMemoComment.Properties.Buttons"))
            });
            this.dropDownMemoComment.Properties.MaxLength = 255;
            this.dropDownMemoComment.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dropDownMemoComment.Properties.ShowIcon = false;
            this.dropDownMemoComment.EditValueChanged += new System.EventHandler(this.dropDownMemoComment_EditValueChanged);
            resources.ApplyResources(this.checkEditDeleteMenu, "checkEditDeleteMenu");
            this.checkEditDeleteMenu.Name = "checkEditDeleteMenu";
            this.checkEditDeleteMenu.Properties.Caption = resources.GetString("checkEditDeleteMenu.Properties.Caption");
            this.checkEditDeleteMenu.EditValueChanged += new System.EventHandler(this.checkEditDeleteMenu_EditValueChanged);
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.Name = "lblSearch";
            resources.ApplyResources(this.buttonAction, "buttonAction");
            this.buttonAction.Image = (System.Drawing.Image) resources.GetObject("buttonAction.Image");
            this.buttonAction.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonAction.Name = "buttonAction";
            this.buttonAction.ShowToolTips = false;
            this.buttonAction.Click += new System.EventHandler(this.buttonAction_Click);
            resources.ApplyResources(this.buttonDocument, "buttonDocument");
            this.buttonDocument.Image = (System.Drawing.Image) resources.GetObject("buttonDocument.Image");
            this.buttonDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonDocument.Name = "buttonDocument";
            this.buttonDocument.ShowToolTips = false;
            this.buttonDocument.Click += new System.EventHandler(this.buttonDocument_Click);
            resources.ApplyResources(this.brarovoSearchToolbar, "brarovoSearchToolbar");
            this.brarovoSearchToolbar.CaptionVisible = false;
            this.tableLayoutPanel.SetColumnSpan(this.brarovoSearchToolbar, 2);
            this.brarovoSearchToolbar.HasSearchResult = false;
            this.brarovoSearchToolbar.MenuChangesDocumentEditor = null;
            this.brarovoSearchToolbar.Name = "brarovoSearchToolbar";
            resources.ApplyResources(this.updateButton, "updateButton");
            this.updateButton.Name = "updateButton";
            this.updateButton.SubscribedControls = (Brarovo.Framework.UI.Common.ActiveButton.SubscribedControlWrap[]) null;
            this.updateButton.Type = Brarovo.Framework.UI.Common.ActiveButtonType.Control;
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            resources.ApplyResources(this.brarovoDateEditappliedFromDate, "brarovoDateEditappliedFromDate");
            this.brarovoDateEditappliedFromDate.Name = "brarovoDateEditappliedFromDate";
            this.brarovoDateEditappliedFromDate.Properties.AllowNull = true;
            this.brarovoDateEditappliedFromDate.Properties.Appearance.BackColor = (System.Drawing.Color) resources.GetObject("brarovoDateEditappliedFromDate.Properties.Appearance.BackColor");
            this.brarovoDateEditappliedFromDate.Properties.Appearance.Options.UseBackColor = true;
            this.brarovoDateEditappliedFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("brarovoDateEditappliedFromDate.Properties.Buttons"))
            });
            this.brarovoDateEditappliedFromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
            this.brarovoDateEditappliedFromDate.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType) resources.GetObject("brarovoDateEditappliedFromDate.Properties.Mask.MaskType");
            this.brarovoDateEditappliedFromDate.Properties.ShowClearButton = false;
            this.brarovoDateEditappliedFromDate.EditValueChanged += new System.EventHandler(this.brarovoDateEditappliedFromDate_EditValueChanged);
            resources.ApplyResources(this.textEditDocNum, "textEditDocNum");
            this.textEditDocNum.DisableValidationOnLostFocus = false;
            this.textEditDocNum.Name = "textEditDocNum";
            this.textEditDocNum.Properties.AllowNegativNumber = false;
            this.textEditDocNum.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEditDocNum.Properties.Appearance.BackColor = (System.Drawing.Color) resources.GetObject("textEditDocNum.Properties.Appearance.BackColor");
            this.textEditDocNum.Properties.Appearance.Options.UseBackColor = true;
            this.textEditDocNum.EditValueChanged += new System.EventHandler(this.textEditDocNum_EditValueChanged);
            this.textEditDocNum.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEditDocNum_EditValueChanging);
            resources.ApplyResources(this.txtShortName, "txtShortName");
            this.txtShortName.EditText = "";
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Properties.Appearance.BackColor = (System.Drawing.Color) resources.GetObject("txtShortName.Properties.Appearance.BackColor");
            this.txtShortName.Properties.Appearance.Options.UseBackColor = true;
            this.txtShortName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("txtShortName.Properties.Buttons"))
            });
            this.txtShortName.Properties.MaxLength = 30;
            this.txtShortName.EditValueChanged += new System.EventHandler(this.txtShortName_EditValueChanged);
            resources.ApplyResources(this.lblShortName, "lblShortName");
            this.lblShortName.Appearance.Options.UseTextOptions = true;
            this.lblShortName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblShortName.Name = "lblShortName";
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Name = "lblComment";
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.buttonGenerate);
            this.panelBottom.Controls.Add(this.checkEditStatus);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Controls.Add(this.buttonSave);
            this.panelBottom.Name = "panelBottom";
            resources.ApplyResources(this.buttonGenerate, "buttonGenerate");
            this.buttonGenerate.Name = "buttonGenerate";
            resources.ApplyResources(this.checkEditStatus, "checkEditStatus");
            this.checkEditStatus.Name = "checkEditStatus";
            this.checkEditStatus.Properties.Caption = resources.GetString("checkEditStatus.Properties.Caption");
            this.checkEditStatus.CheckedChanged += new System.EventHandler(this.checkEditStatus_CheckedChanged);
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.gridColumnTaxCategoryBefore.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnTaxCategoryBefore, "gridColumnTaxCategoryBefore");
            this.gridColumnTaxCategoryBefore.FieldName = "TaxCategoryBefore";
            this.gridColumnTaxCategoryBefore.Name = "gridColumnTaxCategoryBefore";
            this.gridColumnTaxCategoryBefore.OptionsColumn.AllowEdit = false;
            this.gridColumnTaxCategoryBefore.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnTaxCategoryBefore.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.lblSchedule, "lblSchedule");
            this.lblSchedule.Name = "lblSchedule";
            this.periodScheduleComboEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.Default;
            resources.ApplyResources(this.periodScheduleComboEdit, "periodScheduleComboEdit");
            this.periodScheduleComboEdit.Name = "periodScheduleComboEdit";
            this.periodScheduleComboEdit.ReadOnly = false;
            this.periodScheduleComboEdit.EditValueChanged += new System.EventHandler<System.EventArgs>(this.periodScheduleComboEdit_EditValueChanged);
            this.periodScheduleComboEdit.EditValueChanging += new System.EventHandler<DevExpress.XtraEditors.Controls.ChangingEventArgs>(this.periodScheduleComboEdit_EditValueChanging);
            resources.ApplyResources(this.lblDeletePreviousMenu, "lblDeletePreviousMenu");
            this.lblDeletePreviousMenu.Name = "lblDeletePreviousMenu";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.tcCategories);
            this.Controls.Add(this.panelBottom);
            this.Name = nameof (MenuChangesDocumentEditor);
            this.Load += new System.EventHandler(this.MenuChangesDocumentEditor_Load);
            ((System.ComponentModel.ISupportInitialize) (this.splitMenu)).EndInit();
            this.splitMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.viewItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCompletionCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCompletionBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemComboBoxProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemProductSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemPriceEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCheckEditIncluded)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCheckEditDishOfDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCheckEditFlyerProgram)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCompletionTaxCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemIsTaxCategoryEnabled)).EndInit();
            this.contextMenuDocuments.ResumeLayout(false);
            this.contextMenuAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem1)).EndInit();
            this.tcCategories.EndInit();
            this.tcCategories.ResumeLayout(false);
            this.pgBasePriceList.ResumeLayout(false);
            this.pgBasePriceList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.departmentPriceTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.panelLegend)).EndInit();
            this.panelLegend.ResumeLayout(false);
            this.panelLegend.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.brarovoDateEditAppliedToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.brarovoDateEditAppliedToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.dropDownMemoComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditDeleteMenu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.brarovoDateEditappliedFromDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.brarovoDateEditappliedFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditDocNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtShortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.checkEditStatus.Properties)).EndInit();
            this.ResumeLayout(false);
        }
  }
}
