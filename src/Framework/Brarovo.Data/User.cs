using System.Collections.Generic;

namespace Brarovo.Data
{
    public class User : CorporatedEntity
    {
        public string Login { get; set; }

        /// <summary>Names of the permissions the user has.</summary>
        public List<string> Permissions { get; set; } = new List<string>();

        /// <summary>The departments the user is responsible for.</summary>
        public List<DepartmentEntity> Departments { get; set; } = new List<DepartmentEntity>();

        public bool HasPermission(Permission permission)
        {
            return Permissions.Contains(permission.Name);
        }

        /// <summary>Whether the user has the permission in the departments he is responsible for; rights here are the user's own.</summary>
        public bool HasPermissionWhereResponsible(Permission permission)
        {
            return HasPermission(permission);
        }
    }
}
