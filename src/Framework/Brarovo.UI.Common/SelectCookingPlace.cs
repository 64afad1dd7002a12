/*
 * Dialog that asks for a cooking place type for each given product, with one combo box per product
 * sorted by name. When OK is pressed it sends each choice to the products service. The dialog
 * closes with OK only after every call has succeeded.
 */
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
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Place types are sorted by name, and every combo starts on the first one, or on null
            // when none exist.
            var placeTypes = EntityManager.INSTANCE.GetAllNotDeleted<CookingPlaceType>().OrderBy(type => type.NameLocal).ToArray<object>();
            Controls.Add(new LabelControl { Text = "Choose where each product is cooked:", Location = new Point(12, 12) });
            var top = 40;
            foreach (var product in products.OrderBy(product => product.NameLocal))
            {
                var comboBox = new ComboBoxEdit { Name = "comboBoxCookingPlace" + cookingPlaces.Count, Location = new Point(230, top), Width = 160 };
                comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                comboBox.Properties.Items.AddRange(placeTypes);
                comboBox.EditValue = placeTypes.FirstOrDefault();
                // Products must be distinct, because Dictionary.Add throws on a repeated key.
                cookingPlaces.Add(product, comboBox);
                Controls.Add(new LabelControl { Text = product.NameLocal, Location = new Point(12, top + 3) });
                Controls.Add(comboBox);
                top += 30;
            }
            // The OK button's click handler sets DialogResult itself once all the saves succeed.
            this.AddOkCancel("Cooking place", DialogResult.None).Click += buttonOk_Click;
            // With three products, top ends at 130, giving a client height of 138 plus the button
            // row.
            ClientSize = new Size(402, top + 8 + DialogExtensions.ButtonsHeight);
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
                // Calls are made one by one. The first failed call stops the loop and leaves the
                // dialog open, with the earlier products already sent.
                if (!helper.Call(ServiceClientFactory.ProductsService.SetCookingPlaceType(pair.Key, (CookingPlaceType)pair.Value.EditValue)))
                {
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
