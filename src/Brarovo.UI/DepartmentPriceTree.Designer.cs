namespace Brarovo.UI
{
    partial class DepartmentPriceTree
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DepartmentPriceTree));
			this.columnPriceBefore = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemTextEditPrice = new Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit();
			this.columnTaxCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnTaxCategoryBefore = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemCompletionTaxCategory = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
			this.columnIsTaxCategoryEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemCheckEditIsTaxCategoryEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.columnCategoryPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnDishOfDay = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemCheckEditDishOfDay = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.columnFlyerProgram = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnNextPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnNextPriceDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnPlanMarkupPercent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnTheoryMarkupPercent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnCostPerUnit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnCostPercent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnIncludedEditor = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.columnIncluded = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnIncludedInCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPrice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCompletionTaxCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditIsTaxCategoryEnabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditDishOfDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnIncludedEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// TreeList
			// 
			this.TreeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
			// 
			// columnPriceBefore
			// 
			resources.ApplyResources(this.columnPriceBefore, "columnPriceBefore");
			this.columnPriceBefore.FieldName = "PriceBeforeStr";
			this.columnPriceBefore.Name = "columnPriceBefore";
			this.columnPriceBefore.OptionsColumn.AllowEdit = false;
			this.columnPriceBefore.OptionsColumn.AllowMove = false;
			this.columnPriceBefore.OptionsColumn.ReadOnly = true;
			// 
			// columnPrice
			// 
			resources.ApplyResources(this.columnPrice, "columnPrice");
			this.columnPrice.ColumnEdit = this.repositoryItemTextEditPrice;
			this.columnPrice.FieldName = "PriceStr";
			this.columnPrice.Name = "columnPrice";
			this.columnPrice.OptionsColumn.AllowMove = false;
			// 
			// repositoryItemTextEditPrice
			// 
			this.repositoryItemTextEditPrice.AllowNegativNumber = false;
			this.repositoryItemTextEditPrice.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			resources.ApplyResources(this.repositoryItemTextEditPrice, "repositoryItemTextEditPrice");
			this.repositoryItemTextEditPrice.ClearValueOnProprtiesChange = false;
			this.repositoryItemTextEditPrice.DataType = Brarovo.Framework.UI.Common.DataType.Decimal;
			this.repositoryItemTextEditPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEditPrice.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEditPrice.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.repositoryItemTextEditPrice.Mask.UseMaskAsDisplayFormat = true;
			this.repositoryItemTextEditPrice.MaxDecimalValue = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
			this.repositoryItemTextEditPrice.MinDecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.repositoryItemTextEditPrice.Name = "repositoryItemTextEditPrice";
			this.repositoryItemTextEditPrice.SelectAllOnEnter = true;
			// 
			// columnTaxCategory
			// 
			resources.ApplyResources(this.columnTaxCategory, "columnTaxCategory");
			this.columnTaxCategory.ColumnEdit = this.repositoryItemCompletionTaxCategory;
			this.columnTaxCategory.FieldName = "TaxCategory";
			this.columnTaxCategory.Name = "columnTaxCategory";
			this.columnTaxCategory.OptionsColumn.AllowMove = false;
			// 
			// columnTaxCategoryBefore
			// 
			resources.ApplyResources(this.columnTaxCategoryBefore, "columnTaxCategoryBefore");
			this.columnTaxCategoryBefore.FieldName = "TaxCategoryBefore";
			this.columnTaxCategoryBefore.Name = "columnTaxCategoryBefore";
			this.columnTaxCategoryBefore.OptionsColumn.AllowEdit = false;
			this.columnTaxCategoryBefore.OptionsColumn.AllowMove = false;
			this.columnTaxCategoryBefore.OptionsColumn.ReadOnly = true;
			// 
			// repositoryItemCompletionTaxCategory
			// 
			this.repositoryItemCompletionTaxCategory.AddIfNotExists = false;
			this.repositoryItemCompletionTaxCategory.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			resources.ApplyResources(this.repositoryItemCompletionTaxCategory, "repositoryItemCompletionTaxCategory");
			this.repositoryItemCompletionTaxCategory.CurrentObject = null;
			this.repositoryItemCompletionTaxCategory.DataModel = null;
			this.repositoryItemCompletionTaxCategory.DropDownRows = 13;
			this.repositoryItemCompletionTaxCategory.ExactNameDeletedITemsShow = true;
			this.repositoryItemCompletionTaxCategory.FirstColumnWidth = 20;
			this.repositoryItemCompletionTaxCategory.HotTrackItems = false;
            this.repositoryItemCompletionTaxCategory.ImmediatePopup = true;
			this.repositoryItemCompletionTaxCategory.Name = "repositoryItemCompletionTaxCategory";
			this.repositoryItemCompletionTaxCategory.ShowAddButton = false;
			this.repositoryItemCompletionTaxCategory.ShowEditButton = false;
			this.repositoryItemCompletionTaxCategory.ShowClearButton = true;
			this.repositoryItemCompletionTaxCategory.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
			this.repositoryItemCompletionTaxCategory.ShowFooter = false;
			this.repositoryItemCompletionTaxCategory.ShowHeader = false;
			this.repositoryItemCompletionTaxCategory.ShowPopupShadow = false;
			this.repositoryItemCompletionTaxCategory.SortData = true;
			this.repositoryItemCompletionTaxCategory.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.repositoryItemCompletionTaxCategory.ValidateOnEnterKey = true;
			this.repositoryItemCompletionTaxCategory.EditValueChanged += new System.EventHandler(this.repositoryItemCompletionTaxCategory_EditValueChanged);
			// 
			// columnIsTaxCategoryEnabled
			// 
			resources.ApplyResources(this.columnIsTaxCategoryEnabled, "columnIsTaxCategoryEnabled");
			this.columnIsTaxCategoryEnabled.ColumnEdit = this.repositoryItemCheckEditIsTaxCategoryEnabled;
			this.columnIsTaxCategoryEnabled.FieldName = "IsTaxCategoryEnabled";
			this.columnIsTaxCategoryEnabled.Name = "columnIsTaxCategoryEnabled";
			this.columnIsTaxCategoryEnabled.OptionsColumn.AllowMove = false;
			// 
			// repositoryItemCheckEditIsTaxCategoryEnabled
            // 
			resources.ApplyResources(this.repositoryItemCheckEditIsTaxCategoryEnabled, "repositoryItemCheckEditIsTaxCategoryEnabled");
			this.repositoryItemCheckEditIsTaxCategoryEnabled.Name = "repositoryItemCheckEditIsTaxCategoryEnabled";
			this.repositoryItemCheckEditIsTaxCategoryEnabled.CheckedChanged += new System.EventHandler(this.RepositoryItemCheckEditIsTaxCategoryEnabled_CheckedChanged);
			// 
			// columnCategoryPrice
			// 
			resources.ApplyResources(this.columnCategoryPrice, "columnCategoryPrice");
			this.columnCategoryPrice.ColumnEdit = this.repositoryItemTextEditPrice;
			this.columnCategoryPrice.FieldName = "CategoryPriceStr";
			this.columnCategoryPrice.Name = "columnCategoryPrice";
			this.columnCategoryPrice.OptionsColumn.AllowMove = false;
			// 
			// columnDishOfDay
			// 
			resources.ApplyResources(this.columnDishOfDay, "columnDishOfDay");
			this.columnDishOfDay.ColumnEdit = this.repositoryItemCheckEditDishOfDay;
			this.columnDishOfDay.FieldName = "IsDishOfDay";
			this.columnDishOfDay.Name = "columnDishOfDay";
			this.columnDishOfDay.OptionsColumn.AllowMove = false;
			// 
			// repositoryItemCheckEditDishOfDay
			// 
			resources.ApplyResources(this.repositoryItemCheckEditDishOfDay, "repositoryItemCheckEditDishOfDay");
			this.repositoryItemCheckEditDishOfDay.Name = "repositoryItemCheckEditDishOfDay";
			this.repositoryItemCheckEditDishOfDay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemCheckEditDishOfDay_EditValueChanging);
			// 
			// columnFlyerProgram
			// 
			resources.ApplyResources(this.columnFlyerProgram, "columnFlyerProgram");
			this.columnFlyerProgram.ColumnEdit = this.repositoryItemCheckEditDishOfDay;
			this.columnFlyerProgram.FieldName = "IsFlyerProgram";
			this.columnFlyerProgram.Name = "columnFlyerProgram";
			this.columnFlyerProgram.OptionsColumn.AllowMove = false;
			// 
			// treeListColumnNextPrice
			// 
			resources.ApplyResources(this.treeListColumnNextPrice, "treeListColumnNextPrice");
			this.treeListColumnNextPrice.FieldName = "NextPrice";
			this.treeListColumnNextPrice.Format.FormatString = "n2";
			this.treeListColumnNextPrice.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumnNextPrice.Name = "treeListColumnNextPrice";
			// 
			// treeListColumnNextPriceDate
			// 
			resources.ApplyResources(this.treeListColumnNextPriceDate, "treeListColumnNextPriceDate");
			this.treeListColumnNextPriceDate.FieldName = "NextPriceDate";
			this.treeListColumnNextPriceDate.Format.FormatString = "d";
			this.treeListColumnNextPriceDate.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumnNextPriceDate.Name = "treeListColumnNextPriceDate";
			// 
			// columnPlanMarkupPercent
			// 
			resources.ApplyResources(this.columnPlanMarkupPercent, "columnPlanMarkupPercent");
			this.columnPlanMarkupPercent.FieldName = "PlanMarkupPercent";
			this.columnPlanMarkupPercent.Format.FormatString = "n2";
			this.columnPlanMarkupPercent.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.columnPlanMarkupPercent.Name = "columnPlanMarkupPercent";
			this.columnPlanMarkupPercent.OptionsColumn.AllowEdit = false;
			this.columnPlanMarkupPercent.OptionsColumn.AllowMove = false;
			this.columnPlanMarkupPercent.OptionsColumn.ReadOnly = true;
			// 
			// columnTheoryMarkupPercent
			// 
			resources.ApplyResources(this.columnTheoryMarkupPercent, "columnTheoryMarkupPercent");
			this.columnTheoryMarkupPercent.FieldName = "TheoryMarkupPercentStr";
			this.columnTheoryMarkupPercent.Format.FormatString = "n2";
			this.columnTheoryMarkupPercent.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.columnTheoryMarkupPercent.Name = "columnTheoryMarkupPercent";
			this.columnTheoryMarkupPercent.OptionsColumn.AllowEdit = false;
			this.columnTheoryMarkupPercent.OptionsColumn.AllowMove = false;
			this.columnTheoryMarkupPercent.OptionsColumn.ReadOnly = true;
			// 
			// columnCostPerUnit
			// 
			resources.ApplyResources(this.columnCostPerUnit, "columnCostPerUnit");
			this.columnCostPerUnit.FieldName = "CostPerUnitStr";
			this.columnCostPerUnit.Format.FormatString = "n2";
			this.columnCostPerUnit.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.columnCostPerUnit.Name = "columnCostPerUnit";
			this.columnCostPerUnit.OptionsColumn.AllowEdit = false;
			this.columnCostPerUnit.OptionsColumn.AllowMove = false;
			this.columnCostPerUnit.OptionsColumn.ReadOnly = true;
			// 
			// columnCostPercent
			// 
			resources.ApplyResources(this.columnCostPercent, "columnCostPercent");
			this.columnCostPercent.FieldName = "CostPercentStr";
			this.columnCostPercent.Format.FormatString = "n2";
			this.columnCostPercent.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.columnCostPercent.Name = "columnCostPercent";
			this.columnCostPercent.OptionsColumn.AllowEdit = false;
			this.columnCostPercent.OptionsColumn.AllowMove = false;
			this.columnCostPercent.OptionsColumn.ReadOnly = true;
			// 
			// columnIncludedEditor
			// 
			this.columnIncludedEditor.Name = "columnIncludedEditor";
			this.columnIncludedEditor.CheckedChanged += new System.EventHandler(this.columnIncludedEditor_CheckedChanged);
			// 
			// columnIncluded
			// 
			resources.ApplyResources(this.columnIncluded, "columnIncluded");
			this.columnIncluded.ColumnEdit = this.columnIncludedEditor;
			this.columnIncluded.FieldName = "Included";
			this.columnIncluded.Name = "columnIncluded";
			// 
			// columnIncludedInCategory
			// 
			resources.ApplyResources(this.columnIncludedInCategory, "columnIncludedInCategory");
			this.columnIncludedInCategory.FieldName = "IncludedInCategoryStr";
			this.columnIncludedInCategory.Name = "columnIncludedInCategory";
			this.columnIncludedInCategory.OptionsColumn.AllowEdit = false;
			this.columnIncludedInCategory.OptionsColumn.ReadOnly = true;
			// 
			// DepartmentPriceTree
			// 
			this.Name = "DepartmentPriceTree";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPrice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCompletionTaxCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditIsTaxCategoryEnabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditDishOfDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnIncludedEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraTreeList.Columns.TreeListColumn columnPriceBefore;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnPrice;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnTaxCategory;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnTaxCategoryBefore;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnIsTaxCategoryEnabled;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnCategoryPrice;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNextPrice;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNextPriceDate;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnDishOfDay;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnFlyerProgram;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnPlanMarkupPercent;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnTheoryMarkupPercent;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnCostPerUnit;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnCostPercent;
		private Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit repositoryItemTextEditPrice;
		private Brarovo.UI.Common.RepositoryItemBrarovoCompletion repositoryItemCompletionTaxCategory;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditIsTaxCategoryEnabled;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditDishOfDay;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit columnIncludedEditor;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnIncluded;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnIncludedInCategory;
	}
}
