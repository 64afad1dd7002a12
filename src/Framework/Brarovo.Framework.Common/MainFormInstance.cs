/*
 * Process-wide slot that holds the application's main form, null until it is assigned.
 */
using System.Windows.Forms;

namespace Brarovo.Framework.Common
{
    public static class MainFormInstance
    {
        public static Form MainForm { get; set; }
    }
}
