using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Helpers;

namespace BackApi.Core.BackgroundTask
{
    /// <summary>Runs a control's long work off the window's thread and brings its results back to that thread.</summary>
    public static class BackgroundTaskExtensions
    {
        /// <summary>
        /// Runs the task on a worker thread while a progress window with Cancel is shown over the control's window; returns
        /// when the task has ended. An error of the task is shown to the user.
        /// </summary>
        public static void StartBackgroundTask(this Control control, Action<IBackgroundTaskContext> task)
        {
            var owner = control.FindForm() ?? MainFormInstance.MainForm;
            using (var dialog = new LongTaskDialog { Caption = owner?.Text, MessageText = "Please wait..." })
            {
                dialog.DoWork += (sender, e) => task(new BackgroundTaskContext((BackgroundWorker)sender));
                dialog.RunWorkerCompleted += (sender, e) =>
                {
                    if (e.Error != null)
                    {
                        GuiUtil.ShowErrorMessage(owner, e.Error.Message);
                    }
                };
                dialog.ShowDialog(owner);
            }
        }

        /// <summary>Runs the action on the control's thread and waits for it.</summary>
        public static void InvokeAction(this Control control, Action action)
        {
            control.InvokeIfNeeded(action);
        }
    }
}
