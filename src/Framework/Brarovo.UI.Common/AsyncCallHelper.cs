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

        protected bool Run(Action call)
        {
            try
            {
                call();
                return true;
            }
            catch (Exception e)
            {
                GuiUtil.ShowErrorMessage(owner ?? MainFormInstance.MainForm, e.Message);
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
    }
}
