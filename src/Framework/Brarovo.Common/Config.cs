/*
 * Process-wide settings held in static properties. They stay unset (null or false) until code
 * assigns them.
 */
namespace Brarovo.Common
{
    public static class Config
    {
        public static int? MenuChangesSplitterWidth { get; set; }

        public static string OrderPropertiesPosition { get; set; }

        public static string OrderPropertiesFio { get; set; }

        public static bool IsBdeInstalled { get; set; }
    }
}
