namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    /// <summary>The layouts of the predefined price tags.</summary>
    public enum PriceTagPrintMode
    {
        /// <summary>One tag a line of the sheet.</summary>
        OnePrice,

        /// <summary>Two tags a line of the sheet.</summary>
        TwoPrice
    }
}
