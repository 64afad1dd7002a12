/*
 * One printed line of the consolidated price list: product, group, article, department, category,
 * and price, markup and cost as text.
 */
namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    public class ConsolidatedPriceListTemplateItem
    {
        public string Group { get; set; }

        public string Product { get; set; }

        public string Article { get; set; }

        public string Department { get; set; }

        public string Category { get; set; }

        public string Price { get; set; }

        public string MarkUp { get; set; }

        public string Cost { get; set; }
    }
}
