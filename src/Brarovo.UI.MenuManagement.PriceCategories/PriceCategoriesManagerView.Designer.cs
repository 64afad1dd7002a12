namespace Brarovo.UI.MenuManagement.PriceCategories
{
	partial class PriceCategoriesManagerView
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceCategoriesManagerView));
			Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory defaultMenuItemsFactory1 = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
			this.checkShowDeleted = new DevExpress.XtraEditors.CheckEdit();
			this.buttonNew = new DevExpress.XtraEditors.SimpleButton();
			this.gridCategories = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
			this.gridViewCategories = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
			this.columnCode = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
			this.columnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnIsManual = new DevExpress.XtraGrid.Columns.GridColumn();
			this.buttonActions = new DevExpress.XtraEditors.SimpleButton();
			this.popupMenuActions = new DevExpress.XtraBars.PopupMenu(this.components);
			this.barButtonAddCategory = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonEditCategory = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonDeleteCategory = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonRestore = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonExportToExcel = new DevExpress.XtraBars.BarButtonItem();
			this.barCheckItemShowDeleted = new DevExpress.XtraBars.BarCheckItem();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.buttonUpdate = new Brarovo.Framework.UI.Common.ActiveButton();
			((System.ComponentModel.ISupportInitialize)(this.checkShowDeleted.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCategories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewCategories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.SuspendLayout();
			// 
			// checkShowDeleted
			// 
			resources.ApplyResources(this.checkShowDeleted, "checkShowDeleted");
			this.checkShowDeleted.Name = "checkShowDeleted";
			this.checkShowDeleted.Properties.Caption = resources.GetString("checkShowDeleted.Properties.Caption");
			this.checkShowDeleted.CheckedChanged += new System.EventHandler(this.checkDeleted_CheckedChanged);
			// 
			// buttonNew
			// 
			resources.ApplyResources(this.buttonNew, "buttonNew");
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// gridCategories
			// 
			resources.ApplyResources(this.gridCategories, "gridCategories");
			this.gridCategories.ColumnsRemovingAvailable = false;
			this.gridCategories.EmbeddedNavigator.Name = "";
			this.gridCategories.MainView = this.gridViewCategories;
			this.gridCategories.MenuItemsFactory = defaultMenuItemsFactory1;
			this.gridCategories.Name = "gridCategories";
			this.gridCategories.RestoreLayout = true;
			this.gridCategories.SaveLayout = false;
			this.gridCategories.ShowAddMenuItem = false;
			this.gridCategories.ShowClipboardMenu = false;
			this.gridCategories.ShowContextMenu = false;
			this.gridCategories.ShowDeleteMenuItem = false;
			this.gridCategories.ShowEditMenuItem = false;
			this.gridCategories.UseMultyColumnSortHelper = false;
			this.gridCategories.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewCategories});
			this.gridCategories.DoubleClick += new System.EventHandler(this.gridCategories_DoubleClick);
			this.gridCategories.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCategories_KeyDown);
			// 
			// gridViewCategories
			// 
			this.gridViewCategories.AllowCopy = false;
			this.gridViewCategories.AllowCut = false;
			this.gridViewCategories.AllowPaste = false;
			this.gridViewCategories.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewCategories.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.gridViewCategories.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gridViewCategories.Appearance.FocusedCell.Options.UseForeColor = true;
			this.gridViewCategories.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewCategories.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewCategories.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewCategories.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridViewCategories.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gridViewCategories.Appearance.HeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
			this.gridViewCategories.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.gridViewCategories.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewCategories.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewCategories.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridViewCategories.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gridViewCategories.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.gridViewCategories.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.gridViewCategories.Appearance.HorzLine.Options.UseBackColor = true;
			this.gridViewCategories.Appearance.HorzLine.Options.UseForeColor = true;
			this.gridViewCategories.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.gridViewCategories.Appearance.OddRow.Options.UseBackColor = true;
			this.gridViewCategories.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewCategories.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewCategories.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewCategories.Appearance.SelectedRow.Options.UseForeColor = true;
			this.gridViewCategories.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.columnCode,
			this.columnName,
			this.columnIsManual});
			this.gridViewCategories.GridControl = this.gridCategories;
			this.gridViewCategories.Name = "gridViewCategories";
			this.gridViewCategories.OptionsBehavior.Editable = false;
			this.gridViewCategories.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewCategories.OptionsFilter.AllowColumnMRUFilterList = false;
			this.gridViewCategories.OptionsFilter.AllowFilterEditor = false;
			this.gridViewCategories.OptionsFilter.AllowMRUFilterList = false;
			this.gridViewCategories.OptionsMenu.EnableColumnMenu = false;
			this.gridViewCategories.OptionsMenu.EnableFooterMenu = false;
			this.gridViewCategories.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewCategories.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewCategories.OptionsSelection.MultiSelect = true;
			this.gridViewCategories.OptionsView.ColumnAutoWidth = false;
			this.gridViewCategories.OptionsView.EnableAppearanceOddRow = true;
			this.gridViewCategories.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridViewCategories.OptionsView.ShowGroupPanel = false;
			this.gridViewCategories.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.columnName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewCategories.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewCategories_RowCellStyle);
			this.gridViewCategories.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewCategories_ShowGridMenu);
			// 
			// columnCode
			// 
			this.columnCode.BoundedDataId = null;
			resources.ApplyResources(this.columnCode, "columnCode");
			this.columnCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.columnCode.FieldName = "Code";
			this.columnCode.Name = "columnCode";
			// 
			// columnName
			// 
			resources.ApplyResources(this.columnName, "columnName");
			this.columnName.FieldName = "Name";
			this.columnName.Name = "columnName";
			this.columnName.OptionsColumn.AllowMove = false;
			this.columnName.OptionsFilter.AllowAutoFilter = false;
			this.columnName.OptionsFilter.AllowFilter = false;
			// 
			// columnIsManual
			// 
			resources.ApplyResources(this.columnIsManual, "columnIsManual");
			this.columnIsManual.FieldName = "AssignableManually";
			this.columnIsManual.Name = "columnIsManual";
			this.columnIsManual.OptionsColumn.AllowMove = false;
			this.columnIsManual.OptionsFilter.AllowAutoFilter = false;
			this.columnIsManual.OptionsFilter.AllowFilter = false;
			// 
			// buttonActions
			// 
			this.buttonActions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			resources.ApplyResources(this.buttonActions, "buttonActions");
			this.buttonActions.Name = "buttonActions";
			this.buttonActions.Click += new System.EventHandler(this.buttonActions_Click);
			// 
			// popupMenuActions
			// 
			this.popupMenuActions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddCategory),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonEditCategory),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteCategory),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRestore),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonExportToExcel),
			new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemShowDeleted)});
			this.popupMenuActions.Manager = this.barManager;
			this.popupMenuActions.Name = "popupMenuActions";
			// 
			// barButtonAddCategory
			// 
			resources.ApplyResources(this.barButtonAddCategory, "barButtonAddCategory");
			this.barButtonAddCategory.Id = 0;
			this.barButtonAddCategory.Name = "barButtonAddCategory";
			this.barButtonAddCategory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddCategory_ItemClick);
			// 
			// barButtonEditCategory
			// 
			resources.ApplyResources(this.barButtonEditCategory, "barButtonEditCategory");
			this.barButtonEditCategory.Id = 34;
			this.barButtonEditCategory.Name = "barButtonEditCategory";
			this.barButtonEditCategory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEditCategory_ItemClick);
			// 
			// barButtonDeleteCategory
			// 
			resources.ApplyResources(this.barButtonDeleteCategory, "barButtonDeleteCategory");
			this.barButtonDeleteCategory.Id = 35;
			this.barButtonDeleteCategory.Name = "barButtonDeleteCategory";
			this.barButtonDeleteCategory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteCategory_ItemClick);
			// 
			// barButtonRestore
			// 
			resources.ApplyResources(this.barButtonRestore, "barButtonRestore");
			this.barButtonRestore.Id = 36;
			this.barButtonRestore.Name = "barButtonRestore";
			this.barButtonRestore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRestore_ItemClick);
			// 
			// barButtonExportToExcel
			// 
			resources.ApplyResources(this.barButtonExportToExcel, "barButtonExportToExcel");
			this.barButtonExportToExcel.Id = 37;
			this.barButtonExportToExcel.Name = "barButtonExportToExcel";
			this.barButtonExportToExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExportToExcel_ItemClick);
			// 
			// barCheckItemShowDeleted
			// 
			resources.ApplyResources(this.barCheckItemShowDeleted, "barCheckItemShowDeleted");
			this.barCheckItemShowDeleted.Id = 39;
			this.barCheckItemShowDeleted.Name = "barCheckItemShowDeleted";
			this.barCheckItemShowDeleted.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemShowDeleted_CheckedChanged);
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.barButtonAddCategory,
			this.barButtonEditCategory,
			this.barButtonDeleteCategory,
			this.barButtonRestore,
			this.barButtonExportToExcel,
			this.barCheckItemShowDeleted});
			this.barManager.MaxItemId = 40;
			// 
			// buttonUpdate
			// 
			resources.ApplyResources(this.buttonUpdate, "buttonUpdate");
			this.buttonUpdate.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.SubscribedControls = null;
			this.buttonUpdate.Type = default(Brarovo.Framework.UI.Common.ActiveButtonType);
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			// 
			// PriceCategoriesManagerView
			// 
			this.Controls.Add(this.buttonUpdate);
			this.Controls.Add(this.buttonActions);
			this.Controls.Add(this.checkShowDeleted);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.gridCategories);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MinimumSize = new System.Drawing.Size(558, 0);
			this.Name = "PriceCategoriesManagerView";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.checkShowDeleted.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.CheckEdit checkShowDeleted;
		private DevExpress.XtraEditors.SimpleButton buttonNew;
		private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid gridCategories;
		private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView gridViewCategories;
		private DevExpress.XtraGrid.Columns.GridColumn columnName;
		private DevExpress.XtraGrid.Columns.GridColumn columnIsManual;
		protected DevExpress.XtraEditors.SimpleButton buttonActions;
		private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnCode;
		protected DevExpress.XtraBars.PopupMenu popupMenuActions;
		protected DevExpress.XtraBars.BarManager barManager;
		protected DevExpress.XtraBars.BarDockControl barDockControlTop;
		protected DevExpress.XtraBars.BarDockControl barDockControlBottom;
		protected DevExpress.XtraBars.BarDockControl barDockControlLeft;
		protected DevExpress.XtraBars.BarDockControl barDockControlRight;
		protected DevExpress.XtraBars.BarButtonItem barButtonAddCategory;
		private DevExpress.XtraBars.BarButtonItem barButtonEditCategory;
		private DevExpress.XtraBars.BarButtonItem barButtonDeleteCategory;
		private DevExpress.XtraBars.BarButtonItem barButtonRestore;
		private DevExpress.XtraBars.BarButtonItem barButtonExportToExcel;
		private DevExpress.XtraBars.BarCheckItem barCheckItemShowDeleted;
		private Brarovo.Framework.UI.Common.ActiveButton buttonUpdate;
	}
}
