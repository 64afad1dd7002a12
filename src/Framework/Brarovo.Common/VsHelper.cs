/*
 * True only while code runs inside a visual designer, as reported by LicenseManager.
 */
using System.ComponentModel;

namespace Brarovo.Common
{
    public static class VsHelper
    {
        public static bool IsDesigntime => LicenseManager.UsageMode == LicenseUsageMode.Designtime;
    }
}
