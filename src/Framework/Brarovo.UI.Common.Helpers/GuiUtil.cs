/*
 * Static wrappers around XtraMessageBox with fixed captions, buttons and icons for errors,
 * information, questions and warnings. Some of them map the pressed button onto Yes or Cancel, so
 * callers only need to test those two results.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common.Helpers
{
    public static class GuiUtil
    {
        public static void ShowErrorMessage(IWin32Window owner, string text, string caption = "Error")
        {
            XtraMessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfoMessage(IWin32Window owner, string text, string caption = "Information")
        {
            XtraMessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowYesNoMessageBox(IWin32Window owner, string text)
        {
            return XtraMessageBox.Show(owner, text, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowOkCancelMessageBox(IWin32Window owner, string text)
        {
            return XtraMessageBox.Show(owner, text, "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public static DialogResult ShowYesCancelMessageBox(IWin32Window owner, string text)
        {
            // Maps Yes to Yes, and maps No or closing the box to Cancel.
            return XtraMessageBox.Show(owner, text, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                ? DialogResult.Yes
                : DialogResult.Cancel;
        }

        /// <summary>A message box whose default button is the one given (the stand-in's boxes keep the first).</summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>Asks to confirm an action; the Yes button (named by actionCaption in the DevExpress boxes) confirms it.</summary>
        public static DialogResult ShowConfirmationDialog(IWin32Window owner, string text, string actionCaption)
        {
            return XtraMessageBox.Show(owner, text, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public delegate void Runnable();

        public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult ShowWarningMessage(IWin32Window owner, string text, bool cancelable)
        {
            // A cancelable warning adds a Cancel button to Yes and No.
            return XtraMessageBox.Show(owner, text, "Warning", cancelable ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);
        }

        public static DialogResult ContinueWithUnsavedData(IWin32Window owner)
        {
            // Maps OK to Yes, and anything else to Cancel.
            return XtraMessageBox.Show(owner, "The changes have not been saved and will be lost. Continue?", "Unsaved changes",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK ? DialogResult.Yes : DialogResult.Cancel;
        }

        public static DialogResult ShowExtraConfirmationDialog(IWin32Window owner, string text, string caption, string yesCaption,
            string noCaption, string cancelCaption)
        {
            // Lists what each button means under the text. With the captions "Save", "Discard" and
            // "Back", it adds a blank line and then "Yes: Save", "No: Discard" and "Cancel: Back",
            // one per line.
            var choices = string.Format("{0}{0}Yes: {1}{0}No: {2}{0}Cancel: {3}", System.Environment.NewLine, yesCaption, noCaption,
                cancelCaption);
            return XtraMessageBox.Show(owner, text + choices, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
    }
}
