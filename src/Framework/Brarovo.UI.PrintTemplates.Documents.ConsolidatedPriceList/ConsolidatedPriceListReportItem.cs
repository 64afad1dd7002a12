/*
 * Holds one product row of the consolidated price list, with a flat array of cell strings that is
 * sized at construction and filled later by index.
 */
namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    public class ConsolidatedPriceListReportItem
    {
        public ConsolidatedPriceListReportItem(string productName, string productNumber, string groupName, int groupCode,
            int productDataCount)
        {
            ProductName = productName;
            ProductNumber = productNumber;
            GroupName = groupName;
            GroupCode = groupCode;
            // Every slot starts null until the caller fills it.
            ProductData = new string[productDataCount];
        }

        public string ProductName { get; }

        public string ProductNumber { get; }

        public string GroupName { get; }

        public int GroupCode { get; }

        public string[] ProductData { get; }
    }
}
