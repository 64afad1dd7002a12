using Brarovo.Data;

namespace Brarovo.UI.MenuManagement
{
    /// <summary>A dish of the external menu, as the editor's tree shows it.</summary>
    internal class ExternalHierarchyTreeItemProduct : ExternalHierarchyTreeItem
    {
        public Product Product { get; set; }

        public decimal? Price { get; set; }

        /// <summary>The name and description follow those of the product.</summary>
        public bool NeedUpdateByNomenclature { get; set; }
    }
}
