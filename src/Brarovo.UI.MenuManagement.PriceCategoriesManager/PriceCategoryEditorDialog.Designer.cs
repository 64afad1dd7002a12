namespace Brarovo.UI.MenuManagement.PriceCategoriesManager
{
    partial class PriceCategoryEditorDialog
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceCategoryEditorDialog));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.cmbType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.chkAssignableManually = new DevExpress.XtraEditors.CheckEdit();
            this.tbCategoryName = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.txeValue = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.tbCategoryCode = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCategoryName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCategoryCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAssignableManually = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDefaultValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDiscountValue = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItemDiscountInfoNegative = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItemDiscountInfoPositive = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemOkCancel = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemAssignableManually = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAssignableManually.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCategoryName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCategoryCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCategoryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCategoryCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAssignableManually)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDiscountValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDiscountInfoNegative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDiscountInfoPositive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemOkCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemAssignableManually)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.layoutControl;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.layoutControl.Controls.Add(this.btnOk);
            this.layoutControl.Controls.Add(this.cmbType);
            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Controls.Add(this.chkAssignableManually);
            this.layoutControl.Controls.Add(this.tbCategoryName);
            this.layoutControl.Controls.Add(this.txeValue);
            this.layoutControl.Controls.Add(this.tbCategoryCode);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(657, 224, 250, 350);
            this.layoutControl.Root = this.layoutControlGroup;
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.Name = "cmbType";
            this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbType.Properties.Buttons")))),
            });
            this.cmbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbType.StyleController = this.layoutControl;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.layoutControl;
            resources.ApplyResources(this.chkAssignableManually, "chkAssignableManually");
            this.chkAssignableManually.Name = "chkAssignableManually";
            this.chkAssignableManually.Properties.Appearance.Options.UseTextOptions = true;
            this.chkAssignableManually.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkAssignableManually.Properties.Caption = resources.GetString("chkAssignableManually.Properties.Caption");
            this.chkAssignableManually.StyleController = this.layoutControl;
            //
            // tbCategoryName
            //
            this.tbCategoryName.AllowNegativNumber = true;
            this.tbCategoryName.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.tbCategoryName.DataType = Brarovo.Framework.UI.Common.DataType.String;
            resources.ApplyResources(this.tbCategoryName, "tbCategoryName");
            this.tbCategoryName.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.tbCategoryName.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.tbCategoryName.Name = "tbCategoryName";
            this.tbCategoryName.Properties.AllowNegativNumber = true;
            this.tbCategoryName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.tbCategoryName.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbCategoryName.Properties.Appearance.BackColor")));
            this.tbCategoryName.Properties.Appearance.Options.UseBackColor = true;
            this.tbCategoryName.Properties.ClearValueOnProprtiesChange = false;
            this.tbCategoryName.Properties.DataType = Brarovo.Framework.UI.Common.DataType.String;
            this.tbCategoryName.Properties.ErrorCaption = resources.GetString("tbCategoryName.Properties.ErrorCaption");
            this.tbCategoryName.Properties.ErrorMessage = resources.GetString("tbCategoryName.Properties.ErrorMessage");
            this.tbCategoryName.Properties.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.tbCategoryName.Properties.MaxLength = 100;
            this.tbCategoryName.Properties.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.tbCategoryName.Properties.SelectAllOnEnter = true;
            this.tbCategoryName.SelectAllOnEnter = true;
            this.tbCategoryName.StyleController = this.layoutControl;
            //
            // txeValue
            //
            this.txeValue.AllowNegativNumber = true;
            this.txeValue.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txeValue.DataType = Brarovo.Framework.UI.Common.DataType.Decimal;
            resources.ApplyResources(this.txeValue, "txeValue");
            this.txeValue.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.txeValue.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.txeValue.Name = "txeValue";
            this.txeValue.Properties.AllowNegativNumber = true;
            this.txeValue.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txeValue.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txeValue.Properties.Appearance.BackColor")));
            this.txeValue.Properties.Appearance.Options.UseBackColor = true;
            this.txeValue.Properties.ClearValueOnProprtiesChange = false;
            this.txeValue.Properties.DataType = Brarovo.Framework.UI.Common.DataType.Decimal;
            this.txeValue.Properties.EditFormat.FormatString = "n2";
            this.txeValue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txeValue.Properties.ErrorCaption = resources.GetString("txeValue.Properties.ErrorCaption");
            this.txeValue.Properties.ErrorMessage = resources.GetString("txeValue.Properties.ErrorMessage");
            this.txeValue.Properties.Mask.EditMask = resources.GetString("txeValue.Properties.Mask.EditMask");
            this.txeValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txeValue.Properties.Mask.MaskType")));
            this.txeValue.Properties.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.txeValue.Properties.MaxLength = 100;
            this.txeValue.Properties.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.txeValue.Properties.SelectAllOnEnter = true;
            this.txeValue.SelectAllOnEnter = true;
            this.txeValue.StyleController = this.layoutControl;
            this.txeValue.Enter += new System.EventHandler(this.tbValue_Enter);
            this.txeValue.Leave += new System.EventHandler(this.tbValue_Leave);
            //
            // tbCategoryCode
            //
            this.tbCategoryCode.AllowNegativNumber = true;
            this.tbCategoryCode.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.tbCategoryCode.DataType = Brarovo.Framework.UI.Common.DataType.String;
            resources.ApplyResources(this.tbCategoryCode, "tbCategoryCode");
            this.tbCategoryCode.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.tbCategoryCode.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.tbCategoryCode.Name = "tbCategoryCode";
            this.tbCategoryCode.Properties.AllowNegativNumber = true;
            this.tbCategoryCode.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.tbCategoryCode.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbCategoryCode.Properties.Appearance.BackColor")));
            this.tbCategoryCode.Properties.Appearance.Options.UseBackColor = true;
            this.tbCategoryCode.Properties.ClearValueOnProprtiesChange = false;
            this.tbCategoryCode.Properties.DataType = Brarovo.Framework.UI.Common.DataType.String;
            this.tbCategoryCode.Properties.ErrorCaption = resources.GetString("tbCategoryCode.Properties.ErrorCaption");
            this.tbCategoryCode.Properties.ErrorMessage = resources.GetString("tbCategoryCode.Properties.ErrorMessage");
            this.tbCategoryCode.Properties.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.tbCategoryCode.Properties.MaxLength = 100;
            this.tbCategoryCode.Properties.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.tbCategoryCode.Properties.SelectAllOnEnter = true;
            this.tbCategoryCode.SelectAllOnEnter = true;
            this.tbCategoryCode.StyleController = this.layoutControl;
            //
            // layoutControlGroup
            //
            resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCategoryName,
            this.layoutControlItemCategoryCode,
            this.layoutControlItemAssignableManually,
            this.layoutControlItemDefaultValue,
            this.layoutControlItemType,
            this.layoutControlItemDiscountValue,
            this.layoutControlItemDiscountInfoNegative,
            this.layoutControlItemDiscountInfoPositive,
            this.layoutControlItemCancel,
            this.layoutControlItemOk,
            this.emptySpaceItemOkCancel,
            this.emptySpaceItemAssignableManually,
            this.emptySpaceItem1});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Size = new System.Drawing.Size(389, 214);
            this.layoutControlGroup.TextVisible = false;
            //
            // layoutControlItemCategoryName
            //
            this.layoutControlItemCategoryName.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemCategoryName.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItemCategoryName.Control = this.tbCategoryName;
            resources.ApplyResources(this.layoutControlItemCategoryName, "layoutControlItemCategoryName");
            this.layoutControlItemCategoryName.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemCategoryName.Name = "layoutControlItemCategoryName";
            this.layoutControlItemCategoryName.Size = new System.Drawing.Size(369, 24);
            this.layoutControlItemCategoryName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemCategoryName.TextSize = new System.Drawing.Size(110, 13);
            this.layoutControlItemCategoryName.TextToControlDistance = 5;
            //
            // layoutControlItemCategoryCode
            //
            this.layoutControlItemCategoryCode.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemCategoryCode.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItemCategoryCode.Control = this.tbCategoryCode;
            resources.ApplyResources(this.layoutControlItemCategoryCode, "layoutControlItemCategoryCode");
            this.layoutControlItemCategoryCode.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCategoryCode.Name = "layoutControlItemCategoryCode";
            this.layoutControlItemCategoryCode.Size = new System.Drawing.Size(369, 24);
            this.layoutControlItemCategoryCode.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemCategoryCode.TextSize = new System.Drawing.Size(110, 13);
            this.layoutControlItemCategoryCode.TextToControlDistance = 5;
            //
            // layoutControlItemAssignableManually
            //
            this.layoutControlItemAssignableManually.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemAssignableManually.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItemAssignableManually.Control = this.chkAssignableManually;
            resources.ApplyResources(this.layoutControlItemAssignableManually, "layoutControlItemAssignableManually");
            this.layoutControlItemAssignableManually.Location = new System.Drawing.Point(110, 48);
            this.layoutControlItemAssignableManually.Name = "layoutControlItemAssignableManually";
            this.layoutControlItemAssignableManually.Size = new System.Drawing.Size(259, 23);
            this.layoutControlItemAssignableManually.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAssignableManually.TextToControlDistance = 0;
            this.layoutControlItemAssignableManually.TextVisible = false;
            //
            // layoutControlItemDefaultValue
            //
            this.layoutControlItemDefaultValue.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemDefaultValue.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.layoutControlItemDefaultValue.Control = this.txeValue;
            resources.ApplyResources(this.layoutControlItemDefaultValue, "layoutControlItemDefaultValue");
            this.layoutControlItemDefaultValue.Location = new System.Drawing.Point(161, 71);
            this.layoutControlItemDefaultValue.Name = "layoutControlItemDefaultValue";
            this.layoutControlItemDefaultValue.Size = new System.Drawing.Size(104, 44);
            this.layoutControlItemDefaultValue.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemDefaultValue.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDefaultValue.TextToControlDistance = 0;
            this.layoutControlItemDefaultValue.TextVisible = false;
            //
            // layoutControlItemType
            //
            this.layoutControlItemType.Control = this.cmbType;
            resources.ApplyResources(this.layoutControlItemType, "layoutControlItemType");
            this.layoutControlItemType.Location = new System.Drawing.Point(265, 71);
            this.layoutControlItemType.Name = "layoutControlItemType";
            this.layoutControlItemType.Size = new System.Drawing.Size(104, 44);
            this.layoutControlItemType.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemType.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemType.TextToControlDistance = 0;
            this.layoutControlItemType.TextVisible = false;
            //
            // layoutControlItemDiscountValue
            //
            this.layoutControlItemDiscountValue.AllowHotTrack = false;
            this.layoutControlItemDiscountValue.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemDiscountValue.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layoutControlItemDiscountValue.AppearanceItemCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
            this.layoutControlItemDiscountValue.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.layoutControlItemDiscountValue, "layoutControlItemDiscountValue");
            this.layoutControlItemDiscountValue.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItemDiscountValue.Name = "layoutControlItemDiscountValue";
            this.layoutControlItemDiscountValue.Size = new System.Drawing.Size(161, 44);
            this.layoutControlItemDiscountValue.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemDiscountValue.TextSize = new System.Drawing.Size(150, 40);
            //
            // layoutControlItemDiscountInfoNegative
            //
            this.layoutControlItemDiscountInfoNegative.AllowHotTrack = false;
            this.layoutControlItemDiscountInfoNegative.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlItemDiscountInfoNegative.AppearanceItemCaption.Font")));
            this.layoutControlItemDiscountInfoNegative.AppearanceItemCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("layoutControlItemDiscountInfoNegative.AppearanceItemCaption.ForeColor")));
            this.layoutControlItemDiscountInfoNegative.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemDiscountInfoNegative.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItemDiscountInfoNegative.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemDiscountInfoNegative.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.layoutControlItemDiscountInfoNegative, "layoutControlItemDiscountInfoNegative");
            this.layoutControlItemDiscountInfoNegative.Location = new System.Drawing.Point(0, 115);
            this.layoutControlItemDiscountInfoNegative.Name = "layoutControlItemDiscountInfoNegative";
            this.layoutControlItemDiscountInfoNegative.Size = new System.Drawing.Size(369, 15);
            this.layoutControlItemDiscountInfoNegative.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemDiscountInfoNegative.TextSize = new System.Drawing.Size(50, 11);
            //
            // layoutControlItemDiscountInfoPositive
            //
            this.layoutControlItemDiscountInfoPositive.AllowHotTrack = false;
            this.layoutControlItemDiscountInfoPositive.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlItemDiscountInfoPositive.AppearanceItemCaption.Font")));
            this.layoutControlItemDiscountInfoPositive.AppearanceItemCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("layoutControlItemDiscountInfoPositive.AppearanceItemCaption.ForeColor")));
            this.layoutControlItemDiscountInfoPositive.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemDiscountInfoPositive.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItemDiscountInfoPositive.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemDiscountInfoPositive.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.layoutControlItemDiscountInfoPositive, "layoutControlItemDiscountInfoPositive");
            this.layoutControlItemDiscountInfoPositive.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItemDiscountInfoPositive.Name = "layoutControlItemDiscountInfoPositive";
            this.layoutControlItemDiscountInfoPositive.Size = new System.Drawing.Size(369, 15);
            this.layoutControlItemDiscountInfoPositive.TextSize = new System.Drawing.Size(159, 11);
            //
            // layoutControlItemCancel
            //
            this.layoutControlItemCancel.Control = this.btnCancel;
            resources.ApplyResources(this.layoutControlItemCancel, "layoutControlItemCancel");
            this.layoutControlItemCancel.Location = new System.Drawing.Point(294, 168);
            this.layoutControlItemCancel.Name = "layoutControlItemCancel";
            this.layoutControlItemCancel.Size = new System.Drawing.Size(75, 26);
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextToControlDistance = 0;
            this.layoutControlItemCancel.TextVisible = false;
            //
            // layoutControlItemOk
            //
            this.layoutControlItemOk.Control = this.btnOk;
            resources.ApplyResources(this.layoutControlItemOk, "layoutControlItemOk");
            this.layoutControlItemOk.Location = new System.Drawing.Point(219, 168);
            this.layoutControlItemOk.Name = "layoutControlItemOk";
            this.layoutControlItemOk.Size = new System.Drawing.Size(75, 26);
            this.layoutControlItemOk.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOk.TextToControlDistance = 0;
            this.layoutControlItemOk.TextVisible = false;
            //
            // emptySpaceItemOkCancel
            //
            this.emptySpaceItemOkCancel.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItemOkCancel, "emptySpaceItemOkCancel");
            this.emptySpaceItemOkCancel.Location = new System.Drawing.Point(0, 168);
            this.emptySpaceItemOkCancel.Name = "emptySpaceItemOkCancel";
            this.emptySpaceItemOkCancel.Size = new System.Drawing.Size(219, 26);
            this.emptySpaceItemOkCancel.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.emptySpaceItemOkCancel.TextSize = new System.Drawing.Size(0, 0);
            //
            // emptySpaceItemAssignableManually
            //
            this.emptySpaceItemAssignableManually.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItemAssignableManually, "emptySpaceItemAssignableManually");
            this.emptySpaceItemAssignableManually.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItemAssignableManually.Name = "emptySpaceItemAssignableManually";
            this.emptySpaceItemAssignableManually.Size = new System.Drawing.Size(110, 23);
            this.emptySpaceItemAssignableManually.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.emptySpaceItemAssignableManually.TextSize = new System.Drawing.Size(0, 0);
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 145);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(369, 23);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            //
            // PriceCategoryEditorDialog
            //
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PriceCategoryEditorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAssignableManually.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCategoryName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCategoryCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCategoryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCategoryCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAssignableManually)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDiscountValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDiscountInfoNegative)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDiscountInfoPositive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemOkCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemAssignableManually)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Brarovo.Framework.UI.Common.BrarovoTextEdit txeValue;
        private Brarovo.Framework.UI.Common.BrarovoTextEdit tbCategoryName;
        private Brarovo.Framework.UI.Common.BrarovoTextEdit tbCategoryCode;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckEdit chkAssignableManually;
        private DevExpress.XtraEditors.ComboBoxEdit cmbType;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCategoryName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCategoryCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAssignableManually;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDefaultValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemType;
        private DevExpress.XtraLayout.SimpleLabelItem layoutControlItemDiscountValue;
        private DevExpress.XtraLayout.SimpleLabelItem layoutControlItemDiscountInfoNegative;
        private DevExpress.XtraLayout.SimpleLabelItem layoutControlItemDiscountInfoPositive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOk;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemOkCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemAssignableManually;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
