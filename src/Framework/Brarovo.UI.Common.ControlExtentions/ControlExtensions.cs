using System;
using System.Drawing;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using DevExpress.Utils;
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

        /// <summary>Strikes the text out, or not.</summary>
        public static void StrikeOutIf(this AppearanceObject appearance, bool strikeOut)
        {
            if (strikeOut)
            {
                appearance.Font = new Font(appearance.Font ?? Control.DefaultFont, FontStyle.Strikeout);
            }
        }

        /// <summary>Shows the menu above a place of the owner, moved left so that it does not pass the right limit.</summary>
        public static void ShowWithRightLimit(this ContextMenuStrip menu, Control owner, Point location, int rightLimit)
        {
            menu.Show(owner, new Point(Math.Min(location.X, rightLimit - menu.Width), location.Y), ToolStripDropDownDirection.AboveRight);
        }
    }
}
