/*
 * Header of a printed price list; its logo, date and price category text are fixed by the
 * constructor, since no property has a setter.
 */
using System;
using System.Drawing;

namespace Brarovo.UI.PrintTemplates.Documents.PriceList
{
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

        public string PriceCategoryInfo { get; }
    }
}
