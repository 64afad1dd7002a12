/*
 * Holds the popup scroll bars, an icon flag and the read-only appearance, which DropDownMemo
 * reads.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.UI.Common.Controls.DropDownMemo
{
    public class RepositoryItemDropDownMemo : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; }

        public bool ShowIcon { get; set; }

        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
    }
}
