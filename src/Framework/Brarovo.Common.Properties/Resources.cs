namespace Brarovo.Common.Properties
{
    /// <summary>The texts of the common library that this module uses.</summary>
    public static class Resources
    {
        /// <summary>The name shown for the top of the nomenclature tree.</summary>
        public static string ProductGroupHighLevelGroup => "Top level";
    }
}
