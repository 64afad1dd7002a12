/*
 * Dialog asking for a position and a full name. It is prefilled from the saved configuration and
 * written back to it on OK, so the next opening shows the last values.
 */
using System;
using DevExpress.XtraEditors;
using Brarovo.Common;

namespace Brarovo.UI
{
	public partial class OrderPropertiesForm : XtraForm
	{
		public OrderPropertiesForm()
		{
			InitializeComponent();

			textEditPosition.Text = Config.OrderPropertiesPosition;
			textEditFIO.Text = Config.OrderPropertiesFio;
		}

		private void sbOk_Click(object sender, EventArgs e)
		{
			Config.OrderPropertiesPosition = textEditPosition.Text;
			Config.OrderPropertiesFio = textEditFIO.Text;
		}

		public string Position { get { return textEditPosition.Text; } }
		public string Fio { get { return textEditFIO.Text; } }
	}
}
