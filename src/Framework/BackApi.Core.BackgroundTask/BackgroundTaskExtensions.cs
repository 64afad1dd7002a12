/*
 * Runs an action on a worker thread behind a modal wait dialog and shows any exception message to
 * the user once the work completes. A second helper forwards UI-thread invocation to
 * InvokeIfNeeded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Helpers;

namespace BackApi.Core.BackgroundTask
{
    public static class BackgroundTaskExtensions
    {
        public static void StartBackgroundTask(this Control control, Action<IBackgroundTaskContext> task)
        {
            // Falls back to the main form when the control is not on a form. The owner can still
            // be null, so the caption uses a null-conditional read.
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

        public static void InvokeAction(this Control control, Action action)
        {
            control.InvokeIfNeeded(action);
        }
    }
}
