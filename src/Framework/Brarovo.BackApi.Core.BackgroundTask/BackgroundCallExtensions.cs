using System;
using BackApi.Core.BackgroundTask;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.BackApi.Core.BackgroundTask
{
    public static class BackgroundCallExtensions
    {
        /// <summary>
        /// Makes the call on the task's thread; null when the user cancelled the task or the call failed (the failure is
        /// shown to the user).
        /// </summary>
        public static BackgroundCallResult<T> BackgroundCall<T>(this IServiceMethodCall<T> call, IBackgroundTaskContext context)
        {
            if (context.IsCancellationRequested)
            {
                return null;
            }
            T value;
            try
            {
                value = call.CallSync();
            }
            catch (Exception e)
            {
                var owner = MainFormInstance.MainForm;
                owner.InvokeAction(() => GuiUtil.ShowErrorMessage(owner, e.Message));
                return null;
            }
            return context.IsCancellationRequested ? null : new BackgroundCallResult<T>(value);
        }
    }
}
