namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    /// <summary>A top header of the cells (a department or a price category) and the sub-headers under it.</summary>
    public class ConsolidatedPriceListReportHeader
    {
        public string Title { get; set; }

        /// <summary>The Id of the department or category of the header; empty for the base price list.</summary>
        public string GroupCode { get; set; }

        public string[] SubTitles { get; set; }
    }
}
