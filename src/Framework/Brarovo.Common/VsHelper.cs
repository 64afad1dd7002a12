using System.ComponentModel;

namespace Brarovo.Common
{
    public static class VsHelper
    {
        /// <summary>True while a form designer, not the program, creates the controls.</summary>
        public static bool IsDesigntime => LicenseManager.UsageMode == LicenseUsageMode.Designtime;
    }
}
