/*
 * Supplies one fixed English message about invalid group moves.
 */
namespace Brarovo.UI.NomenclatureManagement.Properties
{
    public static class Resources
    {
        public static string ImpossibleToMoveGroupText => "A group cannot be moved into itself or into one of its subgroups.";
    }
}
