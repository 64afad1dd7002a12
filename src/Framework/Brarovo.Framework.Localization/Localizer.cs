using System.Globalization;

namespace Brarovo.Framework.Localization
{
    /// <summary>The language of the program's texts.</summary>
    public static class Localizer
    {
        /// <summary>The culture the program shows its texts, numbers and dates in: the one it was started in.</summary>
        public static CultureInfo Culture { get; } = CultureInfo.CurrentUICulture;
    }
}
