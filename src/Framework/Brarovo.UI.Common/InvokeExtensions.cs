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
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>Runs the function on the control's thread and returns its result.</summary>
        public static T InvokeIfNeeded<T>(this Control control, Func<T> function)
        {
            if (control.InvokeRequired)
            {
                return (T)control.Invoke(function);
            }
            return function();
        }
    }
}
