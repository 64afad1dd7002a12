/*
 * Dialog listing product names under a caption with the given date, closed by its single OK
 * button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.Properties;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuManagement
{
    public class ErrorSameDayDocuments : XtraForm
    {
        public ErrorSameDayDocuments(DateTime date, List<Product> products)
        {
            Text = string.Format("Menu orders of {0:d}", date);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Size = new Size(420, 320);
            var label = new LabelControl { Text = Resources.ErrorSameDayDocumentsProcessedProductsForFollowingProducts, AutoSize = false, Dock = DockStyle.Top, Height = 40 };
            var list = new ListBox { Dock = DockStyle.Fill, Name = "listProducts" };
            // Names are sorted alphabetically; duplicate names stay in the list.
            list.Items.AddRange(products.Select(product => product.NameLocal).OrderBy(name => name).ToArray<object>());
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var buttonOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(buttonOk);
            // Docked controls are laid out from the last added to the first, so the list added
            // first fills what the top label and the bottom button panel leave.
            Controls.Add(list);
            Controls.Add(label);
            Controls.Add(buttons);
            AcceptButton = buttonOk;
            // OK serves as both accept and cancel button, so Enter and Escape both close with OK.
            CancelButton = buttonOk;
        }
    }
}
