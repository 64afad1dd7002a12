namespace Brarovo.UI.MenuManagement
{
    /// <summary>A group of the external menu, as the editor's tree shows it.</summary>
    internal class ExternalHierarchyTreeItemGroup : ExternalHierarchyTreeItem
    {
    }
}
