/*
 * Supplies completion items for price categories: the not-deleted categories sorted by local name,
 * each shown by that name, optionally led by a base price-list entry.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common.Controls.Completion;
using Brarovo.UI.Properties;

namespace Brarovo.Common.Models
{
    public class PriceCategoryModel : ICompletionDataModel
    {
        private readonly bool withAllOption;

        /// <summary>
        /// The constructor is private and the only factory passes true, so the leading entry is
        /// always present.
        /// </summary>
        private PriceCategoryModel(bool withAllOption)
        {
            this.withAllOption = withAllOption;
        }

        public static PriceCategoryModel CreatePriceCategoryModelWithAllOption()
        {
            return new PriceCategoryModel(true);
        }

        public IEnumerable<ValueWithDescription<object>> GetItems()
        {
            var categories = EntityManager.INSTANCE.GetAllNotDeleted<ClientPriceCategory>().OrderBy(c => c.NameLocal)
                .Select(c => new ValueWithDescription<object>(c.NameLocal, c));
            // The leading entry has a null value, unlike every category item.
            return withAllOption ? new[] { new ValueWithDescription<object>(Resources.BasePriceList, null) }.Concat(categories) : categories;
        }
    }
}
