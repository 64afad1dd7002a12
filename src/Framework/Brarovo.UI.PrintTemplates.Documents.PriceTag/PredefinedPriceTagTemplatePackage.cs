/*
 * Template package that fixes the price tag layout mode; its name follows the mode, and any mode
 * other than OnePrice reads as two tags a line.
 */
using Brarovo.UI.PrintTemplates.Core.Interfaces;

namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    public class PredefinedPriceTagTemplatePackage : ITemplatePackage
    {
        public PredefinedPriceTagTemplatePackage(PriceTagPrintMode printMode)
        {
            PrintMode = printMode;
        }

        public PriceTagPrintMode PrintMode { get; }

        public string Name => PrintMode == PriceTagPrintMode.OnePrice ? "One price tag a line" : "Two price tags a line";
    }
}
