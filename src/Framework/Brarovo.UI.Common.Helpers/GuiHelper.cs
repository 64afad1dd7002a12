/*
 * Queues an action on the main form's UI thread through BeginInvoke and returns without waiting
 * for it.
 */
using System;
using Brarovo.Framework.Common;

namespace Brarovo.UI.Common.Helpers
{
    public static class GuiHelper
    {
        public static void InvokeLater(Action action)
        {
            MainFormInstance.MainForm.BeginInvoke(action);
        }
    }
}
