/*
 * Tree item for a product in the external menu, with an optional price and a nomenclature update
 * flag.
 */
using Brarovo.Data;

namespace Brarovo.UI.MenuManagement
{
    internal class ExternalHierarchyTreeItemProduct : ExternalHierarchyTreeItem
    {
        public Product Product { get; set; }

        public decimal? Price { get; set; }

        public bool NeedUpdateByNomenclature { get; set; }
    }
}
