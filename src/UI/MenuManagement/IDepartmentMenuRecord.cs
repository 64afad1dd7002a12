namespace Brarovo.UI.MenuManagement
{
    /// <summary>A record of the prices of a menu order in one department.</summary>
    public interface IDepartmentMenuRecord
    {
    }
}
