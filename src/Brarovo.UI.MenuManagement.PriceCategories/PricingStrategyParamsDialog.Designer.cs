namespace Brarovo.UI.MenuManagement.PriceCategories
{
	partial class PricingStrategyParamsDialog
	{
		private System.ComponentModel.IContainer components;

		private Brarovo.Framework.UI.Common.BrarovoTextEdit txeValue;

		private DevExpress.XtraEditors.ComboBoxEdit cmbType;

		private DevExpress.XtraEditors.TextEdit txeRound;

		private DevExpress.XtraEditors.LabelControl lblRoundPrecision;

		private DevExpress.XtraEditors.LabelControl lblCurrency;

		private DevExpress.XtraEditors.LabelControl lblDefaultValue;

		private DevExpress.XtraEditors.LabelControl lblDiscountInfo;

		private DevExpress.XtraEditors.SimpleButton btnOk;

		private DevExpress.XtraEditors.SimpleButton btnCancel;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		private DevExpress.XtraEditors.CheckEdit checkEditOnlyForSale;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PricingStrategyParamsDialog));
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.lblDefaultValue = new DevExpress.XtraEditors.LabelControl();
			this.lblDiscountInfo = new DevExpress.XtraEditors.LabelControl();
			this.cmbType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txeRound = new DevExpress.XtraEditors.TextEdit();
			this.lblRoundPrecision = new DevExpress.XtraEditors.LabelControl();
			this.lblCurrency = new DevExpress.XtraEditors.LabelControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.checkEditOnlyForSale = new DevExpress.XtraEditors.CheckEdit();
			this.txeValue = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
			((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txeRound.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditOnlyForSale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txeValue.Properties)).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(btnOk_Click);
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			resources.ApplyResources(this.lblDefaultValue, "lblDefaultValue");
			this.lblDefaultValue.Name = "lblDefaultValue";
			resources.ApplyResources(this.lblDiscountInfo, "lblDiscountInfo");
			this.lblDiscountInfo.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblDiscountInfo.Appearance.Font");
			this.lblDiscountInfo.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("lblDiscountInfo.Appearance.ForeColor");
			this.lblDiscountInfo.Appearance.Options.UseFont = true;
			this.lblDiscountInfo.Appearance.Options.UseForeColor = true;
			this.tableLayoutPanel1.SetColumnSpan(this.lblDiscountInfo, 2);
			this.lblDiscountInfo.Name = "lblDiscountInfo";
			resources.ApplyResources(this.cmbType, "cmbType");
			this.cmbType.Name = "cmbType";
			this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cmbType.Properties.Buttons"))
			});
			this.cmbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			resources.ApplyResources(this.txeRound, "txeRound");
			this.txeRound.Name = "txeRound";
			this.txeRound.Properties.DisplayFormat.FormatString = "n2";
			this.txeRound.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txeRound.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txeRound.Properties.Mask.EditMask = resources.GetString("txeRound.Properties.Mask.EditMask");
			this.txeRound.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txeRound.Properties.Mask.MaskType");
			this.txeRound.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txeRound.Properties.Mask.UseMaskAsDisplayFormat");
			resources.ApplyResources(this.lblRoundPrecision, "lblRoundPrecision");
			this.lblRoundPrecision.Name = "lblRoundPrecision";
			resources.ApplyResources(this.lblCurrency, "lblCurrency");
			this.lblCurrency.Name = "lblCurrency";
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.checkEditOnlyForSale, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnCancel, 5, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnOk, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblDefaultValue, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblCurrency, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.txeValue, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.txeRound, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblRoundPrecision, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.cmbType, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblDiscountInfo, 4, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			resources.ApplyResources(this.checkEditOnlyForSale, "checkEditOnlyForSale");
			this.tableLayoutPanel1.SetColumnSpan(this.checkEditOnlyForSale, 4);
			this.checkEditOnlyForSale.Name = "checkEditOnlyForSale";
			this.checkEditOnlyForSale.Properties.Caption = resources.GetString("checkEditOnlyForSale.Properties.Caption");
			resources.ApplyResources(this.txeValue, "txeValue");
			this.txeValue.DisableValidationOnLostFocus = false;
			this.txeValue.Name = "txeValue";
			this.txeValue.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.txeValue.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("txeValue.Properties.Appearance.BackColor");
			this.txeValue.Properties.Appearance.Options.UseBackColor = true;
			this.txeValue.Properties.DataType = Brarovo.Framework.UI.Common.DataType.Currency;
			this.txeValue.Properties.DisplayFormat.FormatString = "n2";
			this.txeValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txeValue.Properties.EditFormat.FormatString = "n2";
			this.txeValue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txeValue.Properties.Mask.EditMask = resources.GetString("txeValue.Properties.Mask.EditMask");
			this.txeValue.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txeValue.Properties.Mask.MaskType");
			this.txeValue.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txeValue.Properties.Mask.UseMaskAsDisplayFormat");
			base.AcceptButton = this.btnOk;
			this.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("PricingStrategyParamsDialog.Appearance.BackColor");
			this.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("PricingStrategyParamsDialog.Appearance.GradientMode");
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.btnCancel;
			base.Controls.Add(this.tableLayoutPanel1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "PricingStrategyParamsDialog";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txeRound.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditOnlyForSale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txeValue.Properties)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
