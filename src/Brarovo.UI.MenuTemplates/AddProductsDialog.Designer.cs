namespace Brarovo.UI.MenuTemplates
{
    partial class AddProductsDialog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProductsDialog));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageSelectGroup = new DevExpress.XtraTab.XtraTabPage();
            this.treeListGroups = new DevExpress.XtraTreeList.TreeList();
            this.columnGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnGroupId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabPageSelectCategories = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlCategories = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.columnCategoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageSelectGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListGroups)).BeginInit();
            this.tabPageSelectCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.tabControl, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonOk, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonCancel, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.SetColumnSpan(this.tabControl, 2);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageSelectGroup;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageSelectCategories,
            this.tabPageSelectGroup});
            // 
            // tabPageSelectGroup
            // 
            this.tabPageSelectGroup.Controls.Add(this.treeListGroups);
            this.tabPageSelectGroup.Name = "tabPageSelectGroup";
            resources.ApplyResources(this.tabPageSelectGroup, "tabPageSelectGroup");
            // 
            // treeListGroups
            // 
            this.treeListGroups.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnGroupName,
            this.columnGroupId});
            resources.ApplyResources(this.treeListGroups, "treeListGroups");
            this.treeListGroups.KeyFieldName = "Id";
            this.treeListGroups.Name = "treeListGroups";
            this.treeListGroups.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeListGroups.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeListGroups.OptionsBehavior.EnableFiltering = true;
            this.treeListGroups.OptionsBehavior.ReadOnly = true;
            this.treeListGroups.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            this.treeListGroups.OptionsFind.AllowFindPanel = true;
            this.treeListGroups.OptionsFind.AlwaysVisible = true;
            this.treeListGroups.OptionsFind.FindDelay = 500;
            this.treeListGroups.OptionsFind.ShowCloseButton = false;
            this.treeListGroups.OptionsFind.ShowFindButton = false;
            this.treeListGroups.OptionsSelection.MultiSelect = true;
            this.treeListGroups.OptionsView.ShowCheckBoxes = true;
            this.treeListGroups.OptionsView.ShowColumns = false;
            this.treeListGroups.OptionsView.ShowHorzLines = false;
            this.treeListGroups.OptionsView.ShowIndicator = false;
            this.treeListGroups.OptionsView.ShowVertLines = false;
            this.treeListGroups.ParentFieldName = "ParentId";
            // 
            // columnGroupName
            // 
            resources.ApplyResources(this.columnGroupName, "columnGroupName");
            this.columnGroupName.FieldName = "NameLocal";
            this.columnGroupName.Name = "columnGroupName";
            // 
            // columnGroupId
            // 
            resources.ApplyResources(this.columnGroupId, "columnGroupId");
            this.columnGroupId.FieldName = "Id";
            this.columnGroupId.Name = "columnGroupId";
            // 
            // tabPageSelectCategories
            // 
            this.tabPageSelectCategories.Controls.Add(this.gridControlCategories);
            this.tabPageSelectCategories.Name = "tabPageSelectCategories";
            resources.ApplyResources(this.tabPageSelectCategories, "tabPageSelectCategories");
            // 
            // gridControlCategories
            // 
            this.gridControlCategories.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gridControlCategories, "gridControlCategories");
            this.gridControlCategories.MainView = this.gridView;
            this.gridControlCategories.Name = "gridControlCategories";
            this.gridControlCategories.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.SelectedRow.BackColor")));
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnCategoryName});
            this.gridView.GridControl = this.gridControlCategories;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsFind.AlwaysVisible = true;
            this.gridView.OptionsFind.FindDelay = 500;
            this.gridView.OptionsFind.ShowCloseButton = false;
            this.gridView.OptionsFind.ShowFindButton = false;
            this.gridView.OptionsSelection.CheckBoxSelectorColumnWidth = 20;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // columnCategoryName
            // 
            resources.ApplyResources(this.columnCategoryName, "columnCategoryName");
            this.columnCategoryName.FieldName = "NameLocal";
            this.columnCategoryName.Name = "columnCategoryName";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // AddProductsDialog
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddProductsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageSelectGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListGroups)).EndInit();
            this.tabPageSelectCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPageSelectGroup;
        private DevExpress.XtraTab.XtraTabPage tabPageSelectCategories;
        private DevExpress.XtraTreeList.TreeList treeListGroups;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraGrid.GridControl gridControlCategories;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn columnCategoryName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnGroupName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnGroupId;
    }
}
