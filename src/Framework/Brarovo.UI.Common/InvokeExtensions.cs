/*
 * Runs a delegate on a control's UI thread. It calls the delegate directly when already on that
 * thread and marshals it with the blocking Invoke otherwise.
 */
using System;
using System.Windows.Forms;

namespace Brarovo.UI.Common
{
    public static class InvokeExtensions
    {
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

        public static T InvokeIfNeeded<T>(this Control control, Func<T> function)
        {
            if (control.InvokeRequired)
            {
                // Invoke returns object, so the result is cast back to T.
                return (T)control.Invoke(function);
            }
            return function();
        }
    }
}
