namespace Brarovo.UI.NomenclatureManagement.Properties
{
    /// <summary>The texts of the nomenclature management that this module uses.</summary>
    public static class Resources
    {
        public static string ImpossibleToMoveGroupText => "A group cannot be moved into itself or into one of its subgroups.";
    }
}
