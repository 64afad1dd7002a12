using System;
using System.Drawing;

namespace Brarovo.UI.PrintTemplates.Documents.PriceList
{
    /// <summary>The header of the printed price list.</summary>
    public class PriceListTemplateProperties
    {
        public PriceListTemplateProperties(Image logo, DateTime date, string priceCategoryInfo)
        {
            Logo = logo;
            Date = date;
            PriceCategoryInfo = priceCategoryInfo;
        }

        public Image Logo { get; }

        public DateTime Date { get; }

        /// <summary>The price category the prices are of.</summary>
        public string PriceCategoryInfo { get; }
    }
}
