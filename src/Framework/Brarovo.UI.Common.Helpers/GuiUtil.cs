using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>The program's message boxes.</summary>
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

        /// <summary>A message box whose default button is the one given (the stand-in's boxes keep the first).</summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>Asks to confirm an action; the Yes button (named by actionCaption in the original boxes) confirms it.</summary>
        public static DialogResult ShowConfirmationDialog(IWin32Window owner, string text, string actionCaption)
        {
            return XtraMessageBox.Show(owner, text, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
