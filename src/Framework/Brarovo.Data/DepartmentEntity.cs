/*
 * Department base holding a legal person and an address. IsAssignedToCurrentUser reads the current
 * user's departments from the server session on every access.
 */
using System.Linq;
using Brarovo.Framework.Common;

namespace Brarovo.Data
{
    public class DepartmentEntity : CorporatedEntity
    {
        public JurPerson JurPerson { get; set; }

        public string Address { get; set; }

        public bool IsAssignedToCurrentUser => ServerSession.CurrentSession.GetCurrentUser().Departments.Contains(this);

        public JurPerson GetJurPerson()
        {
            return JurPerson;
        }
    }
}
