/*
 * Exposes the UI culture that was current when the class initialized.
 */
using System.Globalization;

namespace Brarovo.Framework.Localization
{
    public static class Localizer
    {
        public static CultureInfo Culture { get; } = CultureInfo.CurrentUICulture;
    }
}
