using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.UI.Common.Controls.DropDownMemo
{
    /// <summary>The settings of a <see cref="DropDownMemo"/>.</summary>
    public class RepositoryItemDropDownMemo : RepositoryItemTextEdit
    {
        /// <summary>The scroll bars of the drop-down memo.</summary>
        public ScrollBars ScrollBars { get; set; }

        public bool ShowIcon { get; set; }

        /// <summary>The look of the editor when it is read-only.</summary>
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
    }
}
