/*
 * The result depends only on the current user's permission to process menu orders, whatever type
 * is passed.
 */
namespace Brarovo.Data
{
    public static class DocumentTypeExtensions
    {
        public static bool HasProcessPermission(this DocumentType type)
        {
            return Permission.CAN_PROCESS_MENU_ORDERS.IsAllowedForCurrentUser;
        }
    }
}
