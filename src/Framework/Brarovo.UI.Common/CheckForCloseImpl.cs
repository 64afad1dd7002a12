/*
 * Asks whether to save before closing when there are changes; a true result means the close may go
 * on.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common
{
    public class CheckForCloseImpl
    {
        private readonly Control owner;
        private readonly Func<bool> hasChanges;
        private readonly Func<bool> save;

        public CheckForCloseImpl(Control owner, Func<bool> hasChanges, Func<bool> save)
        {
            this.owner = owner;
            this.hasChanges = hasChanges;
            this.save = save;
        }

        public bool CheckForClose()
        {
            // Without changes no question is asked.
            if (!hasChanges())
            {
                return true;
            }

            // Yes closes only if saving succeeds; No discards the changes; anything else, Cancel
            // included, keeps the window open.
            switch (XtraMessageBox.Show(owner, "Save the changes?", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return save();
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }
    }
}
