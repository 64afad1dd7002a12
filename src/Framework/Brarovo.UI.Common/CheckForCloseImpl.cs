using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common
{
    /// <summary>Asks whether to save the changes of an editor that is being closed.</summary>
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

        /// <summary>True when the editor may close: it has no changes, they were saved, or the user leaves them.</summary>
        public bool CheckForClose()
        {
            if (!hasChanges())
            {
                return true;
            }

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
