namespace Brarovo.UI.GuiCommon.Properties
{
    /// <summary>The texts of the program's common controls that this module uses.</summary>
    public static class Resources
    {
        public static string ErrorMessageCaption => "Error";

        /// <summary>The pseudo-size that stands for all the sizes of a product.</summary>
        public static string ProductSizeCompletionModelAllSizes => "All sizes";

        /// <summary>The pseudo-size shown when all the sizes of a product are already used.</summary>
        public static string ProductSizeAllSizesUsed => "All sizes used";

        public static string SaveDataCaption => "Save changes";
    }
}
