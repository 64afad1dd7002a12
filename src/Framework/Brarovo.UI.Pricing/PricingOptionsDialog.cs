/*
 * Shows a fixed-size dialog that asks how prices are to be set: each product's planned markup or
 * one markup percent, the rounding step and, in MenuTemplateMode only, the department whose costs
 * are used and whether all selected cells or only those with a price are priced. The constructor
 * lays the controls out from top to bottom with Place, moving a running y offset that also sets
 * the form's height. On OK, buttonOk_Click checks the inputs in order and, only when every check
 * passes, fills the result properties and sets DialogResult to OK; a failed check shows a message
 * and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common.Currency;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Pricing
{
    /// <summary>
    /// Callers read Result, and in MenuTemplateMode also Department and IsForAllMenuTemplateItems,
    /// after an OK result; until then all three are null.
    /// </summary>
    public class PricingOptionsDialog : XtraForm
    {
        /// <summary>
        /// Every label starts at x 12 and every editor at x 200, so the editors of all rows line up
        /// in one column.
        /// </summary>
        private const int LabelLeft = 12;
        private const int EditorLeft = 200;

        private readonly VisualMode mode;
        private readonly RadioButton radioPlannedMarkup = new RadioButton { Text = "Planned markup of each product", Checked = true, AutoSize = true };
        private readonly RadioButton radioMarkup = new RadioButton { Text = "Markup, %:", AutoSize = true };
        /// <summary>
        /// Disabled at first because the planned markup is chosen by default; the CheckedChanged
        /// handler in the constructor enables it while radioMarkup is checked.
        /// </summary>
        private readonly TextEdit textEditMarkup = new TextEdit { Width = 100, Enabled = false };
        private readonly LabelControl labelRound = new LabelControl { Text = "Round to:" };
        private readonly TextEdit textEditRound = new TextEdit { Width = 100 };
        private readonly LabelControl labelDepartment = new LabelControl { Text = "Costs of the department:" };
        private readonly ComboBoxEdit comboBoxDepartment = new ComboBoxEdit { Width = 200 };
        private readonly RadioButton radioAllCells = new RadioButton { Text = "All selected cells", Checked = true, AutoSize = true };
        private readonly RadioButton radioCellsWithPrice = new RadioButton { Text = "Only selected cells that have a price", AutoSize = true };

        public enum VisualMode
        {
            EvalMarkup,

            MenuTemplateMode
        }

        public PricingOptionsDialog(VisualMode mode)
        {
            this.mode = mode;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            textEditRound.EditValue = CurrencyHelper.CurrencyMinPrecision();
            radioMarkup.CheckedChanged += (sender, e) => textEditMarkup.Enabled = radioMarkup.Checked;

            // Running y of the next row: each Place adds 30, so the rows sit at 12, 42 and 72, and
            // top is 102 afterwards.
            var top = 12;
            Place(radioPlannedMarkup, null, ref top);
            Place(radioMarkup, textEditMarkup, ref top);
            Place(labelRound, textEditRound, ref top);
            if (mode == VisualMode.MenuTemplateMode)
            {
                // ToArray<object>() gives the object[] that AddRange takes; the departments are
                // listed in order of their local names.
                var departments = MultiDepartments.Instance.ChainDepartments.OrderBy(department => department.NameLocal).ToArray<object>();
                // The text can't be typed, so EditValue can only be one of the listed departments
                // or the preset value.
                comboBoxDepartment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                comboBoxDepartment.Properties.Items.AddRange(departments);
                // With no single department and an empty list this is null, which the OK handler
                // refuses.
                comboBoxDepartment.EditValue = MultiDepartments.Instance.ChainOrRmsSingleDepartment ?? departments.FirstOrDefault();
                Place(labelDepartment, comboBoxDepartment, ref top);
                // The two cell radios get their own panel because radio buttons group by parent;
                // on the form itself, checking one would uncheck the markup radios.
                var cells = new Panel { Left = LabelLeft, Top = top, Width = 400, Height = 50 };
                radioCellsWithPrice.Top = 25;
                cells.Controls.Add(radioAllCells);
                cells.Controls.Add(radioCellsWithPrice);
                Controls.Add(cells);
                // Example: the department row goes at 102, the panel at 132, and top becomes 132 +
                // 50 + 8 = 190.
                top += cells.Height + 8;
            }
            this.AddOkCancel("Pricing options", DialogResult.None).Click += buttonOk_Click;
            // The height is the last top plus 8 px and the button row: 102 + 8 + ButtonsHeight
            // without the department rows, 190 + 8 + ButtonsHeight with them.
            ClientSize = new Size(EditorLeft + 220, top + 8 + DialogExtensions.ButtonsHeight);
        }

        public PricingOptionsDialogModel Result { get; private set; }

        public bool? IsForAllMenuTemplateItems { get; private set; }

        public DepartmentEntity Department { get; private set; }

        /// <summary>
        /// The label sits 3 px lower than its editor so that its text lines up with the editor's
        /// text; a null editor gives a row with the label only.
        /// </summary>
        private void Place(Control label, Control editor, ref int top)
        {
            label.Location = new Point(LabelLeft, top + 3);
            Controls.Add(label);
            if (editor != null)
            {
                editor.Location = new Point(EditorLeft, top);
                Controls.Add(editor);
            }
            top += 30;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            var model = new PricingOptionsDialogModel();
            // With the planned markup chosen the markup box isn't read at all, so MarkupPercent
            // stays null.
            if (radioMarkup.Checked)
            {
                var markup = PercentPricingStrategy.TryParse(textEditMarkup.Text);
                if (markup == null)
                {
                    GuiUtil.ShowErrorMessage(this, string.Format("The markup must be a number from {0}% to {1}%.", PercentPricingStrategy.MinPercent, PercentPricingStrategy.MaxPercent));
                    return;
                }
                model.MarkupPercent = markup.Percent;
            }
            model.RoundRule = RoundRule.TryParse(RoundMode.MATH, textEditRound.Text);
            if (model.RoundRule == null)
            {
                GuiUtil.ShowErrorMessage(this, Resources.PricingStrategyParamsDialogValidationMessageForInvalidPrecisionValue);
                return;
            }
            if (mode == VisualMode.MenuTemplateMode)
            {
                Department = comboBoxDepartment.EditValue as DepartmentEntity;
                if (Department == null)
                {
                    GuiUtil.ShowErrorMessage(this, "Select the department whose costs are used.");
                    return;
                }
                // True for all selected cells, false for only cells that have a price; it stays
                // null outside MenuTemplateMode.
                IsForAllMenuTemplateItems = radioAllCells.Checked;
            }
            // Result is set only after every check has passed, so a non-null Result always means
            // valid input.
            Result = model;
            DialogResult = DialogResult.OK;
        }
    }
}
