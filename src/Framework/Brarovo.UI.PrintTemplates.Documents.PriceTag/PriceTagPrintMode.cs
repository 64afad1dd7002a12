/*
 * Chooses whether one or two price tags go on each printed line.
 */
namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    public enum PriceTagPrintMode
    {
        OnePrice,

        TwoPrice
    }
}
