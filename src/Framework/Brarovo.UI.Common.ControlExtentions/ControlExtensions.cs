using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Brarovo.UI.Common.ControlExtentions
{
    public static class ControlExtensions
    {
        /// <summary>Shows a menu under a control.</summary>
        public static void PopupUnder(this PopupMenu menu, Control parent, Control control)
        {
            menu.ShowPopup(parent.PointToScreen(new Point(control.Left, control.Bottom)));
        }
    }
}
