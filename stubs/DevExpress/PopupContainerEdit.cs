// Stand-in for DevExpress.XtraEditors.PopupContainerEdit, the base of the editors that open a drop-down of their own
// under themselves (check lists, choosers).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public abstract class PopupContainerEdit : UserControl
    {
        public abstract void ShowPopup();
    }
}
