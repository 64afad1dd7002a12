/*
 * Wraps one price list for printing: the typed header and rows given to the constructor are handed
 * out again, untyped, through the general print container, so Properties and Items return the same
 * objects as TemplateProperties and TemplateItems.
 */
using System.Collections;
using System.Collections.Generic;

namespace Brarovo.UI.PrintTemplates.Documents.PriceList
{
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
