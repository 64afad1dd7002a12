/*
 * Asks which source should fill a price column. The dialog has two radio buttons, with last sale
 * price checked by default, and OK/Cancel buttons added by AddOkCancel. Callers use
 * AskFillPriceKind, which shows the dialog modally over the main form and returns the choice.
 */
using System.Drawing;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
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
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 74 + DialogExtensions.ButtonsHeight);
            Controls.AddRange(new Control[] { radioLastSalePrice, radioNomenclaturePrice });
            this.AddOkCancel("Fill the price column", DialogResult.OK);
        }

        public bool AskFillPriceKind(out FillPriceKind fillPriceKind)
        {
            var result = ShowDialog(MainFormInstance.MainForm) == DialogResult.OK;
            // The choice is read even after Cancel so that the out value is always assigned;
            // callers must check the returned flag before using it.
            fillPriceKind = radioNomenclaturePrice.Checked ? FillPriceKind.NomenclaturePrice : FillPriceKind.LastSalePrice;
            return result;
        }
    }
}
