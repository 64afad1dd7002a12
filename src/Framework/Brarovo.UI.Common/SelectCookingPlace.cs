using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Brarovo.UI.Common
{
    public class SelectCookingPlace : XtraForm
    {
        private readonly Dictionary<Product, ComboBoxEdit> cookingPlaces = new Dictionary<Product, ComboBoxEdit>();

        public SelectCookingPlace(Product product) : this(new[] { product })
        {
        }

        public SelectCookingPlace(IEnumerable<Product> products)
        {
            Text = "Cooking place";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            var placeTypes = EntityManager.INSTANCE.GetAllNotDeleted<CookingPlaceType>().OrderBy(type => type.NameLocal).ToArray<object>();
            Controls.Add(new LabelControl { Text = "Choose where each product is cooked:", Location = new Point(12, 12) });
            var top = 40;
            foreach (var product in products.OrderBy(product => product.NameLocal))
            {
                var comboBox = new ComboBoxEdit { Name = "comboBoxCookingPlace" + cookingPlaces.Count, Location = new Point(230, top), Width = 160 };
                comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                comboBox.Properties.Items.AddRange(placeTypes);
                comboBox.EditValue = placeTypes.FirstOrDefault();
                cookingPlaces.Add(product, comboBox);
                Controls.Add(new LabelControl { Text = product.NameLocal, Location = new Point(12, top + 3) });
                Controls.Add(comboBox);
                top += 30;
            }
            var buttonOk = new SimpleButton { Name = "buttonOk", Text = "OK", Location = new Point(210, top + 8), Width = 85 };
            var buttonCancel = new SimpleButton { Name = "buttonCancel", Text = "Cancel", Location = new Point(305, top + 8), Width = 85, DialogResult = DialogResult.Cancel };
            buttonOk.Click += buttonOk_Click;
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new Size(402, buttonOk.Bottom + 12);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (cookingPlaces.Values.Any(comboBox => comboBox.EditValue == null))
            {
                GuiUtil.ShowErrorMessage(this, "Choose a cooking place for each product.");
                return;
            }
            var helper = new AsyncCallHelper(this);
            foreach (var pair in cookingPlaces)
            {
                if (!helper.Call(ServiceClientFactory.ProductsService.SetCookingPlaceType(pair.Key, (CookingPlaceType)pair.Value.EditValue)))
                {
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
