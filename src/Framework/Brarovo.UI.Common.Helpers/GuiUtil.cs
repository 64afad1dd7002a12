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

        /// <summary>Asks to confirm an action; the Yes button (named by actionCaption in the original boxes) confirms it.</summary>
        public static DialogResult ShowConfirmationDialog(IWin32Window owner, string text, string actionCaption)
        {
            return XtraMessageBox.Show(owner, text, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
