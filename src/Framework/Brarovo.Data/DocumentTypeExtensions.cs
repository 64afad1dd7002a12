namespace Brarovo.Data
{
    public static class DocumentTypeExtensions
    {
        /// <summary>Whether the user logged in may process and unprocess documents of the type.</summary>
        public static bool HasProcessPermission(this DocumentType type)
        {
            return Permission.CAN_PROCESS_MENU_ORDERS.IsAllowedForCurrentUser;
        }
    }
}
