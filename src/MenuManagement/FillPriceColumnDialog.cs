using System.Drawing;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuManagement
{
    public enum FillPriceKind
    {
        LastSalePrice,

        NomenclaturePrice
    }

    public class FillPriceColumnDialog : XtraForm
    {
        private readonly RadioButton radioLastSalePrice = new RadioButton
        {
            Text = "Last sale price", Checked = true, AutoSize = true, Location = new Point(12, 12), Name = "radioLastSalePrice"
        };

        private readonly RadioButton radioNomenclaturePrice = new RadioButton
        {
            Text = "Price of the product card", AutoSize = true, Location = new Point(12, 40), Name = "radioNomenclaturePrice"
        };

        public FillPriceColumnDialog()
        {
            Text = "Fill the price column";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 110);
            var buttonOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(120, 74), Name = "buttonOk" };
            var buttonCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(205, 74) };
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { radioLastSalePrice, radioNomenclaturePrice, buttonOk, buttonCancel });
        }

        public bool AskFillPriceKind(out FillPriceKind fillPriceKind)
        {
            var result = ShowDialog(MainFormInstance.MainForm) == DialogResult.OK;
            fillPriceKind = radioNomenclaturePrice.Checked ? FillPriceKind.NomenclaturePrice : FillPriceKind.LastSalePrice;
            return result;
        }
    }
}
