namespace Brarovo.UI.PriceTags
{
    partial class PriceTagsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory defaultMenuItemsFactory = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceTagsForm));
            this.grid = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.numberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.articleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dishColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.productSizeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.printFormatColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.printModeComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.topPanel = new DevExpress.XtraEditors.PanelControl();
            this.departmentComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.departmentLabel = new DevExpress.XtraEditors.LabelControl();
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gridPanel = new DevExpress.XtraEditors.PanelControl();
            this.printCompositionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.topPanel2 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printModeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.departmentComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPanel)).BeginInit();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printCompositionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel2)).BeginInit();
            this.topPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.ColumnsRemovingAvailable = true;
            this.grid.ContextMenuStrip = this.contextMenuGrid;
            resources.ApplyResources(this.grid, "grid");
            gridLevelNode1.RelationName = "Level1";
            this.grid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grid.MainView = this.gridView;
            this.grid.MenuItemsFactory = defaultMenuItemsFactory;
            this.grid.Name = "grid";
            this.grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.printModeComboBox});
            this.grid.RestoreLayout = true;
            this.grid.ShowAddMenuItem = false;
            this.grid.ShowClipboardMenu = false;
            this.grid.ShowContextMenu = false;
            this.grid.ShowDeleteMenuItem = false;
            this.grid.ShowEditMenuItem = false;
            this.grid.UseMultyColumnSortHelper = false;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuGrid});
            this.contextMenuGrid.Name = "contextMenuDocument";
            resources.ApplyResources(this.contextMenuGrid, "contextMenuGrid");
            // 
            // toolStripMenuGrid
            // 
            this.toolStripMenuGrid.Name = "toolStripMenuGrid";
            resources.ApplyResources(this.toolStripMenuGrid, "toolStripMenuGrid");
            // 
            // gridView
            // 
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
            this.numberColumn,
            this.articleColumn,
            this.dishColumn,
            this.productSizeColumn,
            this.printFormatColumn,
            this.priceColumn});
            this.gridView.GridControl = this.grid;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // numberColumn
            // 
            resources.ApplyResources(this.numberColumn, "numberColumn");
            this.numberColumn.FieldName = "Number";
            this.numberColumn.Name = "numberColumn";
            this.numberColumn.OptionsColumn.AllowEdit = false;
            this.numberColumn.OptionsColumn.ReadOnly = true;
            // 
            // articleColumn
            // 
            resources.ApplyResources(this.articleColumn, "articleColumn");
            this.articleColumn.FieldName = "Article";
            this.articleColumn.Name = "articleColumn";
            this.articleColumn.OptionsColumn.AllowEdit = false;
            this.articleColumn.OptionsColumn.ReadOnly = true;
            // 
            // dishColumn
            // 
            resources.ApplyResources(this.dishColumn, "dishColumn");
            this.dishColumn.FieldName = "ProductName";
            this.dishColumn.Name = "dishColumn";
            this.dishColumn.OptionsColumn.AllowEdit = false;
            this.dishColumn.OptionsColumn.AllowFocus = false;
            this.dishColumn.OptionsColumn.ReadOnly = true;
            // 
            // productSizeColumn
            // 
            resources.ApplyResources(this.productSizeColumn, "productSizeColumn");
            this.productSizeColumn.FieldName = "ProductSize";
            this.productSizeColumn.Name = "productSizeColumn";
            this.productSizeColumn.OptionsColumn.AllowEdit = false;
            // 
            // printFormatColumn
            // 
            resources.ApplyResources(this.printFormatColumn, "printFormatColumn");
            this.printFormatColumn.ColumnEdit = this.printModeComboBox;
            this.printFormatColumn.FieldName = "PresenterData";
            this.printFormatColumn.Name = "printFormatColumn";
            // 
            // printModeComboBox
            // 
            resources.ApplyResources(this.printModeComboBox, "printModeComboBox");
            this.printModeComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("printModeComboBox.Buttons"))))});
            this.printModeComboBox.Name = "printModeComboBox";
            this.printModeComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // priceColumn
            // 
            resources.ApplyResources(this.priceColumn, "priceColumn");
            this.priceColumn.DisplayFormat.FormatString = "n2";
            this.priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.priceColumn.FieldName = "Price";
            this.priceColumn.Name = "priceColumn";
            this.priceColumn.OptionsColumn.AllowEdit = false;
            this.priceColumn.OptionsColumn.ReadOnly = true;
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.departmentComboBox);
            this.topPanel.Controls.Add(this.departmentLabel);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            // 
            // departmentComboBox
            // 
            resources.ApplyResources(this.departmentComboBox, "departmentComboBox");
            this.departmentComboBox.Name = "departmentComboBox";
            this.departmentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("departmentComboBox.Properties.Buttons"))))});
            this.departmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.departmentComboBox.SelectedIndexChanged += new System.EventHandler(this.departmentComboBox_SelectedIndexChanged);
            // 
            // departmentLabel
            // 
            resources.ApplyResources(this.departmentLabel, "departmentLabel");
            this.departmentLabel.Name = "departmentLabel";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.btnPrint);
            this.bottomPanel.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // gridPanel
            // 
            this.gridPanel.Controls.Add(this.grid);
            resources.ApplyResources(this.gridPanel, "gridPanel");
            this.gridPanel.Name = "gridPanel";
            // 
            // printCompositionCheckEdit
            // 
            resources.ApplyResources(this.printCompositionCheckEdit, "printCompositionCheckEdit");
            this.printCompositionCheckEdit.Name = "printCompositionCheckEdit";
            this.printCompositionCheckEdit.Properties.Caption = resources.GetString("printCompositionCheckEdit.Properties.Caption");
            // 
            // topPanel2
            // 
            resources.ApplyResources(this.topPanel2, "topPanel2");
            this.topPanel2.Controls.Add(this.printCompositionCheckEdit);
            this.topPanel2.Name = "topPanel2";
            // 
            // PriceTagsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.topPanel2);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Name = "PriceTagsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printModeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.departmentComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPanel)).EndInit();
            this.gridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printCompositionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel2)).EndInit();
            this.topPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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

        private DevExpress.XtraEditors.PanelControl topPanel;
        private DevExpress.XtraEditors.PanelControl bottomPanel;
        private DevExpress.XtraEditors.PanelControl gridPanel;
        private DevExpress.XtraEditors.LabelControl departmentLabel;
        private DevExpress.XtraEditors.ComboBoxEdit departmentComboBox;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private System.Windows.Forms.ContextMenuStrip contextMenuGrid;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuGrid;
        private DevExpress.XtraGrid.Columns.GridColumn dishColumn;
        private DevExpress.XtraGrid.Columns.GridColumn printFormatColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox printModeComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn numberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn articleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
        private DevExpress.XtraGrid.Columns.GridColumn productSizeColumn;
        private DevExpress.XtraEditors.CheckEdit printCompositionCheckEdit;
        private DevExpress.XtraEditors.PanelControl topPanel2;

    }
}
