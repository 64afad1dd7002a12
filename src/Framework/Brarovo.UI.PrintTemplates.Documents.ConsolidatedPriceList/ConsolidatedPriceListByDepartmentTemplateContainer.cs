/*
 * Lays out the consolidated price list with departments as header titles and price categories as
 * subtitles. Each header's block has two cells per category, plus one shared cost cell at its end.
 */
namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    public class ConsolidatedPriceListByDepartmentTemplateContainer : ConsolidatedPriceListTemplateContainer
    {
        public ConsolidatedPriceListByDepartmentTemplateContainer(ConsolidatedPriceListReport report) : base(report)
        {
        }

        public override string Title => "Consolidated price list by department";

        protected override bool HeadersAreDepartments => true;

        protected override int CellCount(ConsolidatedPriceListReportHeader header)
        {
            return header.SubTitles.Length * 2 + 1;
        }

        protected override string[] Cells(string[] data, int offset, int subTitle, int subTitleCount)
        {
            // With two subtitles at offset 5, subtitle 1 reads cells 7 and 8, and the shared cost
            // comes from cell 9.
            return new[] { data[offset + subTitle * 2], data[offset + subTitle * 2 + 1], data[offset + subTitleCount * 2] };
        }
    }
}
