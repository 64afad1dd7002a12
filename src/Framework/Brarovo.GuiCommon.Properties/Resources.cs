/*
 * Provides fixed English texts for captions, actions and messages.
 */
namespace Brarovo.GuiCommon.Properties
{
    public static class Resources
    {
        public static string ErrorMessageCaption => "Error";

        public static string WarningMessageCaption => "Warning";

        public static string CancelAction => "Cancel";

        public static string ContinueOperationActionCaption => "Continue";

        public static string BraratroBizTestConnectionOk => "OK";

        public static string BraratroBizTestConnectionFailed => "Failed";

        /// <summary>
        /// {0} takes the link through string.Format.
        /// </summary>
        public static string WebLinkCannotBeOpened => "No web browser could open {0}.";

        public static string ExternalItemTypeGroup => "Group";

        public static string ExternalItemTypeDish => "Dish";

        public static string MissingNameOfDish => "Enter the name.";

        public static string ExternalMenuNeedUpdateInfo => "The name and the description are taken from the nomenclature.";
    }
}
