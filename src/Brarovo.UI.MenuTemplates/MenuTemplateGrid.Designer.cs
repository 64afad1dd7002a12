namespace Brarovo.UI.MenuTemplates
{
  partial class MenuTemplateGrid
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private DevExpress.XtraEditors.SimpleButton buttonCreate;
    private DevExpress.XtraEditors.SimpleButton buttonCopy;
    private DevExpress.XtraEditors.SimpleButton buttonOpen;
    private DevExpress.XtraEditors.SimpleButton buttonDeleteOrRestore;
    private DevExpress.XtraEditors.SimpleButton buttonCreateOrders;
    protected Brarovo.Framework.UI.Common.ActiveButton buttonRefresh;
    private DevExpress.XtraEditors.CheckEdit checkShowDeleted;
    private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid gridControl;
    private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView gridView;
    private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnNaame;
    private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnPeriodSchedule;
    private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnComment;
    private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnDateCreated;
    private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnCreator;
    private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnDeleted;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckDeleted;
    private Brarovo.UI.Common.PeriodControl periodControl;
    protected Brarovo.UI.Common.ExcelExportControl excelExportControl;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.BarButtonItem barButtonCreate;
    private DevExpress.XtraBars.BarButtonItem barButtonCopy;
    private DevExpress.XtraBars.BarButtonItem barButtonOpen;
    private DevExpress.XtraBars.BarButtonItem barButtonDelete;
    private DevExpress.XtraBars.BarButtonItem barButtonRestore;
    private DevExpress.XtraBars.BarButtonItem barButtonCreateOrders;
    private DevExpress.XtraBars.PopupMenu popupMenuGrid;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuTemplateGrid));
      Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory defaultMenuItemsFactory = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
      this.components = new System.ComponentModel.Container();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.buttonCreate = new DevExpress.XtraEditors.SimpleButton();
      this.buttonCopy = new DevExpress.XtraEditors.SimpleButton();
      this.buttonOpen = new DevExpress.XtraEditors.SimpleButton();
      this.buttonDeleteOrRestore = new DevExpress.XtraEditors.SimpleButton();
      this.buttonCreateOrders = new DevExpress.XtraEditors.SimpleButton();
      this.periodControl = new Brarovo.UI.Common.PeriodControl();
      this.checkShowDeleted = new DevExpress.XtraEditors.CheckEdit();
      this.excelExportControl = new Brarovo.UI.Common.ExcelExportControl();
      this.buttonRefresh = new Brarovo.Framework.UI.Common.ActiveButton();
      this.gridControl = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
      this.gridView = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
      this.columnNaame = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
      this.columnPeriodSchedule = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
      this.columnComment = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
      this.columnDateCreated = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
      this.columnCreator = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
      this.columnDeleted = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
      this.repositoryItemCheckDeleted = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barButtonCreate = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonCopy = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonOpen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonDelete = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonRestore = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonCreateOrders = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenuGrid = new DevExpress.XtraBars.PopupMenu(this.components);
      this.tableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkShowDeleted.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckDeleted)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // tableLayoutPanel
      // 
      resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
      this.tableLayoutPanel.Controls.Add(this.buttonCreate, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.buttonCopy, 1, 0);
      this.tableLayoutPanel.Controls.Add(this.buttonOpen, 2, 0);
      this.tableLayoutPanel.Controls.Add(this.buttonDeleteOrRestore, 3, 0);
      this.tableLayoutPanel.Controls.Add(this.buttonCreateOrders, 4, 0);
      this.tableLayoutPanel.Controls.Add(this.periodControl, 0, 1);
      this.tableLayoutPanel.Controls.Add(this.checkShowDeleted, 6, 1);
      this.tableLayoutPanel.Controls.Add(this.excelExportControl, 7, 0);
      this.tableLayoutPanel.Controls.Add(this.buttonRefresh, 6, 0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      // 
      // buttonCreate
      // 
      resources.ApplyResources(this.buttonCreate, "buttonCreate");
      this.buttonCreate.Name = "buttonCreate";
      this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
      // 
      // buttonCopy
      // 
      resources.ApplyResources(this.buttonCopy, "buttonCopy");
      this.buttonCopy.Name = "buttonCopy";
      this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
      // 
      // buttonOpen
      // 
      resources.ApplyResources(this.buttonOpen, "buttonOpen");
      this.buttonOpen.Name = "buttonOpen";
      this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
      // 
      // buttonDeleteOrRestore
      // 
      resources.ApplyResources(this.buttonDeleteOrRestore, "buttonDeleteOrRestore");
      this.buttonDeleteOrRestore.Name = "buttonDeleteOrRestore";
      this.buttonDeleteOrRestore.Click += new System.EventHandler(this.buttonDeleteOrRestore_Click);
      // 
      // buttonCreateOrders
      // 
      resources.ApplyResources(this.buttonCreateOrders, "buttonCreateOrders");
      this.buttonCreateOrders.Name = "buttonCreateOrders";
      this.buttonCreateOrders.Click += new System.EventHandler(this.buttonCreateOrders_Click);
      // 
      // periodControl
      // 
      resources.ApplyResources(this.periodControl, "periodControl");
      this.tableLayoutPanel.SetColumnSpan(this.periodControl, 6);
      this.periodControl.CurrentPeriodOnly = false;
      this.periodControl.CustomPeriodsVisible = true;
      this.periodControl.DateFrom = new System.DateTime(2014, 3, 31, 0, 0, 0, 0);
      this.periodControl.DateFromEnabled = true;
      this.periodControl.DateFromMaxValue = new System.DateTime(2300, 1, 1, 0, 0, 0, 0);
      this.periodControl.DateFromMinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.periodControl.DateTo = new System.DateTime(2014, 3, 31, 0, 0, 0, 0);
      this.periodControl.DateToEnabled = true;
      this.periodControl.DateToMaxValue = new System.DateTime(2300, 1, 1, 0, 0, 0, 0);
      this.periodControl.DateToMinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.periodControl.Name = "periodControl";
      this.periodControl.PeriodLabelVisible = true;
      this.periodControl.ShowCurrentPeriod = false;
      this.periodControl.ShowTime = false;
      this.periodControl.VerticalLayout = false;
      // 
      // checkShowDeleted
      // 
      resources.ApplyResources(this.checkShowDeleted, "checkShowDeleted");
      this.tableLayoutPanel.SetColumnSpan(this.checkShowDeleted, 2);
      this.checkShowDeleted.Name = "checkShowDeleted";
      this.checkShowDeleted.Properties.Caption = resources.GetString("checkShowDeleted.Properties.Caption");
      this.checkShowDeleted.CheckedChanged += new System.EventHandler(this.checkShowDeleted_CheckedChanged);
      // 
      // excelExportControl
      // 
      resources.ApplyResources(this.excelExportControl, "excelExportControl");
      this.excelExportControl.Name = "excelExportControl";
      // 
      // buttonRefresh
      // 
      resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
      this.buttonRefresh.Name = "buttonRefresh";
      this.buttonRefresh.SubscribedControls = new Brarovo.Framework.UI.Common.ActiveButton.SubscribedControlWrap[0];
      this.buttonRefresh.Type = Brarovo.Framework.UI.Common.ActiveButtonType.Refresh;
      this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
      // 
      // gridControl
      // 
      this.gridControl.ColumnsRemovingAvailable = true;
      this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
      resources.ApplyResources(this.gridControl, "gridControl");
      this.gridControl.MainView = this.gridView;
      this.gridControl.MenuItemsFactory = defaultMenuItemsFactory;
      this.gridControl.MenuManager = this.barManager;
      this.gridControl.Name = "gridControl";
      this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckDeleted});
      this.gridControl.RestoreLayout = true;
      this.gridControl.ShowAddMenuItem = false;
      this.gridControl.ShowClipboardMenu = false;
      this.gridControl.ShowContextMenu = false;
      this.gridControl.ShowDeleteMenuItem = false;
      this.gridControl.ShowEditMenuItem = false;
      this.gridControl.UseMultyColumnSortHelper = false;
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
      this.gridControl.RowDoubleClicked += new Brarovo.UI.Common.Controls.BrarovoGrid.RowDoubleClicked(this.gridControl_RowDoubleClicked);
      // 
      // gridView
      // 
      this.gridView.AllowCopy = false;
      this.gridView.AllowCut = false;
      this.gridView.AllowPaste = false;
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
            this.columnNaame,
            this.columnPeriodSchedule,
            this.columnComment,
            this.columnDateCreated,
            this.columnCreator,
            this.columnDeleted});
      this.gridView.GridControl = this.gridControl;
      this.gridView.Name = "gridView";
      this.gridView.OptionsBehavior.Editable = false;
      this.gridView.OptionsDetail.EnableMasterViewMode = false;
      this.gridView.OptionsFind.AlwaysVisible = true;
      this.gridView.OptionsFind.FindDelay = 500;
      this.gridView.OptionsFind.ShowCloseButton = false;
      this.gridView.OptionsFind.ShowFindButton = false;
      this.gridView.OptionsMenu.EnableColumnMenu = false;
      this.gridView.OptionsMenu.EnableFooterMenu = false;
      this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
      this.gridView.OptionsView.EnableAppearanceOddRow = true;
      this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gridView.OptionsView.ShowGroupPanel = false;
      this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
      this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
      this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
      // 
      // columnNaame
      // 
      this.columnNaame.BoundedDataId = null;
      resources.ApplyResources(this.columnNaame, "columnNaame");
      this.columnNaame.FieldName = "Name";
      this.columnNaame.Name = "columnNaame";
      // 
      // columnPeriodSchedule
      // 
      this.columnPeriodSchedule.BoundedDataId = null;
      resources.ApplyResources(this.columnPeriodSchedule, "columnPeriodSchedule");
      this.columnPeriodSchedule.FieldName = "PeriodSchedule";
      this.columnPeriodSchedule.Name = "columnPeriodSchedule";
      // 
      // columnComment
      // 
      this.columnComment.BoundedDataId = null;
      resources.ApplyResources(this.columnComment, "columnComment");
      this.columnComment.FieldName = "Comment";
      this.columnComment.Name = "columnComment";
      // 
      // columnDateCreated
      // 
      this.columnDateCreated.BoundedDataId = null;
      resources.ApplyResources(this.columnDateCreated, "columnDateCreated");
      this.columnDateCreated.DisplayFormat.FormatString = "d";
      this.columnDateCreated.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.columnDateCreated.FieldName = "DateCreated";
      this.columnDateCreated.Name = "columnDateCreated";
      // 
      // columnCreator
      // 
      this.columnCreator.BoundedDataId = null;
      resources.ApplyResources(this.columnCreator, "columnCreator");
      this.columnCreator.FieldName = "Creator";
      this.columnCreator.Name = "columnCreator";
      // 
      // columnDeleted
      // 
      this.columnDeleted.BoundedDataId = null;
      resources.ApplyResources(this.columnDeleted, "columnDeleted");
      this.columnDeleted.ColumnEdit = this.repositoryItemCheckDeleted;
      this.columnDeleted.FieldName = "Deleted";
      this.columnDeleted.Name = "columnDeleted";
      // 
      // repositoryItemCheckDeleted
      // 
      resources.ApplyResources(this.repositoryItemCheckDeleted, "repositoryItemCheckDeleted");
      this.repositoryItemCheckDeleted.Name = "repositoryItemCheckDeleted";
      // 
      // barManager
      // 
      this.barManager.DockingEnabled = false;
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonCreate,
            this.barButtonCopy,
            this.barButtonOpen,
            this.barButtonDelete,
            this.barButtonRestore,
            this.barButtonCreateOrders});
      this.barManager.MaxItemId = 6;
      // 
      // barButtonCreate
      // 
      resources.ApplyResources(this.barButtonCreate, "barButtonCreate");
      this.barButtonCreate.Id = 0;
      this.barButtonCreate.Name = "barButtonCreate";
      this.barButtonCreate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCreate_ItemClick);
      // 
      // barButtonCopy
      // 
      resources.ApplyResources(this.barButtonCopy, "barButtonCopy");
      this.barButtonCopy.Id = 1;
      this.barButtonCopy.Name = "barButtonCopy";
      this.barButtonCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCopy_ItemClick);
      // 
      // barButtonOpen
      // 
      resources.ApplyResources(this.barButtonOpen, "barButtonOpen");
      this.barButtonOpen.Id = 2;
      this.barButtonOpen.Name = "barButtonOpen";
      this.barButtonOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOpen_ItemClick);
      // 
      // barButtonDelete
      // 
      resources.ApplyResources(this.barButtonDelete, "barButtonDelete");
      this.barButtonDelete.Id = 3;
      this.barButtonDelete.Name = "barButtonDelete";
      this.barButtonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteOrRestore_ItemClick);
      // 
      // barButtonRestore
      // 
      resources.ApplyResources(this.barButtonRestore, "barButtonRestore");
      this.barButtonRestore.Id = 4;
      this.barButtonRestore.Name = "barButtonRestore";
      this.barButtonRestore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteOrRestore_ItemClick);
      // 
      // barButtonCreateOrders
      // 
      resources.ApplyResources(this.barButtonCreateOrders, "barButtonCreateOrders");
      this.barButtonCreateOrders.Id = 5;
      this.barButtonCreateOrders.Name = "barButtonCreateOrders";
      this.barButtonCreateOrders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCreateOrders_ItemClick);
      // 
      // popupMenuGrid
      // 
      this.popupMenuGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCreate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRestore),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCreateOrders)});
      this.popupMenuGrid.Manager = this.barManager;
      this.popupMenuGrid.Name = "popupMenuGrid";
      // 
      // MenuTemplateGrid
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControl);
      this.Controls.Add(this.tableLayoutPanel);
      this.Name = "MenuTemplateGrid";
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkShowDeleted.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckDeleted)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
