namespace Brarovo.GuiCommon.Properties
{
    /// <summary>The texts of the common user interface library that this module uses.</summary>
    public static class Resources
    {
        public static string ErrorMessageCaption => "Error";

        public static string WarningMessageCaption => "Warning";

        public static string CancelAction => "Cancel";

        public static string ContinueOperationActionCaption => "Continue";
    }
}
