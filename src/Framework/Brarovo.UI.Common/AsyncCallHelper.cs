using System;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.Common
{
    /// <summary>Runs a server call for a window; a failed call is shown to the user.</summary>
    public class AsyncCallHelper
    {
        private readonly Control owner;

        public AsyncCallHelper() : this(null)
        {
        }

        public AsyncCallHelper(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>Runs the call; false when it failed.</summary>
        public bool Call(IServiceMethodCall call)
        {
            return Run(call.CallSync);
        }

        /// <summary>Runs the call; false when it failed, which is shown only when asked.</summary>
        public bool Call(IServiceMethodCall call, bool showWarning)
        {
            return Run(call.CallSync, showWarning);
        }

        protected bool Run(Action call, bool showWarning = true)
        {
            try
            {
                call();
                return true;
            }
            catch (Exception e)
            {
                if (showWarning)
                {
                    GuiUtil.ShowErrorMessage(owner ?? MainFormInstance.MainForm, e.Message);
                }
                return false;
            }
        }
    }

    /// <summary>Runs a server call that returns a value for a window; a failed call is shown to the user.</summary>
    public class AsyncCallHelper<T> : AsyncCallHelper
    {
        public AsyncCallHelper()
        {
        }

        public AsyncCallHelper(Control owner) : base(owner)
        {
        }

        public T Value { get; private set; }

        /// <summary>Runs the call and keeps its result in Value; false when it failed.</summary>
        public bool Call(IServiceMethodCall<T> call)
        {
            return Run(() => Value = call.CallSync());
        }

        /// <summary>
        /// Runs the call and keeps its result in Value; a failure is shown only when asked. The call runs in the program's
        /// process at once, so there is no progress to show.
        /// </summary>
        public bool Call(IServiceMethodCall<T> call, bool showWarning, bool showProgress)
        {
            return Run(() => Value = call.CallSync(), showWarning);
        }
    }
}
