/*
 * Holds a user's login, permission names and departments, and answers permission checks. A check
 * matches the permission's Name against the Permissions list by exact string equality.
 */
using System.Collections.Generic;

namespace Brarovo.Data
{
    public class User : CorporatedEntity
    {
        public string Login { get; set; }

        public List<string> Permissions { get; set; } = new List<string>();

        public List<DepartmentEntity> Departments { get; set; } = new List<DepartmentEntity>();

        public bool HasPermission(Permission permission)
        {
            return Permissions.Contains(permission.Name);
        }

        /// <summary>
        /// Gives the same answer as HasPermission, and Departments is not consulted.
        /// </summary>
        public bool HasPermissionWhereResponsible(Permission permission)
        {
            return HasPermission(permission);
        }
    }
}
