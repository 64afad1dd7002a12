/*
 * Tree item for a group node of the external menu hierarchy; it adds no members.
 */
namespace Brarovo.UI.MenuManagement
{
    internal class ExternalHierarchyTreeItemGroup : ExternalHierarchyTreeItem
    {
    }
}
