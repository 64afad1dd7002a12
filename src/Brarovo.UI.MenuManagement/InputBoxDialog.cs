/*
 * Provides a modal one-field input box that returns either the trimmed text or a decimal parsed in
 * the current culture, depending on dataType. Show formats the initial value, builds the private
 * dialog, and returns Value only when the dialog closed with OK; otherwise it returns null. OK
 * does not close the dialog by itself. Its click handler sets DialogResult to OK only when the
 * input is valid, so an invalid entry leaves the dialog open.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuManagement
{
    public class InputBoxDialog : XtraForm
    {
        private readonly DataType dataType;
        private readonly bool required;
        private readonly TextBox textValue = new TextBox { Location = new Point(12, 36), Width = 276, Name = "textValue" };

        private InputBoxDialog(string prompt, string title, DataType dataType, string text, bool required)
        {
            this.dataType = dataType;
            this.required = required;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 68 + DialogExtensions.ButtonsHeight);
            textValue.Text = text;
            Controls.Add(new LabelControl { Text = prompt, Location = new Point(12, 12) });
            Controls.Add(textValue);
            this.AddOkCancel(title, DialogResult.None).Click += (s, e) =>
            {
                // Input is valid when it parses, or when it is blank and not required. Blank
                // required input or an unparsable number keeps the dialog open, and a blank
                // optional entry still makes Show return null.
                if (Value != null || !required && textValue.Text.Trim().Length == 0)
                {
                    DialogResult = DialogResult.OK;
                }
            };
        }

        private object Value
        {
            get
            {
                var text = textValue.Text.Trim();
                if (text.Length == 0)
                {
                    return null;
                }
                if (dataType == DataType.String)
                {
                    return text;
                }
                decimal number;
                // Every dataType other than String is parsed as a decimal, and text that fails to
                // parse yields null.
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number) ? (object)number : null;
            }
        }

        public static object Show(string prompt, string title, DataType dataType, object value, FormatType formatType, string formatString,
            bool required)
        {
            var text = value == null ? string.Empty
                : formatType == FormatType.None ? value.ToString() : string.Format("{0:" + formatString + "}", value);
            using (var dialog = new InputBoxDialog(prompt, title, dataType, text, required))
            {
                return dialog.ShowDialog(MainFormInstance.MainForm) == DialogResult.OK ? dialog.Value : null;
            }
        }
    }
}
