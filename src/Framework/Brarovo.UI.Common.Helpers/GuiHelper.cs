using System;
using Brarovo.Framework.Common;

namespace Brarovo.UI.Common.Helpers
{
    public static class GuiHelper
    {
        /// <summary>Runs the action once the user's current act (an editor's change, a click) has been handled.</summary>
        public static void InvokeLater(Action action)
        {
            MainFormInstance.MainForm.BeginInvoke(action);
        }
    }
}
