namespace Brarovo.GuiCommon.Properties
{
    /// <summary>The texts of the common GUI library that this module uses.</summary>
    public static class Resources
    {
        public static string ExternalItemTypeGroup => "Group";

        public static string ExternalItemTypeDish => "Dish";

        public static string MissingNameOfDish => "Enter the name.";

        public static string ExternalMenuNeedUpdateInfo => "The name and the description are taken from the nomenclature.";
    }
}
