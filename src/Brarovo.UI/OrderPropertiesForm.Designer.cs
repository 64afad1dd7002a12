namespace Brarovo.UI
{
	partial class OrderPropertiesForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderPropertiesForm));
			this.textEditPosition = new DevExpress.XtraEditors.MemoEdit();
			this.lblFIO = new System.Windows.Forms.Label();
			this.textEditFIO = new DevExpress.XtraEditors.TextEdit();
			this.sbOk = new DevExpress.XtraEditors.SimpleButton();
			this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
			this.lblPosition = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.textEditPosition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditFIO.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// textEditPosition
			// 
			resources.ApplyResources(this.textEditPosition, "textEditPosition");
			this.textEditPosition.Name = "textEditPosition";
			// 
			// lblFIO
			// 
			resources.ApplyResources(this.lblFIO, "lblFIO");
			this.lblFIO.Name = "lblFIO";
			// 
			// textEditFIO
			// 
			resources.ApplyResources(this.textEditFIO, "textEditFIO");
			this.textEditFIO.Name = "textEditFIO";
			// 
			// sbOk
			// 
			resources.ApplyResources(this.sbOk, "sbOk");
			this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.sbOk.Name = "sbOk";
			this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
			// 
			// sbCancel
			// 
			resources.ApplyResources(this.sbCancel, "sbCancel");
			this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.sbCancel.Name = "sbCancel";
			// 
			// lblPosition
			// 
			resources.ApplyResources(this.lblPosition, "lblPosition");
			this.lblPosition.Name = "lblPosition";
			// 
			// OrderPropertiesForm
			// 
			this.AcceptButton = this.sbOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.sbCancel;
			this.Controls.Add(this.textEditPosition);
			this.Controls.Add(this.lblFIO);
			this.Controls.Add(this.textEditFIO);
			this.Controls.Add(this.sbOk);
			this.Controls.Add(this.sbCancel);
			this.Controls.Add(this.lblPosition);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OrderPropertiesForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.textEditPosition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditFIO.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.SimpleButton sbOk;
		private System.Windows.Forms.Label lblFIO;
		private DevExpress.XtraEditors.SimpleButton sbCancel;
		private System.Windows.Forms.Label lblPosition;
		private DevExpress.XtraEditors.TextEdit textEditFIO;
		private DevExpress.XtraEditors.MemoEdit textEditPosition;
	}
}
