/*
 * Supplies fixed English interface strings as static properties: an error caption, two
 * product-size texts and a save caption.
 */
namespace Brarovo.UI.GuiCommon.Properties
{
    public static class Resources
    {
        public static string ErrorMessageCaption => "Error";

        public static string ProductSizeCompletionModelAllSizes => "All sizes";

        public static string ProductSizeAllSizesUsed => "All sizes used";

        public static string SaveDataCaption => "Save changes";
    }
}
