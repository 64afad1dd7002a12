using System;
using System.Windows.Forms;

namespace Brarovo.UI.Common
{
    public static class InvokeExtensions
    {
        /// <summary>Runs the action on the control's thread: at once when called there, else through Invoke.</summary>
        public static void InvokeIfNeeded(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
