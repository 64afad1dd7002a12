/*
 * Holds the input of a consolidated price list: the product rows, the column headers, the report
 * date, and whether rows are grouped by product group. All of these are fixed at construction.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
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

        public ConsolidatedPriceListReportHeader[] Headers { get; }

        public DateTime Date { get; }

        public bool GroupData { get; }
    }
}
