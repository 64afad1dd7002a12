/*
 * Builds the printable sheet of price tags from rows that a PriceTagDataProvider has already
 * turned into text. In one-price mode each tag is an item of its own; otherwise the tags are
 * paired into TagLine rows, left then right. The package must be a
 * PredefinedPriceTagTemplatePackage and the records PriceTag objects, because both are cast
 * without a check.
 */
using System.Collections;
using System.Linq;
using Brarovo.UI.PrintTemplates.Core.Interfaces;
using Brarovo.UI.PrintTemplates.Core.Providers;

namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    public class PredefinedPriceTagTemplateCreator : ITemplateCreator
    {
        public IPrintTemplateContainer CreateContainer(ITemplatePackage package, ITemplateDataProvider dataProvider)
        {
            var tags = dataProvider.Records.Cast<PriceTagDataProvider.PriceTag>().ToList();
            if (((PredefinedPriceTagTemplatePackage)package).PrintMode == PriceTagPrintMode.OnePrice)
            {
                return new Sheet(package.Name, dataProvider.Properties, tags);
            }
            // Rounds the pair count up: 5 tags give (5 + 1) / 2 = 3 lines, holding tags 0 and 1, 2
            // and 3, and 4 with a null Right.
            var lines = Enumerable.Range(0, (tags.Count + 1) / 2)
                .Select(i => new TagLine { Left = tags[i * 2], Right = i * 2 + 1 < tags.Count ? tags[i * 2 + 1] : null })
                .ToList();
            return new Sheet(package.Name, dataProvider.Properties, lines);
        }

        public class TagLine
        {
            public PriceTagDataProvider.PriceTag Left { get; set; }

            public PriceTagDataProvider.PriceTag Right { get; set; }
        }

        private class Sheet : IPrintTemplateContainer
        {
            public Sheet(string title, object properties, IEnumerable items)
            {
                Title = "Price tags: " + title;
                Properties = properties;
                Items = items;
            }

            public string Title { get; }

            public object Properties { get; }

            public IEnumerable Items { get; }
        }
    }
}
