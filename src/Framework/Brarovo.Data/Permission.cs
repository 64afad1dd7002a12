/*
 * Names the permissions as fixed instances, and checks each one against the user of the current
 * server session on every read.
 */
using System.Linq;
using Brarovo.Framework.Common;

namespace Brarovo.Data
{
    public class Permission
    {
        public static readonly Permission CAN_ACCESS_MENU_ORDERS = new Permission("CAN_ACCESS_MENU_ORDERS");
        public static readonly Permission CAN_EDIT_DOCUMENT_NUMBER = new Permission("CAN_EDIT_DOCUMENT_NUMBER");
        public static readonly Permission CAN_EDIT_FRANCHISE_MENU = new Permission("CAN_EDIT_FRANCHISE_MENU");
        public static readonly Permission CAN_PROCESS_MENU_ORDERS = new Permission("CAN_PROCESS_MENU_ORDERS");
        public static readonly Permission CAN_VIEW_STORE_REST = new Permission("CAN_VIEW_STORE_REST");

        /// <summary>
        /// The constructor is private, so the five static fields are the only instances and can be
        /// compared by reference.
        /// </summary>
        private Permission(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Nothing is cached: each read asks the current session for its user again.
        /// </summary>
        public bool IsAllowedForCurrentUser => ServerSession.CurrentSession.GetCurrentUser().HasPermission(this);
    }
}
