/*
 * Adds a right-aligned OK and Cancel bar to a form, sets the usual dialog options and returns the
 * OK button.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common
{
    public static class DialogExtensions
    {
        public const int ButtonsHeight = 36;

        // Call it after the form's other docked controls: the buttons keep the bottom, the others the rest.
        public static SimpleButton AddOkCancel(this Form form, string caption, DialogResult okResult)
        {
            var ok = new SimpleButton { Name = "buttonOk", Text = "OK", DialogResult = okResult };
            var cancel = new SimpleButton { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Right-to-left flow puts the first added button, Cancel, at the right edge, with OK
            // to its left.
            var buttons = new FlowLayoutPanel { Name = "buttons", Dock = DockStyle.Bottom, Height = ButtonsHeight, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            form.Controls.Add(buttons);
            form.Text = caption;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            // Enter presses OK and Escape presses Cancel; their DialogResult values close a modal
            // form with that result.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return ok;
        }
    }
}
