// Stand-in for DevExpress.Utils.ToolTipController: asks its owner, as the mouse moves over a control, for the tip of the
// object under the mouse and shows it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipIconType { Error, Warning }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text, string title, ToolTipIconType iconType)
        {
            Object = obj;
            Text = text;
            Title = title;
            IconType = iconType;
        }

        public object Object { get; }

        public string Text { get; }

        public string Title { get; }

        public ToolTipIconType IconType { get; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }

        public Point ControlMousePosition { get; }

        public ToolTipControlInfo Info { get; set; }
    }

    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string shownText;

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public void Attach(Control control, Control mouseArea)
        {
            mouseArea.MouseMove += (s, e) => ShowTip(control, mouseArea, e.Location);
            mouseArea.MouseLeave += (s, e) => HideTip(mouseArea);
        }

        public ToolTipControlInfo GetInfo(Control control, Point point)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, point);
            GetActiveObjectInfo?.Invoke(this, args);
            return args.Info;
        }

        // A rich tip has no plain text: the control's plain tip goes.
        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            // The superTip argument is ignored, so no rich tip ever appears; DevExpress shows the
            // SuperToolTip while the mouse rests on the control.
            toolTip.SetToolTip(control, null);
        }

        private void ShowTip(Control control, Control mouseArea, Point point)
        {
            var text = GetInfo(control, point)?.Text;
            if (text == shownText)
            {
                return;
            }

            shownText = text;
            if (text == null)
            {
                toolTip.Hide(mouseArea);
            }
            else
            {
                // The tip appears as soon as the mouse reaches a new object, at a fixed offset,
                // without the initial delay that DevExpress waits first.
                toolTip.Show(text, mouseArea, point.X + 12, point.Y + 18);
            }
        }

        private void HideTip(Control mouseArea)
        {
            shownText = null;
            toolTip.Hide(mouseArea);
        }
    }
}
