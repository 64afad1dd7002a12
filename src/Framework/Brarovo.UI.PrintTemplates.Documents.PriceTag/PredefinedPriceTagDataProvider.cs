using System.Collections.Generic;
using System.Linq;

namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    /// <summary>The fields of the price tags of the predefined templates.</summary>
    public class PredefinedPriceTagDataProvider : PriceTagDataProvider
    {
        public PredefinedPriceTagDataProvider(List<DishRecord> records, IPriceTagProperties properties)
            : base(records.Cast<IPriceTagRecord>().ToList(), properties)
        {
        }
    }
}
