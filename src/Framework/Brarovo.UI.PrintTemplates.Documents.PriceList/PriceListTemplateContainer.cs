using System.Collections;
using System.Collections.Generic;

namespace Brarovo.UI.PrintTemplates.Documents.PriceList
{
    /// <summary>The printed price list: its header and a line a product.</summary>
    public class PriceListTemplateContainer : IPrintTemplateContainer
    {
        public PriceListTemplateContainer(PriceListTemplateProperties properties, List<PriceListTemplateItem> items)
        {
            TemplateProperties = properties;
            TemplateItems = items;
        }

        public PriceListTemplateProperties TemplateProperties { get; }

        public List<PriceListTemplateItem> TemplateItems { get; }

        public string Title => "Price list";

        public object Properties => TemplateProperties;

        public IEnumerable Items => TemplateItems;
    }
}
