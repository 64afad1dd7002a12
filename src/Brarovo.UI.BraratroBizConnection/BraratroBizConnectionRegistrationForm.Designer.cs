namespace Brarovo.UI.BraratroBizConnection
{
    partial class BraratroBizConnectionRegistrationForm
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BraratroBizConnectionRegistrationForm));
            this.panelControlFooter = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonRegister = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlAdministration = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditConfirmRules = new DevExpress.XtraEditors.CheckEdit();
            this.bindingSource = new System.Windows.Forms.BindingSource();
            this.groupControlAdministration = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanelAdministration = new System.Windows.Forms.TableLayoutPanel();
            this.lblAdminNameStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblPasswordStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblPasswordConfirmationStatic = new DevExpress.XtraEditors.LabelControl();
            this.textEditAdminName = new DevExpress.XtraEditors.TextEdit();
            this.textEditEmail = new DevExpress.XtraEditors.TextEdit();
            this.textEditPasswordConfirmation = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlPassword = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditShowSymbols = new DevExpress.XtraEditors.CheckEdit();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupPassword = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemShowSymbols = new DevExpress.XtraLayout.LayoutControlItem();
            this.emailWarningLabel = new DevExpress.XtraEditors.LabelControl();
            this.groupControlOrganization = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanelOrganization = new System.Windows.Forms.TableLayoutPanel();
            this.lblOrganizationStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblAddressStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrencyStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrency = new DevExpress.XtraEditors.LabelControl();
            this.textEditAddress = new DevExpress.XtraEditors.TextEdit();
            this.textEditOrganizationName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupRegistration = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemOrganization = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAdministration = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlSubmitRules = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).BeginInit();
            this.panelControlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAdministration)).BeginInit();
            this.layoutControlAdministration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConfirmRules.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAdministration)).BeginInit();
            this.groupControlAdministration.SuspendLayout();
            this.tableLayoutPanelAdministration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAdminName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPasswordConfirmation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPassword)).BeginInit();
            this.layoutControlPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowSymbols.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShowSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOrganization)).BeginInit();
            this.groupControlOrganization.SuspendLayout();
            this.tableLayoutPanelOrganization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOrganizationName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRegistration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdministration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSubmitRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlFooter
            // 
            this.panelControlFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlFooter.Controls.Add(this.simpleButtonRegister);
            this.panelControlFooter.Controls.Add(this.simpleButtonCancel);
            resources.ApplyResources(this.panelControlFooter, "panelControlFooter");
            this.panelControlFooter.Name = "panelControlFooter";
            // 
            // simpleButtonRegister
            // 
            resources.ApplyResources(this.simpleButtonRegister, "simpleButtonRegister");
            this.simpleButtonRegister.Name = "simpleButtonRegister";
            this.simpleButtonRegister.Click += new System.EventHandler(this.simpleButtonRegister_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // layoutControlAdministration
            // 
            this.layoutControlAdministration.Controls.Add(this.checkEditConfirmRules);
            this.layoutControlAdministration.Controls.Add(this.groupControlAdministration);
            this.layoutControlAdministration.Controls.Add(this.groupControlOrganization);
            resources.ApplyResources(this.layoutControlAdministration, "layoutControlAdministration");
            this.layoutControlAdministration.Name = "layoutControlAdministration";
            this.layoutControlAdministration.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1077, 257, 250, 350);
            this.layoutControlAdministration.Root = this.layoutControlGroupRegistration;
            // 
            // checkEditConfirmRules
            // 
            this.checkEditConfirmRules.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "BraratroBizRulesAreSubmitted", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEditConfirmRules, "checkEditConfirmRules");
            this.checkEditConfirmRules.Name = "checkEditConfirmRules";
            this.checkEditConfirmRules.Properties.Caption = resources.GetString("checkEditConfirmRules.Properties.Caption");
            this.checkEditConfirmRules.StyleController = this.layoutControlAdministration;
            this.checkEditConfirmRules.CheckedChanged += new System.EventHandler(this.checkEditConfirmRules_CheckedChanged);
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BraratroBizConnectionRegistrationModel);
            // 
            // groupControlAdministration
            // 
            this.groupControlAdministration.Controls.Add(this.tableLayoutPanelAdministration);
            resources.ApplyResources(this.groupControlAdministration, "groupControlAdministration");
            this.groupControlAdministration.Name = "groupControlAdministration";
            // 
            // tableLayoutPanelAdministration
            // 
            this.tableLayoutPanelAdministration.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanelAdministration, "tableLayoutPanelAdministration");
            this.tableLayoutPanelAdministration.Controls.Add(this.lblAdminNameStatic, 0, 0);
            this.tableLayoutPanelAdministration.Controls.Add(this.lblEmailStatic, 0, 1);
            this.tableLayoutPanelAdministration.Controls.Add(this.lblPasswordStatic, 0, 3);
            this.tableLayoutPanelAdministration.Controls.Add(this.lblPasswordConfirmationStatic, 0, 4);
            this.tableLayoutPanelAdministration.Controls.Add(this.textEditAdminName, 1, 0);
            this.tableLayoutPanelAdministration.Controls.Add(this.textEditEmail, 1, 1);
            this.tableLayoutPanelAdministration.Controls.Add(this.textEditPasswordConfirmation, 1, 4);
            this.tableLayoutPanelAdministration.Controls.Add(this.layoutControlPassword, 1, 3);
            this.tableLayoutPanelAdministration.Controls.Add(this.emailWarningLabel, 1, 2);
            this.tableLayoutPanelAdministration.Name = "tableLayoutPanelAdministration";
            // 
            // lblAdminNameStatic
            // 
            resources.ApplyResources(this.lblAdminNameStatic, "lblAdminNameStatic");
            this.lblAdminNameStatic.Name = "lblAdminNameStatic";
            // 
            // lblEmailStatic
            // 
            resources.ApplyResources(this.lblEmailStatic, "lblEmailStatic");
            this.lblEmailStatic.Name = "lblEmailStatic";
            // 
            // lblPasswordStatic
            // 
            resources.ApplyResources(this.lblPasswordStatic, "lblPasswordStatic");
            this.lblPasswordStatic.Name = "lblPasswordStatic";
            // 
            // lblPasswordConfirmationStatic
            // 
            resources.ApplyResources(this.lblPasswordConfirmationStatic, "lblPasswordConfirmationStatic");
            this.lblPasswordConfirmationStatic.Name = "lblPasswordConfirmationStatic";
            // 
            // textEditAdminName
            // 
            this.textEditAdminName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "AdminName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textEditAdminName, "textEditAdminName");
            this.textEditAdminName.Name = "textEditAdminName";
            this.textEditAdminName.TextChanged += new System.EventHandler(this.textEditAdminName_TextChanged);
            // 
            // textEditEmail
            // 
            this.textEditEmail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "Email", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textEditEmail, "textEditEmail");
            this.textEditEmail.Name = "textEditEmail";
            this.textEditEmail.TextChanged += new System.EventHandler(this.textEditEmail_TextChanged);
            // 
            // textEditPasswordConfirmation
            // 
            this.textEditPasswordConfirmation.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "PasswordConfirmation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textEditPasswordConfirmation, "textEditPasswordConfirmation");
            this.textEditPasswordConfirmation.Name = "textEditPasswordConfirmation";
            this.textEditPasswordConfirmation.Properties.PasswordChar = '*';
            this.textEditPasswordConfirmation.EditValueChanged += new System.EventHandler(this.checkEditShowSymbols_CheckedChanged);
            this.textEditPasswordConfirmation.TextChanged += new System.EventHandler(this.textEditPasswordConfirmation_TextChanged);
            // 
            // layoutControlPassword
            // 
            this.layoutControlPassword.BackColor = System.Drawing.Color.White;
            this.layoutControlPassword.Controls.Add(this.checkEditShowSymbols);
            this.layoutControlPassword.Controls.Add(this.textEditPassword);
            resources.ApplyResources(this.layoutControlPassword, "layoutControlPassword");
            this.layoutControlPassword.Name = "layoutControlPassword";
            this.layoutControlPassword.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(791, 232, 250, 350);
            this.layoutControlPassword.Root = this.layoutControlGroupPassword;
            // 
            // checkEditShowSymbols
            // 
            resources.ApplyResources(this.checkEditShowSymbols, "checkEditShowSymbols");
            this.checkEditShowSymbols.Name = "checkEditShowSymbols";
            this.checkEditShowSymbols.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("checkEditShowSymbols.Properties.Appearance.BackColor")));
            this.checkEditShowSymbols.Properties.Appearance.Options.UseBackColor = true;
            this.checkEditShowSymbols.Properties.Caption = resources.GetString("checkEditShowSymbols.Properties.Caption");
            this.checkEditShowSymbols.StyleController = this.layoutControlPassword;
            this.checkEditShowSymbols.CheckedChanged += new System.EventHandler(this.checkEditShowSymbols_CheckedChanged);
            // 
            // textEditPassword
            // 
            this.textEditPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textEditPassword, "textEditPassword");
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.PasswordChar = '*';
            this.textEditPassword.StyleController = this.layoutControlPassword;
            this.textEditPassword.TextChanged += new System.EventHandler(this.textEditPassword_TextChanged);
            // 
            // layoutControlGroupPassword
            // 
            this.layoutControlGroupPassword.AppearanceGroup.BackColor = ((System.Drawing.Color)(resources.GetObject("layoutControlGroupPassword.AppearanceGroup.BackColor")));
            this.layoutControlGroupPassword.AppearanceGroup.Options.UseBackColor = true;
            resources.ApplyResources(this.layoutControlGroupPassword, "layoutControlGroupPassword");
            this.layoutControlGroupPassword.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupPassword.GroupBordersVisible = false;
            this.layoutControlGroupPassword.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPassword,
            this.layoutControlItemShowSymbols});
            this.layoutControlGroupPassword.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupPassword.Name = "layoutControlGroupPassword";
            this.layoutControlGroupPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupPassword.Size = new System.Drawing.Size(376, 50);
            this.layoutControlGroupPassword.TextVisible = false;
            // 
            // layoutControlItemPassword
            // 
            this.layoutControlItemPassword.Control = this.textEditPassword;
            resources.ApplyResources(this.layoutControlItemPassword, "layoutControlItemPassword");
            this.layoutControlItemPassword.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPassword.Name = "layoutControlItemPassword";
            this.layoutControlItemPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItemPassword.Size = new System.Drawing.Size(376, 26);
            this.layoutControlItemPassword.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPassword.TextVisible = false;
            // 
            // layoutControlItemShowSymbols
            // 
            this.layoutControlItemShowSymbols.AppearanceItemCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("layoutControlItemShowSymbols.AppearanceItemCaption.BackColor")));
            this.layoutControlItemShowSymbols.AppearanceItemCaption.Options.UseBackColor = true;
            this.layoutControlItemShowSymbols.Control = this.checkEditShowSymbols;
            resources.ApplyResources(this.layoutControlItemShowSymbols, "layoutControlItemShowSymbols");
            this.layoutControlItemShowSymbols.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemShowSymbols.MinSize = new System.Drawing.Size(120, 23);
            this.layoutControlItemShowSymbols.Name = "layoutControlItemShowSymbols";
            this.layoutControlItemShowSymbols.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemShowSymbols.Size = new System.Drawing.Size(376, 24);
            this.layoutControlItemShowSymbols.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemShowSymbols.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemShowSymbols.TextVisible = false;
            // 
            // emailWarningLabel
            // 
            resources.ApplyResources(this.emailWarningLabel, "emailWarningLabel");
            this.emailWarningLabel.Name = "emailWarningLabel";
            // 
            // groupControlOrganization
            // 
            this.groupControlOrganization.Controls.Add(this.tableLayoutPanelOrganization);
            resources.ApplyResources(this.groupControlOrganization, "groupControlOrganization");
            this.groupControlOrganization.Name = "groupControlOrganization";
            // 
            // tableLayoutPanelOrganization
            // 
            this.tableLayoutPanelOrganization.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanelOrganization, "tableLayoutPanelOrganization");
            this.tableLayoutPanelOrganization.Controls.Add(this.lblOrganizationStatic, 0, 0);
            this.tableLayoutPanelOrganization.Controls.Add(this.lblAddressStatic, 0, 1);
            this.tableLayoutPanelOrganization.Controls.Add(this.lblCurrencyStatic, 0, 2);
            this.tableLayoutPanelOrganization.Controls.Add(this.lblCurrency, 1, 2);
            this.tableLayoutPanelOrganization.Controls.Add(this.textEditAddress, 1, 1);
            this.tableLayoutPanelOrganization.Controls.Add(this.textEditOrganizationName, 1, 0);
            this.tableLayoutPanelOrganization.Name = "tableLayoutPanelOrganization";
            // 
            // lblOrganizationStatic
            // 
            resources.ApplyResources(this.lblOrganizationStatic, "lblOrganizationStatic");
            this.lblOrganizationStatic.Name = "lblOrganizationStatic";
            // 
            // lblAddressStatic
            // 
            resources.ApplyResources(this.lblAddressStatic, "lblAddressStatic");
            this.lblAddressStatic.Name = "lblAddressStatic";
            // 
            // lblCurrencyStatic
            // 
            resources.ApplyResources(this.lblCurrencyStatic, "lblCurrencyStatic");
            this.lblCurrencyStatic.Name = "lblCurrencyStatic";
            // 
            // lblCurrency
            // 
            this.lblCurrency.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Currency", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.lblCurrency, "lblCurrency");
            this.lblCurrency.Name = "lblCurrency";
            // 
            // textEditAddress
            // 
            this.textEditAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "Address", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textEditAddress, "textEditAddress");
            this.textEditAddress.Name = "textEditAddress";
            this.textEditAddress.TextChanged += new System.EventHandler(this.textEditAddress_TextChanged);
            // 
            // textEditOrganizationName
            // 
            this.textEditOrganizationName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "OrganizationName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textEditOrganizationName, "textEditOrganizationName");
            this.textEditOrganizationName.Name = "textEditOrganizationName";
            this.textEditOrganizationName.TextChanged += new System.EventHandler(this.textEditOrganizationName_TextChanged);
            // 
            // layoutControlGroupRegistration
            // 
            this.layoutControlGroupRegistration.AppearanceGroup.BackColor = ((System.Drawing.Color)(resources.GetObject("layoutControlGroupRegistration.AppearanceGroup.BackColor")));
            this.layoutControlGroupRegistration.AppearanceGroup.Options.UseBackColor = true;
            resources.ApplyResources(this.layoutControlGroupRegistration, "layoutControlGroupRegistration");
            this.layoutControlGroupRegistration.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRegistration.GroupBordersVisible = false;
            this.layoutControlGroupRegistration.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemOrganization,
            this.layoutControlItemAdministration,
            this.emptySpaceItem1,
            this.layoutControlSubmitRules,
            this.emptySpaceItem2});
            this.layoutControlGroupRegistration.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRegistration.Name = "Root";
            this.layoutControlGroupRegistration.Size = new System.Drawing.Size(584, 471);
            this.layoutControlGroupRegistration.TextVisible = false;
            // 
            // layoutControlItemOrganization
            // 
            this.layoutControlItemOrganization.Control = this.groupControlOrganization;
            resources.ApplyResources(this.layoutControlItemOrganization, "layoutControlItemOrganization");
            this.layoutControlItemOrganization.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemOrganization.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItemOrganization.Name = "layoutControlItemOrganization";
            this.layoutControlItemOrganization.Size = new System.Drawing.Size(564, 122);
            this.layoutControlItemOrganization.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOrganization.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOrganization.TextVisible = false;
            // 
            // layoutControlItemAdministration
            // 
            this.layoutControlItemAdministration.Control = this.groupControlAdministration;
            resources.ApplyResources(this.layoutControlItemAdministration, "layoutControlItemAdministration");
            this.layoutControlItemAdministration.Location = new System.Drawing.Point(0, 137);
            this.layoutControlItemAdministration.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItemAdministration.Name = "layoutControlItemAdministration";
            this.layoutControlItemAdministration.Size = new System.Drawing.Size(564, 259);
            this.layoutControlItemAdministration.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAdministration.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAdministration.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 122);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(564, 15);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlSubmitRules
            // 
            this.layoutControlSubmitRules.Control = this.checkEditConfirmRules;
            resources.ApplyResources(this.layoutControlSubmitRules, "layoutControlSubmitRules");
            this.layoutControlSubmitRules.Location = new System.Drawing.Point(0, 430);
            this.layoutControlSubmitRules.Name = "layoutControlSubmitRules";
            this.layoutControlSubmitRules.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 2, 2, 0);
            this.layoutControlSubmitRules.Size = new System.Drawing.Size(564, 21);
            this.layoutControlSubmitRules.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlSubmitRules.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 396);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(564, 34);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.DataSource = this.bindingSource;
            // 
            // BraratroBizConnectionRegistrationForm
            // 
            this.CancelButton = this.simpleButtonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.layoutControlAdministration);
            this.Controls.Add(this.panelControlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "BraratroBizConnectionRegistrationForm";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).EndInit();
            this.panelControlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAdministration)).EndInit();
            this.layoutControlAdministration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConfirmRules.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAdministration)).EndInit();
            this.groupControlAdministration.ResumeLayout(false);
            this.tableLayoutPanelAdministration.ResumeLayout(false);
            this.tableLayoutPanelAdministration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAdminName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPasswordConfirmation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPassword)).EndInit();
            this.layoutControlPassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowSymbols.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShowSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOrganization)).EndInit();
            this.groupControlOrganization.ResumeLayout(false);
            this.tableLayoutPanelOrganization.ResumeLayout(false);
            this.tableLayoutPanelOrganization.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOrganizationName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRegistration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdministration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSubmitRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControlFooter;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRegister;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControl layoutControlAdministration;
        private DevExpress.XtraEditors.CheckEdit checkEditConfirmRules;
        private DevExpress.XtraEditors.GroupControl groupControlAdministration;
        private DevExpress.XtraEditors.GroupControl groupControlOrganization;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOrganization;
        private DevExpress.XtraEditors.LabelControl lblOrganizationStatic;
        private DevExpress.XtraEditors.LabelControl lblAddressStatic;
        private DevExpress.XtraEditors.LabelControl lblCurrencyStatic;
        private DevExpress.XtraEditors.LabelControl lblCurrency;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRegistration;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganization;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAdministration;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlSubmitRules;
        private DevExpress.XtraEditors.TextEdit textEditAddress;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAdministration;
        private DevExpress.XtraEditors.LabelControl lblAdminNameStatic;
        private DevExpress.XtraEditors.LabelControl lblEmailStatic;
        private DevExpress.XtraEditors.LabelControl lblPasswordStatic;
        private DevExpress.XtraEditors.LabelControl lblPasswordConfirmationStatic;
        private DevExpress.XtraEditors.TextEdit textEditAdminName;
        private DevExpress.XtraEditors.TextEdit textEditEmail;
        private DevExpress.XtraEditors.TextEdit textEditPasswordConfirmation;
        private DevExpress.XtraLayout.LayoutControl layoutControlPassword;
        private DevExpress.XtraEditors.CheckEdit checkEditShowSymbols;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemShowSymbols;
        private DevExpress.XtraEditors.TextEdit textEditOrganizationName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl emailWarningLabel;
    }
}
