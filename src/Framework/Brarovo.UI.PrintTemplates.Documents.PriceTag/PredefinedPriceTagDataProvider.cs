/*
 * Lets a list of DishRecord feed the general price tag provider by casting every element to
 * IPriceTagRecord into a new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    public class PredefinedPriceTagDataProvider : PriceTagDataProvider
    {
        public PredefinedPriceTagDataProvider(List<DishRecord> records, IPriceTagProperties properties)
            : base(records.Cast<IPriceTagRecord>().ToList(), properties)
        {
        }
    }
}
