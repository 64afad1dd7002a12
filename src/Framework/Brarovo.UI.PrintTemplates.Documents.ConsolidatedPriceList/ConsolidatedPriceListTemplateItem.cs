namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    /// <summary>A printed line: the cells of a product for one department and one price category.</summary>
    public class ConsolidatedPriceListTemplateItem
    {
        public string Group { get; set; }

        public string Product { get; set; }

        public string Article { get; set; }

        public string Department { get; set; }

        public string Category { get; set; }

        public string Price { get; set; }

        public string MarkUp { get; set; }

        /// <summary>The cost of the product in the department.</summary>
        public string Cost { get; set; }
    }
}
