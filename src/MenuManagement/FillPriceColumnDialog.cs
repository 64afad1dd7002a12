using System.Drawing;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuManagement
{
    /// <summary>Where the prices that fill the price column of a menu order come from.</summary>
    public enum FillPriceKind
    {
        /// <summary>The last price other than zero that each product was sold at.</summary>
        LastSalePrice,

        /// <summary>The sale price of each product's card.</summary>
        NomenclaturePrice
    }

    /// <summary>Asks where the prices that fill the price column of a menu order come from.</summary>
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

        /// <summary>Shows the dialog; false when the user cancelled it.</summary>
        public bool AskFillPriceKind(out FillPriceKind fillPriceKind)
        {
            var result = ShowDialog(MainFormInstance.MainForm) == DialogResult.OK;
            fillPriceKind = radioNomenclaturePrice.Checked ? FillPriceKind.NomenclaturePrice : FillPriceKind.LastSalePrice;
            return result;
        }
    }
}
