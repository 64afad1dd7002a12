/*
 * Provides a text editor whose repository item carries numeric settings. The editor parses String,
 * Decimal and Currency input and can select all text on focus. DataType and AllowNullInput pass
 * through to Properties. The editor's other settings are held on the control itself.
 */
using System;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.Framework.UI.Common
{
    public enum DataType
    {
        String,
        Decimal,
        Currency
    }

    public class RepositoryItemBrarovoTextEdit : RepositoryItemTextEdit
    {
        public DataType DataType { get; set; }

        public bool AllowNegativNumber { get; set; }

        public decimal MaxDecimalValue { get; set; }

        public decimal MinDecimalValue { get; set; }

        public bool SelectAllOnEnter { get; set; }

        public bool ClearValueOnProprtiesChange { get; set; }

        public string ErrorCaption { get; set; }

        public string ErrorMessage { get; set; }
    }

    public class BrarovoTextEdit : TextEdit
    {
        public new RepositoryItemBrarovoTextEdit Properties => (RepositoryItemBrarovoTextEdit)base.Properties;

        public DataType DataType { get => Properties.DataType; set => Properties.DataType = value; }

        public bool AllowNegativNumber { get; set; }

        public DefaultBoolean AllowNullInput { get => Properties.AllowNullInput; set => Properties.AllowNullInput = value; }

        public decimal MaxDecimalValue { get; set; }

        public decimal MinDecimalValue { get; set; }

        public bool SelectAllOnEnter { get; set; }

        public bool DisableValidationOnLostFocus { get; set; }

        /// <summary>
        /// This override makes base.Properties the derived type, so the cast in Properties
        /// succeeds.
        /// </summary>
        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemBrarovoTextEdit();
        }

        protected override object ParseText(string text)
        {
            // Decimal and Currency parse alike. NumberStyles.Number accepts a sign, group
            // separators and a decimal point, so "1,234.50" under en-US becomes 1234.50m.
            if (DataType != DataType.String && decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number))
            {
                return number;
            }
            // String types and text that fails to parse fall back to the base parsing.
            return base.ParseText(text);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (SelectAllOnEnter)
            {
                // BeginInvoke postpones SelectAll until queued messages run, after the Enter
                // handling finishes.
                BeginInvoke((Action)SelectAll);
            }
        }
    }
}
