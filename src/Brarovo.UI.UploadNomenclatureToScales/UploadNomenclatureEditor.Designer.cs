namespace Brarovo.UI.UploadNomenclatureToScales
{
    partial class UploadNomenclatureEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.Columns.GridColumn gridColumnUseBalanceForSell;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadNomenclatureEditor));
            Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory defaultMenuItemsFactory1 = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkedListBoxControlScales = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.brarovoGridGoods = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.gridViewGoods = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
            this.gridColumnCode = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnNum = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnName = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnPrice = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.gridColumnWeightTare = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEditOnlyWeight = new DevExpress.XtraEditors.CheckEdit();
            this.buttonStop = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditClearPLU = new DevExpress.XtraEditors.CheckEdit();
            this.buttonUpload = new DevExpress.XtraEditors.SimpleButton();
            this.excelExportControl = new Brarovo.UI.Common.ExcelExportControl();
            this.buttonRefresh = new Brarovo.Framework.UI.Common.ActiveButton();
            this.listBoxLog = new System.Windows.Forms.ListBox();
            gridColumnUseBalanceForSell = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlScales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoGridGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGoods)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOnlyWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditClearPLU.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumnUseBalanceForSell
            // 
            resources.ApplyResources(gridColumnUseBalanceForSell, "UseBalanceForSell");
            gridColumnUseBalanceForSell.FieldName = "UseBalanceForSell";
            gridColumnUseBalanceForSell.Name = "UseBalanceForSell";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listBoxLog);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.checkedListBoxControlScales, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.brarovoGridGoods, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonRefresh, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // checkedListBoxControlScales
            // 
            this.checkedListBoxControlScales.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkedListBoxControlScales.Appearance.Font")));
            this.checkedListBoxControlScales.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.checkedListBoxControlScales, "checkedListBoxControlScales");
            this.checkedListBoxControlScales.HorizontalScrollbar = true;
            this.checkedListBoxControlScales.Name = "checkedListBoxControlScales";
            // 
            // brarovoGridGoods
            // 
            resources.ApplyResources(this.brarovoGridGoods, "brarovoGridGoods");
            this.brarovoGridGoods.ColumnsRemovingAvailable = false;
            this.brarovoGridGoods.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("brarovoGridGoods.EmbeddedNavigator.Margin")));
            this.brarovoGridGoods.MainView = this.gridViewGoods;
            this.brarovoGridGoods.MenuItemsFactory = defaultMenuItemsFactory1;
            this.brarovoGridGoods.Name = "brarovoGridGoods";
            this.brarovoGridGoods.RestoreLayout = true;
            this.brarovoGridGoods.ShowAddMenuItem = false;
            this.brarovoGridGoods.ShowClipboardMenu = false;
            this.brarovoGridGoods.ShowContextMenu = false;
            this.brarovoGridGoods.ShowDeleteMenuItem = false;
            this.brarovoGridGoods.ShowEditMenuItem = false;
            this.brarovoGridGoods.UseMultyColumnSortHelper = false;
            this.brarovoGridGoods.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewGoods});
            // 
            // gridViewGoods
            // 
            this.gridViewGoods.AllowCopy = false;
            this.gridViewGoods.AllowCut = false;
            this.gridViewGoods.AllowPaste = false;
            this.gridViewGoods.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.FocusedCell.BackColor")));
            this.gridViewGoods.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.FocusedCell.ForeColor")));
            this.gridViewGoods.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewGoods.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewGoods.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.FocusedRow.BackColor")));
            this.gridViewGoods.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.FocusedRow.ForeColor")));
            this.gridViewGoods.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewGoods.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewGoods.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.HideSelectionRow.BackColor")));
            this.gridViewGoods.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewGoods.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewGoods.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewGoods.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.HorzLine.BackColor")));
            this.gridViewGoods.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.HorzLine.ForeColor")));
            this.gridViewGoods.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewGoods.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridViewGoods.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.OddRow.BackColor")));
            this.gridViewGoods.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewGoods.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.SelectedRow.BackColor")));
            this.gridViewGoods.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewGoods.Appearance.SelectedRow.ForeColor")));
            this.gridViewGoods.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewGoods.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewGoods.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnCode,
            this.gridColumnNum,
            this.gridColumnName,
            this.gridColumnPrice,
            this.gridColumnWeightTare,
            gridColumnUseBalanceForSell});
            this.gridViewGoods.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewGoods.GridControl = this.brarovoGridGoods;
            this.gridViewGoods.Name = "gridViewGoods";
            this.gridViewGoods.OptionsBehavior.Editable = false;
            this.gridViewGoods.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewGoods.OptionsCustomization.AllowFilter = false;
            this.gridViewGoods.OptionsCustomization.AllowGroup = false;
            this.gridViewGoods.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewGoods.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewGoods.OptionsMenu.EnableColumnMenu = false;
            this.gridViewGoods.OptionsMenu.EnableFooterMenu = false;
            this.gridViewGoods.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewGoods.OptionsSelection.MultiSelect = true;
            this.gridViewGoods.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewGoods.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewGoods.OptionsView.ShowGroupPanel = false;
            this.gridViewGoods.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnCode, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewGoods.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewGoods_ShowGridMenu);
            // 
            // gridColumnCode
            // 
            this.gridColumnCode.BoundedDataId = "Code";
            resources.ApplyResources(this.gridColumnCode, "gridColumnCode");
            this.gridColumnCode.FieldName = "Code";
            this.gridColumnCode.Name = "gridColumnCode";
            this.gridColumnCode.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // gridColumnNum
            // 
            this.gridColumnNum.BoundedDataId = "Num";
            resources.ApplyResources(this.gridColumnNum, "gridColumnNum");
            this.gridColumnNum.FieldName = "Num";
            this.gridColumnNum.Name = "gridColumnNum";
            // 
            // gridColumnName
            // 
            this.gridColumnName.BoundedDataId = "Name";
            resources.ApplyResources(this.gridColumnName, "gridColumnName");
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Name = "gridColumnName";
            // 
            // gridColumnPrice
            // 
            this.gridColumnPrice.BoundedDataId = "Price";
            resources.ApplyResources(this.gridColumnPrice, "gridColumnPrice");
            this.gridColumnPrice.FieldName = "Price";
            this.gridColumnPrice.Name = "gridColumnPrice";
            // 
            // gridColumnWeightTare
            // 
            this.gridColumnWeightTare.BoundedDataId = "WeightTare";
            resources.ApplyResources(this.gridColumnWeightTare, "gridColumnWeightTare");
            this.gridColumnWeightTare.FieldName = "WeightTare";
            this.gridColumnWeightTare.Name = "gridColumnWeightTare";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.checkEditOnlyWeight, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonStop, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkEditClearPLU, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonUpload, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.excelExportControl, 4, 0);
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // checkEditOnlyWeight
            // 
            resources.ApplyResources(this.checkEditOnlyWeight, "checkEditOnlyWeight");
            this.checkEditOnlyWeight.Name = "checkEditOnlyWeight";
            this.checkEditOnlyWeight.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditOnlyWeight.Properties.Appearance.Font")));
            this.checkEditOnlyWeight.Properties.Appearance.Options.UseFont = true;
            this.checkEditOnlyWeight.Properties.Caption = resources.GetString("checkEditOnlyWeight.Properties.Caption");
            this.checkEditOnlyWeight.CheckedChanged += new System.EventHandler(this.checkEditOnlyWeight_CheckedChanged);
            // 
            // buttonStop
            // 
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // checkEditClearPLU
            // 
            resources.ApplyResources(this.checkEditClearPLU, "checkEditClearPLU");
            this.checkEditClearPLU.Name = "checkEditClearPLU";
            this.checkEditClearPLU.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditClearPLU.Properties.Appearance.Font")));
            this.checkEditClearPLU.Properties.Appearance.Options.UseFont = true;
            this.checkEditClearPLU.Properties.Caption = resources.GetString("checkEditClearPLU.Properties.Caption");
            // 
            // buttonUpload
            // 
            resources.ApplyResources(this.buttonUpload, "buttonUpload");
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // excelExportControl
            // 
            resources.ApplyResources(this.excelExportControl, "excelExportControl");
            this.excelExportControl.DataSource = this.brarovoGridGoods;
            this.excelExportControl.Header = global::Brarovo.UI.Properties.Resources.UploadNomenclatureExportToExcelCaption;
            this.excelExportControl.Name = "excelExportControl";
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.SubscribedControls = null;
            this.buttonRefresh.Type = default(Brarovo.Framework.UI.Common.ActiveButtonType);
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // listBoxLog
            // 
            resources.ApplyResources(this.listBoxLog, "listBoxLog");
            this.listBoxLog.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxLog.FormattingEnabled = true;
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxLog_DrawItem);
            // 
            // UploadNomenclatureEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UploadNomenclatureEditor";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlScales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoGridGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGoods)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOnlyWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditClearPLU.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlScales;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid brarovoGridGoods;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView gridViewGoods;
        public DevExpress.XtraEditors.SimpleButton buttonUpload;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.CheckEdit checkEditClearPLU;
        public Brarovo.Framework.UI.Common.ActiveButton buttonRefresh;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnCode;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnNum;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnName;
        private System.Windows.Forms.ListBox listBoxLog;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnPrice;
        public DevExpress.XtraEditors.SimpleButton buttonStop;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnWeightTare;
        private DevExpress.XtraEditors.CheckEdit checkEditOnlyWeight;
        private Brarovo.UI.Common.ExcelExportControl excelExportControl;
    }
}
