namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    /// <summary>The line of a product: its names and the texts of its cells, in the order of the headers.</summary>
    public class ConsolidatedPriceListReportItem
    {
        public ConsolidatedPriceListReportItem(string productName, string productNumber, string groupName, int groupCode,
            int productDataCount)
        {
            ProductName = productName;
            ProductNumber = productNumber;
            GroupName = groupName;
            GroupCode = groupCode;
            ProductData = new string[productDataCount];
        }

        public string ProductName { get; }

        public string ProductNumber { get; }

        public string GroupName { get; }

        /// <summary>The place of the product group among the groups of the list.</summary>
        public int GroupCode { get; }

        /// <summary>The texts of the cells, written by the report builder.</summary>
        public string[] ProductData { get; }
    }
}
