/*
 * Lays out the consolidated price list with price categories as header titles and departments as
 * subtitles. Each subtitle holds three cells in its header's block.
 */
namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    public class ConsolidatedPriceListByCategoryTemplateContainer : ConsolidatedPriceListTemplateContainer
    {
        public ConsolidatedPriceListByCategoryTemplateContainer(ConsolidatedPriceListReport report) : base(report)
        {
        }

        public override string Title => "Consolidated price list by price category";

        protected override bool HeadersAreDepartments => false;

        protected override int CellCount(ConsolidatedPriceListReportHeader header)
        {
            return header.SubTitles.Length * 3;
        }

        protected override string[] Cells(string[] data, int offset, int subTitle, int subTitleCount)
        {
            // For subtitle 1 at offset 6, cells 9, 10 and 11 become the price, markup and cost.
            return new[] { data[offset + subTitle * 3], data[offset + subTitle * 3 + 1], data[offset + subTitle * 3 + 2] };
        }
    }
}
