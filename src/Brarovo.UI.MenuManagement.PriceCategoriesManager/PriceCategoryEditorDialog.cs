/*
 * Provides a modal dialog for creating or editing a price category. A static factory builds the
 * form and fills its controls from a category through SetData. Clicking OK runs Validate, which
 * reads the controls back into a freshly built ClientPriceCategory. If every check passes, that
 * object is stored in Result and the dialog closes with DialogResult.OK. Otherwise an error
 * message is shown and the dialog stays open. The type combo box holds either "%" or the currency
 * name, and that choice decides whether the value is parsed as a percent or an absolute pricing
 * strategy.
 */
using System;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.MenuManagement.PriceCategoriesManager
{
    using System.Windows.Forms;
    using Brarovo.Framework.Common;
    using Brarovo.Framework.Data;
    using Common;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using Brarovo.Data;
    using Brarovo.Framework.Common.Currency;
    using Brarovo.UI.Properties;

    public partial class PriceCategoryEditorDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the Id captured in SetData, so the category rebuilt on OK keeps the same identity
        /// as the one loaded; a new category gets a fresh Guid from its factory.
        /// </summary>
        private Guid categoryGuid;

        private PriceCategoryEditorDialog()
        {
            InitializeComponent();

            // Fills the placeholder in the resource caption with this literal product string.
            chkAssignableManually.Text = String.Format(chkAssignableManually.Text, "braratroFront");

            // The combo then holds exactly two items. Validate matches cmbType.Text against these
            // same two values, so changing either string here changes what counts as a valid type.
            cmbType.Properties.Items.Clear();
            cmbType.Properties.Items.Add(DefaultDiscountTypePercent);
            // defaultDiscountTypeAbsolute is already set at this point, because field initializers
            // run before the constructor body.
            cmbType.Properties.Items.Add(defaultDiscountTypeAbsolute);
        }

        /// <summary>
        /// Starts from an empty name, the supplied code, no manual assignment and a percent
        /// strategy of DefaultDiscountValue (0). Because the name is empty, OK fails validation
        /// until the user types one.
        /// </summary>
        public static PriceCategoryEditorDialog CreateDialogWithNewCategory(string newCategoryCode)
        {
            var priceCategoryEditorDialog = new PriceCategoryEditorDialog
                                                {
                                                    Text = Properties.Resources.PriceCategoryEditorCaptionForNewCategory,
                                                };
            var category = new ClientPriceCategory(Guid.NewGuid(), new LocalizableValue(string.Empty), newCategoryCode, false, new PercentPricingStrategy(DefaultDiscountValue));

            priceCategoryEditorDialog.SetData(category);

            return priceCategoryEditorDialog;
        }

        public static PriceCategoryEditorDialog CreateDialogToEditCategory(ClientPriceCategory category)
        {
            var priceCategoryEditorDialog = new PriceCategoryEditorDialog
                                                {
                                                    Text = Properties.Resources.PriceCategoryEditorCaptionWhileEditing,
                                                };
            // SetData only reads from this copy. The caller sees changes solely through Result,
            // which is a new object built in Validate.
            priceCategoryEditorDialog.SetData((ClientPriceCategory)category.CreateCopy());

            return priceCategoryEditorDialog;
        }

        /// <summary>
        /// Stays null unless OK passes validation.
        /// </summary>
        public ClientPriceCategory Result { get; private set; }

        private const string DefaultDiscountTypePercent = "%";

        private readonly string defaultDiscountTypeAbsolute = CurrencyHelper.GuiCurrencyName;
        
        private void SetData(ClientPriceCategory category)
        {
            categoryGuid = category.Id;
            
            this.tbCategoryCode.EditValue = category.Code;
            this.tbCategoryName.EditValue = category.NameLocal;
            this.chkAssignableManually.Checked = category.AssignableManually;

            // The absolute strategy is tested first, then the percent strategy. Any other strategy
            // type throws, so the dialog is never returned for it.
            var absoluteStrategy = category.DefaultPricingStrategy as AbsoluteValuePricingStrategy;

            if (absoluteStrategy != null)
            {
                cmbType.SelectedItem = defaultDiscountTypeAbsolute;
                this.txeValue.EditValue = absoluteStrategy.Delta;
            }
            else
            {
                var percentPricingStrategy = category.DefaultPricingStrategy as PercentPricingStrategy;
                if (percentPricingStrategy != null)
                {
                    cmbType.SelectedItem = DefaultDiscountTypePercent;
                    this.txeValue.EditValue = percentPricingStrategy.Percent;
                }
                else
                {
                    throw new BrarovoException("Unexpected type of DefaultPricingStrategy.");
                }
            }

            chkAssignableManually.Checked = category.AssignableManually;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string validationMessage;
            // On success validationMessage is null; on failure the category is null and the
            // message names the first check that failed.
            var category = Validate(out validationMessage);
            if (category != null)
            {
                Result = category;
                DialogResult = DialogResult.OK;
            }
            else
            {
                GuiUtil.ShowErrorMessage(this, validationMessage);
            }
        }

        private const decimal DefaultDiscountValue = 0m;

        private ClientPriceCategory Validate(out string validationMessage)
        {
            // Using "as string" turns a null or non-string EditValue into null, which then fails
            // the emptiness check below.
            var code = this.tbCategoryCode.EditValue as string;
            if (code.IsNullOrEmpty())
            {
                validationMessage = Properties.Resources.PriceCategoryEditorValidationMessageForInvalidCode;
                return null;
            }

            var nameLocal = this.tbCategoryName.EditValue as string;
            if (string.IsNullOrEmpty(nameLocal))
            {
                validationMessage = Properties.Resources.PriceCategoryEditorValidationMessageForInvalidCategoryName;
                return null;
            }

            PricingStrategy pricingStrategy;

            // Matches the displayed text exactly against the items added in the constructor.
            if (cmbType.Text == DefaultDiscountTypePercent)
            {
                // TryParse returns null when the text cannot be accepted. The message then reports
                // the allowed range from MinPercent to MaxPercent.
                pricingStrategy = PercentPricingStrategy.TryParse(this.txeValue.EditValue.ToString());

                if (pricingStrategy == null)
                {
                    validationMessage =
                        string.Format(
                            Properties.Resources
                                .PriceCategoryEditorValidationMessageForInvalidDiscountValueFormatString,
                            PercentPricingStrategy.MinPercent, PercentPricingStrategy.MaxPercent);
                    return null;
                }
            }
            else if (cmbType.Text == defaultDiscountTypeAbsolute)
            {
                pricingStrategy = AbsoluteValuePricingStrategy.TryParse(this.txeValue.EditValue.ToString());

                if (pricingStrategy == null)
                {
                    validationMessage = Properties.Resources.PriceCategoryEditorValidationMessageForInvalidDiscountValue;
                    return null;
                }
            }
            else
            {
                // Reached when the text matches neither item, for example when nothing is
                // selected.
                validationMessage = Properties.Resources.PriceCategoryEditorValidationMessageForInvalidDiscountType;
                return null;
            }

            validationMessage = null;
            return this.GeneratePriceCategory(code, nameLocal, chkAssignableManually.Checked, pricingStrategy);
        }

        private ClientPriceCategory GeneratePriceCategory(
                                string code, string categoryName, bool assignableManually, PricingStrategy pricingStrategy)
        {
            // Reuses categoryGuid, so an edited category keeps its Id.
            return new ClientPriceCategory(categoryGuid, new LocalizableValue(categoryName), code, assignableManually, pricingStrategy);
        }

        private void tbValue_Enter(object sender, EventArgs e)
        {
            // The two hint labels show only while the value editor has focus, and tbValue_Leave
            // hides them again.
            this.layoutControlItemDiscountInfoNegative.ContentVisible = true;
            this.layoutControlItemDiscountInfoPositive.ContentVisible = true;
        }

        private void tbValue_Leave(object sender, EventArgs e)
        {
            this.layoutControlItemDiscountInfoNegative.ContentVisible = false;
            this.layoutControlItemDiscountInfoPositive.ContentVisible = false;
        }

        /// <summary>
        /// Disposes the designer's components container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
