/*
 * Describes one column block: a title, a group code and its subtitles.
 */
namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    public class ConsolidatedPriceListReportHeader
    {
        public string Title { get; set; }

        public string GroupCode { get; set; }

        public string[] SubTitles { get; set; }
    }
}
