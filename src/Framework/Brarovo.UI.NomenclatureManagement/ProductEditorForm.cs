/*
 * Edits a product's local name, article, description and deleted flag in a fixed-size dialog whose
 * fields are filled from the product when it opens. OK writes the field values back into the
 * product object and then sends that object to the products service. The dialog closes with OK
 * only when that call succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using DevExpress.XtraEditors;

namespace Brarovo.UI.NomenclatureManagement
{
    public class ProductEditorForm : XtraForm
    {
        private readonly Product product;
        private TextEdit textName;
        private TextEdit textNum;
        private TextEdit textDescription;
        private CheckEdit checkDeleted;
        private SimpleButton btnOk;

        public ProductEditorForm(Product product)
        {
            this.product = product;
            InitializeComponent();
            textName.Text = product.NameLocal;
            textNum.Text = product.Num;
            textDescription.Text = product.Description;
            checkDeleted.Checked = product.Deleted;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            product.Name = new LocalizableValue(textName.Text);
            product.Num = textNum.Text;
            product.Description = textDescription.Text;
            product.Deleted = checkDeleted.Checked;
            if (new AsyncCallHelper(this).Call(ServiceClientFactory.ProductsService.UpdateProduct(new ByValue<Product>(product))))
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            textName = new TextEdit { Name = "textName", Width = 300 };
            textNum = new TextEdit { Name = "textNum", Width = 300 };
            textDescription = new TextEdit { Name = "textDescription", Width = 300, Height = 60, Multiline = true };
            checkDeleted = new CheckEdit { Name = "checkDeleted", Text = "Deleted", AutoSize = true };
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.Controls.Add(new LabelControl { Text = "Name" }, 0, 0);
            table.Controls.Add(textName, 1, 0);
            table.Controls.Add(new LabelControl { Text = "Article" }, 0, 1);
            table.Controls.Add(textNum, 1, 1);
            table.Controls.Add(new LabelControl { Text = "Description" }, 0, 2);
            table.Controls.Add(textDescription, 1, 2);
            table.Controls.Add(checkDeleted, 1, 3);
            Controls.Add(table);
            btnOk = this.AddOkCancel("Product", DialogResult.None);
            btnOk.Click += btnOk_Click;
            ClientSize = new Size(420, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }
    }
}
