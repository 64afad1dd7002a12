/*
 * Provides control helpers for close checks and for placing popup menus and context menus, plus a
 * strikeout appearance.
 */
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
        public static bool CheckForClose(Control control)
        {
            var checkForClose = control as ICheckForClose;
            // A control that does not implement ICheckForClose may always close.
            return checkForClose == null || checkForClose.CheckForClose();
        }

        public static void PopupUnder(this PopupMenu menu, Control parent, Control control)
        {
            // Left and Bottom are relative to the control's container, so parent must be that
            // container. The menu opens at the control's bottom-left corner.
            menu.ShowPopup(parent.PointToScreen(new Point(control.Left, control.Bottom)));
        }

        public static void StrikeOutIf(this AppearanceObject appearance, bool strikeOut)
        {
            if (strikeOut)
            {
                // A false argument leaves the font unchanged. A null font falls back to
                // Control.DefaultFont, and only Strikeout remains in the new style.
                appearance.Font = new Font(appearance.Font ?? Control.DefaultFont, FontStyle.Strikeout);
            }
        }

        public static void ShowWithRightLimit(this ContextMenuStrip menu, Control owner, Point location, int rightLimit)
        {
            // X is clamped so the right edge stays within rightLimit. For example, X 500, width
            // 200 and limit 600 give X 400.
            menu.Show(owner, new Point(Math.Min(location.X, rightLimit - menu.Width), location.Y), ToolStripDropDownDirection.AboveRight);
        }
    }
}
