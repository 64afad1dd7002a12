namespace Brarovo.GuiCommon.Properties
{
    /// <summary>The texts of the common user interface library that this module uses.</summary>
    public static class Resources
    {
        public static string ErrorMessageCaption => "Error";

        public static string WarningMessageCaption => "Warning";

        public static string CancelAction => "Cancel";

        public static string ContinueOperationActionCaption => "Continue";

        public static string BraratroBizTestConnectionOk => "OK";

        public static string BraratroBizTestConnectionFailed => "Failed";

        /// <summary>{0} is the address that no web browser opened.</summary>
        public static string WebLinkCannotBeOpened => "No web browser could open {0}.";

        public static string ExternalItemTypeGroup => "Group";

        public static string ExternalItemTypeDish => "Dish";

        public static string MissingNameOfDish => "Enter the name.";

        public static string ExternalMenuNeedUpdateInfo => "The name and the description are taken from the nomenclature.";
    }
}
