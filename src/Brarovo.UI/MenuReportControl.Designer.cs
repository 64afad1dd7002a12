namespace Brarovo.UI
{
    partial class MenuReportControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuReportControl));
            Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory defaultMenuItemsFactory1 = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            this.brarovoDateEdit = new Brarovo.UI.Common.BrarovoDateEdit();
            this.completionPriceCategory = new Brarovo.UI.Common.BrarovoCompletion();
            this.popupMenuAction = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrintSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrintPrice = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barCustomTemplates = new DevExpress.XtraBars.BarSubItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.activeButton = new Brarovo.Framework.UI.Common.ActiveButton();
            this.brarovoGrid = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.gridView = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
            this.gridColumnProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnProductSize = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnScheduleName = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnSchedulePeriods = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNextPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNextPriceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDocumentNumber = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelDate = new DevExpress.XtraEditors.LabelControl();
            this.labelPriceCategory = new DevExpress.XtraEditors.LabelControl();
            this.comboDepartment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelDepartment = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbSchedules = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.buttonActions = new DevExpress.XtraEditors.DropDownButton();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionPriceCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSchedules.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // brarovoDateEdit
            // 
            resources.ApplyResources(this.brarovoDateEdit, "brarovoDateEdit");
            this.brarovoDateEdit.Name = "brarovoDateEdit";
            this.brarovoDateEdit.Properties.AllowNull = true;
            this.brarovoDateEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("brarovoDateEdit.Properties.Appearance.BackColor")));
            this.brarovoDateEdit.Properties.Appearance.Options.UseBackColor = true;
            this.brarovoDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("brarovoDateEdit.Properties.Buttons"))))});
            this.brarovoDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.brarovoDateEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("brarovoDateEdit.Properties.Mask.MaskType")));
            this.brarovoDateEdit.Properties.ShowClearButton = false;
            this.brarovoDateEdit.EditValueChanged += new System.EventHandler(this.SetChanged);
            // 
            // completionPriceCategory
            // 
            resources.ApplyResources(this.completionPriceCategory, "completionPriceCategory");
            this.tableLayoutPanel.SetColumnSpan(this.completionPriceCategory, 2);
            this.completionPriceCategory.EnterMoveNextControl = true;
            this.completionPriceCategory.Name = "completionPriceCategory";
            this.completionPriceCategory.Properties.AddIfNotExists = false;
            this.completionPriceCategory.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.completionPriceCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionPriceCategory.Properties.Buttons"))))});
            this.completionPriceCategory.Properties.CurrentObject = null;
            this.completionPriceCategory.Properties.DataModel = null;
            this.completionPriceCategory.Properties.DropDownRows = 13;
            this.completionPriceCategory.Properties.ExactNameDeletedITemsShow = true;
            this.completionPriceCategory.Properties.FirstColumnWidth = 20;
            this.completionPriceCategory.Properties.HotTrackItems = false;
            this.completionPriceCategory.Properties.ImmediatePopup = true;
            this.completionPriceCategory.Properties.NullText = resources.GetString("completionPriceCategory.Properties.NullText");
            this.completionPriceCategory.Properties.ShowAddButton = false;
            this.completionPriceCategory.Properties.ShowEditButton = false;
            this.completionPriceCategory.Properties.ShowFooter = false;
            this.completionPriceCategory.Properties.ShowHeader = false;
            this.completionPriceCategory.Properties.ShowPopupShadow = false;
            this.completionPriceCategory.Properties.SortData = true;
            this.completionPriceCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionPriceCategory.Properties.ValidateOnEnterKey = true;
            this.completionPriceCategory.EditValueChanged += new System.EventHandler(this.SetChanged);
            // 
            // popupMenuAction
            // 
            this.popupMenuAction.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExcel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrintSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrintPrice, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExpandAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCustomTemplates, true)});
            this.popupMenuAction.Manager = this.barManager;
            this.popupMenuAction.Name = "popupMenuAction";
            this.popupMenuAction.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuAction_BeforePopup);
            // 
            // barButtonItemCopy
            // 
            resources.ApplyResources(this.barButtonItemCopy, "barButtonItemCopy");
            this.barButtonItemCopy.Id = 7;
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
            // 
            // barButtonItemExcel
            // 
            resources.ApplyResources(this.barButtonItemExcel, "barButtonItemExcel");
            this.barButtonItemExcel.Id = 0;
            this.barButtonItemExcel.Name = "barButtonItemExcel";
            this.barButtonItemExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExcel_ItemClick);
            // 
            // barButtonItemPrint
            // 
            resources.ApplyResources(this.barButtonItemPrint, "barButtonItemPrint");
            this.barButtonItemPrint.Id = 1;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
            // 
            // barButtonItemPrintSelected
            // 
            resources.ApplyResources(this.barButtonItemPrintSelected, "barButtonItemPrintSelected");
            this.barButtonItemPrintSelected.Id = 3;
            this.barButtonItemPrintSelected.Name = "barButtonItemPrintSelected";
            this.barButtonItemPrintSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrintSelected_ItemClick);
            // 
            // barButtonItemPrintPrice
            // 
            resources.ApplyResources(this.barButtonItemPrintPrice, "barButtonItemPrintPrice");
            this.barButtonItemPrintPrice.Id = 2;
            this.barButtonItemPrintPrice.Name = "barButtonItemPrintPrice";
            this.barButtonItemPrintPrice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrintPrice_ItemClick);
            // 
            // barButtonItemExpandAll
            // 
            resources.ApplyResources(this.barButtonItemExpandAll, "barButtonItemExpandAll");
            this.barButtonItemExpandAll.Id = 4;
            this.barButtonItemExpandAll.Name = "barButtonItemExpandAll";
            this.barButtonItemExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExpandAll_ItemClick);
            // 
            // barButtonItemCollapseAll
            // 
            resources.ApplyResources(this.barButtonItemCollapseAll, "barButtonItemCollapseAll");
            this.barButtonItemCollapseAll.Id = 5;
            this.barButtonItemCollapseAll.Name = "barButtonItemCollapseAll";
            this.barButtonItemCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCollapseAll_ItemClick);
            // 
            // barCustomTemplates
            // 
            resources.ApplyResources(this.barCustomTemplates, "barCustomTemplates");
            this.barCustomTemplates.Id = 6;
            this.barCustomTemplates.Name = "barCustomTemplates";
            // 
            // barManager
            // 
            this.barManager.DockingEnabled = false;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemExcel,
            this.barButtonItemPrint,
            this.barButtonItemPrintPrice,
            this.barButtonItemPrintSelected,
            this.barButtonItemExpandAll,
            this.barButtonItemCollapseAll,
            this.barCustomTemplates,
            this.barButtonItemCopy});
            this.barManager.MaxItemId = 8;
            // 
            // activeButton
            // 
            this.activeButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("activeButton.Appearance.Font")));
            this.activeButton.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.activeButton, "activeButton");
            this.activeButton.Name = "activeButton";
            this.activeButton.SubscribedControls = new Brarovo.Framework.UI.Common.ActiveButton.SubscribedControlWrap[0];
            this.activeButton.Type = Brarovo.Framework.UI.Common.ActiveButtonType.Refresh;
            this.activeButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // brarovoGrid
            // 
            this.brarovoGrid.ColumnsRemovingAvailable = true;
            this.brarovoGrid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.brarovoGrid, "brarovoGrid");
            this.brarovoGrid.MainView = this.gridView;
            this.brarovoGrid.MenuItemsFactory = defaultMenuItemsFactory1;
            this.brarovoGrid.Name = "brarovoGrid";
            this.brarovoGrid.RestoreLayout = true;
            this.brarovoGrid.ShowAddMenuItem = false;
            this.brarovoGrid.ShowClipboardMenu = false;
            this.brarovoGrid.ShowContextMenu = false;
            this.brarovoGrid.ShowDeleteMenuItem = false;
            this.brarovoGrid.ShowEditMenuItem = false;
            this.brarovoGrid.UseFieldChooser = true;
            this.brarovoGrid.UseMultyColumnSortHelper = false;
            this.brarovoGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.AllowCopy = true;
            this.gridView.AllowCut = true;
            this.gridView.AllowPaste = true;
            this.gridView.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.FocusedCell.BackColor")));
            this.gridView.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.FocusedCell.ForeColor")));
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.FocusedRow.BackColor")));
            this.gridView.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.FocusedRow.ForeColor")));
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.HideSelectionRow.BackColor")));
            this.gridView.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.HideSelectionRow.ForeColor")));
            this.gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.HorzLine.BackColor")));
            this.gridView.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.HorzLine.ForeColor")));
            this.gridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridView.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.OddRow.BackColor")));
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.SelectedRow.BackColor")));
            this.gridView.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.SelectedRow.ForeColor")));
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnProduct,
            this.gridColumnProductSize,
            this.gridColumnScheduleName,
            this.gridColumnSchedulePeriods,
            this.gridColumnPrice,
            this.gridColumnNextPrice,
            this.gridColumnNextPriceDate,
            this.gridColumnCategory,
            this.gridColumnDocumentNumber});
            this.gridView.GridControl = this.brarovoGrid;
            this.gridView.GroupCount = 1;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsFilter.AllowMRUFilterList = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnCategory, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnProduct, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            // 
            // gridColumnProduct
            // 
            resources.ApplyResources(this.gridColumnProduct, "gridColumnProduct");
            this.gridColumnProduct.FieldName = "Name";
            this.gridColumnProduct.Name = "gridColumnProduct";
            this.gridColumnProduct.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumnProduct.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // gridColumnProductSize
            // 
            this.gridColumnProductSize.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnProductSize, "gridColumnProductSize");
            this.gridColumnProductSize.FieldName = "Size";
            this.gridColumnProductSize.Name = "gridColumnProductSize";
            // 
            // gridColumnScheduleName
            // 
            this.gridColumnScheduleName.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnScheduleName, "gridColumnScheduleName");
            this.gridColumnScheduleName.FieldName = "ScheduleName";
            this.gridColumnScheduleName.Name = "gridColumnScheduleName";
            // 
            // gridColumnSchedulePeriods
            // 
            this.gridColumnSchedulePeriods.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnSchedulePeriods, "gridColumnSchedulePeriods");
            this.gridColumnSchedulePeriods.FieldName = "SchedulePeriods";
            this.gridColumnSchedulePeriods.Name = "gridColumnSchedulePeriods";
            // 
            // gridColumnPrice
            // 
            resources.ApplyResources(this.gridColumnPrice, "gridColumnPrice");
            this.gridColumnPrice.DisplayFormat.FormatString = "n2";
            this.gridColumnPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnPrice.FieldName = "Price";
            this.gridColumnPrice.Name = "gridColumnPrice";
            // 
            // gridColumnNextPrice
            // 
            resources.ApplyResources(this.gridColumnNextPrice, "gridColumnNextPrice");
            this.gridColumnNextPrice.DisplayFormat.FormatString = "n2";
            this.gridColumnNextPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnNextPrice.FieldName = "NextPrice";
            this.gridColumnNextPrice.Name = "gridColumnNextPrice";
            // 
            // gridColumnNextPriceDate
            // 
            resources.ApplyResources(this.gridColumnNextPriceDate, "gridColumnNextPriceDate");
            this.gridColumnNextPriceDate.DisplayFormat.FormatString = "d";
            this.gridColumnNextPriceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnNextPriceDate.FieldName = "NextPriceDate";
            this.gridColumnNextPriceDate.Name = "gridColumnNextPriceDate";
            // 
            // gridColumnCategory
            // 
            resources.ApplyResources(this.gridColumnCategory, "gridColumnCategory");
            this.gridColumnCategory.FieldName = "Group";
            this.gridColumnCategory.Name = "gridColumnCategory";
            this.gridColumnCategory.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumnCategory.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // gridColumnDocumentNumber
            // 
            this.gridColumnDocumentNumber.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnDocumentNumber, "gridColumnDocumentNumber");
            this.gridColumnDocumentNumber.FieldName = "DocumentNumber";
            this.gridColumnDocumentNumber.Name = "gridColumnDocumentNumber";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.labelDate, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.brarovoDateEdit, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.activeButton, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.labelPriceCategory, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.completionPriceCategory, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.comboDepartment, 5, 1);
            this.tableLayoutPanel.Controls.Add(this.labelDepartment, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.labelControl1, 6, 1);
            this.tableLayoutPanel.Controls.Add(this.cmbSchedules, 7, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonActions, 3, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            // 
            // labelPriceCategory
            // 
            resources.ApplyResources(this.labelPriceCategory, "labelPriceCategory");
            this.labelPriceCategory.Name = "labelPriceCategory";
            // 
            // comboDepartment
            // 
            resources.ApplyResources(this.comboDepartment, "comboDepartment");
            this.comboDepartment.Name = "comboDepartment";
            this.comboDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboDepartment.Properties.Buttons"))))});
            this.comboDepartment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboDepartment.EditValueChanged += new System.EventHandler(this.SetChanged);
            // 
            // labelDepartment
            // 
            resources.ApplyResources(this.labelDepartment, "labelDepartment");
            this.tableLayoutPanel.SetColumnSpan(this.labelDepartment, 2);
            this.labelDepartment.Name = "labelDepartment";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // cmbSchedules
            // 
            resources.ApplyResources(this.cmbSchedules, "cmbSchedules");
            this.cmbSchedules.Name = "cmbSchedules";
            this.cmbSchedules.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbSchedules.Properties.Buttons"))))});
            this.cmbSchedules.Properties.SelectAllItemCaption = resources.GetString("cmbSchedules.Properties.SelectAllItemCaption");
            this.cmbSchedules.EditValueChanged += new System.EventHandler(this.SetChanged);
            this.cmbSchedules.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cmbSchedules_CustomDisplayText);
            // 
            // buttonActions
            // 
            this.buttonActions.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.buttonActions.DropDownControl = this.popupMenuAction;
            resources.ApplyResources(this.buttonActions, "buttonActions");
            this.buttonActions.MenuManager = this.barManager;
            this.buttonActions.Name = "buttonActions";
            // 
            // MenuReportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.brarovoGrid);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "MenuReportControl";
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionPriceCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSchedules.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid brarovoGrid;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView gridView;
        private Brarovo.Framework.UI.Common.ActiveButton activeButton;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnProduct;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPrice;
        private Brarovo.UI.Common.BrarovoDateEdit brarovoDateEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNextPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNextPriceDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCategory;
        private Brarovo.UI.Common.BrarovoCompletion completionPriceCategory;
        private DevExpress.XtraBars.PopupMenu popupMenuAction;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExcel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrintSelected;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrintPrice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.LabelControl labelDate;
        private DevExpress.XtraEditors.LabelControl labelDepartment;
        private DevExpress.XtraEditors.LabelControl labelPriceCategory;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExpandAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCollapseAll;
        private DevExpress.XtraEditors.ComboBoxEdit comboDepartment;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnScheduleName;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnSchedulePeriods;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cmbSchedules;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnDocumentNumber;
        private DevExpress.XtraBars.BarSubItem barCustomTemplates;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnProductSize;
        private DevExpress.XtraEditors.DropDownButton buttonActions;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
    }
}
