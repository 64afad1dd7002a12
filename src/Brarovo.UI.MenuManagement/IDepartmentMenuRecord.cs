/*
 * Declares no members, so implementing it adds no obligations.
 */
namespace Brarovo.UI.MenuManagement
{
    public interface IDepartmentMenuRecord
    {
    }
}
