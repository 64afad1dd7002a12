/*
 * Flattens price tag records and header values into plain text for a print template, all in the
 * constructor: Properties becomes an anonymous object holding the date, the department name and
 * the seller name, and Records becomes a list of PriceTag rows.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Common.Currency;
using Brarovo.UI.PrintTemplates.Core.Providers;

namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    public class PriceTagDataProvider : ITemplateDataProvider
    {
        public PriceTagDataProvider(List<IPriceTagRecord> records, IPriceTagProperties properties)
        {
            Properties = new
            {
                Date = properties.Date,
                Department = properties.DepartmentEntity?.NameLocal,
                Seller = properties.JurPerson?.NameLocal
            };
            // Each record maps to one PriceTag, in order. A missing size or assembly chart leaves
            // that field null, and a null price prints as the currency name alone, because {0:n2}
            // formats null as empty text.
            Records = records.Select(r => new PriceTag
            {
                Number = r.Number,
                Product = r.ProductName,
                Size = r.ProductSize?.NameLocal,
                Article = r.Article,
                Price = string.Format("{0:n2} {1}", r.Price, CurrencyHelper.GuiCurrencyName),
                Composition = r.AssemblyChart?.Composition
            }).ToList();
        }

        public object Properties { get; }

        public IList Records { get; }

        public class PriceTag
        {
            public int Number { get; set; }

            public string Product { get; set; }

            public string Size { get; set; }

            public string Article { get; set; }

            public string Price { get; set; }

            public string Composition { get; set; }

            public override string ToString()
            {
                // Puts each non-empty field on a line of its own, so a tag without a size or
                // composition has no blank lines.
                return string.Join("\n", new[] { Product, Size, Article, Price, Composition }.Where(f => !string.IsNullOrEmpty(f)));
            }
        }
    }
}
