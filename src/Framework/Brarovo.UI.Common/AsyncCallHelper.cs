using System;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.Common
{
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

        public bool Call(IServiceMethodCall call)
        {
            return Run(call.CallSync);
        }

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

    public class AsyncCallHelper<T> : AsyncCallHelper
    {
        public AsyncCallHelper()
        {
        }

        public AsyncCallHelper(Control owner) : base(owner)
        {
        }

        public T Value { get; private set; }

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
