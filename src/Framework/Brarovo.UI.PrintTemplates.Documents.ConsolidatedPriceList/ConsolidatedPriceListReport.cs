using System;

namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    /// <summary>The consolidated price list ready to print: a line a product under the headers of its cells.</summary>
    public class ConsolidatedPriceListReport
    {
        public ConsolidatedPriceListReport(ConsolidatedPriceListReportItem[] items, ConsolidatedPriceListReportHeader[] headers,
            DateTime date, bool groupData)
        {
            Items = items;
            Headers = headers;
            Date = date;
            GroupData = groupData;
        }

        public ConsolidatedPriceListReportItem[] Items { get; }

        /// <summary>The top headers in the order of the cells of the items, each over its sub-headers.</summary>
        public ConsolidatedPriceListReportHeader[] Headers { get; }

        public DateTime Date { get; }

        /// <summary>Whether the products are printed under their product groups.</summary>
        public bool GroupData { get; }
    }
}
