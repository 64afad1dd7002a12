/*
 * Dialog where the user picks a default pricing rule (a percent or an absolute currency amount),
 * its value and a rounding precision. The private constructor fills the type list and sets the
 * rounding default. The public constructor then preloads the editors from a category's current
 * strategy. On OK, Validate builds a RoundingPricingStrategy that wraps the chosen rule. If it
 * succeeds, the result is stored in Result and the dialog closes; otherwise an error is shown and
 * the dialog stays open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common.Currency;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuManagement.PriceCategories
{
	/// <summary>
	/// Диалог для задания параметров стратегии идентификации ценовой группы по умолчанию.
	/// </summary>
	public partial class PricingStrategyParamsDialog : XtraForm
    {
        private const string DefaultDiscountTypePercent = "%";
	    /// <summary>
	    /// Read from CurrencyHelper at run time, so it is an instance field and not a constant. It
	    /// serves as a combo item, as the currency label and as the text Validate compares against.
	    /// </summary>
	    private readonly string defaultDiscountTypeAbsolute = CurrencyHelper.GuiCurrencyName;

        private PricingStrategyParamsDialog()
        {
            InitializeComponent();

            // In the designer only the layout is built, and no CurrencyHelper-based setup runs.
            if (VsHelper.IsDesigntime)
                return;

            this.InitControls();
        }

        public PricingStrategyParamsDialog(ClientPriceCategory category) : this()
		{
            // Настройка элементов управления на текущие значения категории PriceCategory.
            {
                // A strategy of any other type, or a null one, leaves both the type and value
                // editors empty, so Validate reports a missing type until the user picks one.
                if (category.DefaultPricingStrategy is AbsoluteValuePricingStrategy)
                {
                    var rule = (AbsoluteValuePricingStrategy)category.DefaultPricingStrategy;
                    cmbType.EditValue = defaultDiscountTypeAbsolute;
                    txeValue.EditValue = rule.Delta;
                }
                else if (category.DefaultPricingStrategy is PercentPricingStrategy)
                {
                    var rule = (PercentPricingStrategy)category.DefaultPricingStrategy;
                    cmbType.EditValue = DefaultDiscountTypePercent;
                    txeValue.EditValue = rule.Percent;
                }
                else
                {
                    cmbType.EditValue = null;
                    txeValue.EditValue = null;
                }
            }

		    // Replaces the rounding mask from the designer resources with the current currency
		    // format.
		    txeRound.Properties.Mask.EditMask = CurrencyHelper.GetFormat();
        }


	    public bool IsOnlyForSellingItems => checkEditOnlyForSale.Checked;

	    /// <summary>
	    /// Checks are made in order: type, value, then rounding. The first failure sets
	    /// validationMessage and returns null; on success the message is null.
	    /// </summary>
	    private PricingStrategy Validate(out string validationMessage)
		{
			// Скидка.
			PricingStrategy strategy;
			// The combo's text editor is disabled, so Text is one of the two items or empty; empty
			// text falls through to the invalid-type message.
			if (cmbType.Text == DefaultDiscountTypePercent)
			{
				strategy = PercentPricingStrategy.TryParse(txeValue.Text);

				if (strategy == null)
				{
					validationMessage = String.Format(Resources.PricingStrategyParamsDialogValidationMessageForInvalidDiscountValueFormatString, PercentPricingStrategy.MinPercent, PercentPricingStrategy.MaxPercent);
					return null;
				}
			}
			else if (cmbType.Text == defaultDiscountTypeAbsolute)
			{
				strategy = AbsoluteValuePricingStrategy.TryParse(txeValue.Text);

				if (strategy == null)
				{
					validationMessage = Resources.PriceCategoryEditorValidationMessageForInvalidDiscountValue;
					return null;
				}
			}
			else
			{
				validationMessage = Resources.PricingStrategyParamsDialogValidationMessageForInvalidDiscountType;
				return null;
			}

			// Округление.
			var roundRule = RoundRule.TryParse(RoundMode.MATH, txeRound.Text);
			if (roundRule == null)
			{
				validationMessage = Resources.PricingStrategyParamsDialogValidationMessageForInvalidPrecisionValue;
				return null;
			}

			validationMessage = null;
			// Any percent or absolute rule is wrapped, so Result is always a
			// RoundingPricingStrategy.
			return new RoundingPricingStrategy(strategy, roundRule);
		}

        private void InitControls()
        {
            cmbType.Properties.Items.Clear();
            cmbType.Properties.Items.Add(DefaultDiscountTypePercent);
	        cmbType.Properties.Items.Add(defaultDiscountTypeAbsolute);

            // The rounding default is the currency's minimum precision, which the user can change.
            this.txeRound.EditValue = CurrencyHelper.CurrencyMinPrecision();
            this.lblCurrency.Text = defaultDiscountTypeAbsolute;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string validationMessage;
            var res = Validate(out validationMessage);
            if (res != null)
            {
                Result = res;
                // Setting DialogResult closes the modal form; btnOk has no DialogResult of its
                // own, so a failed validation keeps the form open.
                DialogResult = DialogResult.OK;
                return;
            }

            GuiUtil.ShowErrorMessage(this, validationMessage);
        }

        /// <summary>
        /// Stays null unless OK passed validation.
        /// </summary>
        public PricingStrategy Result { get; private set; }
	}
}
