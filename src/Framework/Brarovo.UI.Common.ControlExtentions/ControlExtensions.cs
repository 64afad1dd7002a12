using System.Drawing;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using DevExpress.XtraBars;

namespace Brarovo.UI.Common.ControlExtentions
{
    public static class ControlExtensions
    {
        /// <summary>Whether the control's tab may close: the control is asked when it is an <see cref="ICheckForClose"/>.</summary>
        public static bool CheckForClose(Control control)
        {
            var checkForClose = control as ICheckForClose;
            return checkForClose == null || checkForClose.CheckForClose();
        }

        /// <summary>Shows a menu under a control.</summary>
        public static void PopupUnder(this PopupMenu menu, Control parent, Control control)
        {
            menu.ShowPopup(parent.PointToScreen(new Point(control.Left, control.Bottom)));
        }
    }
}
