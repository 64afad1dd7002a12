namespace Brarovo.Common
{
    /// <summary>The user's settings of the program, kept while it runs.</summary>
    public static class Config
    {
        /// <summary>The width of the menu order editor's product list beside the department tree; null until the user set it.</summary>
        public static int? MenuChangesSplitterWidth { get; set; }

        /// <summary>The position of the person who signed the last menu order printed.</summary>
        public static string OrderPropertiesPosition { get; set; }

        /// <summary>The full name of the person who signed the last menu order printed.</summary>
        public static string OrderPropertiesFio { get; set; }

        /// <summary>Whether the R-Keeper database engine is installed beside the program; it is not here.</summary>
        public static bool IsBdeInstalled { get; set; }
    }
}
