using System.Linq;
using Brarovo.Framework.Common;

namespace Brarovo.Data
{
    /// <summary>A department of the corporation that has its own menu and prices.</summary>
    public class DepartmentEntity : CorporatedEntity
    {
        public JurPerson JurPerson { get; set; }

        public string Address { get; set; }

        /// <summary>The user logged in is responsible for the department.</summary>
        public bool IsAssignedToCurrentUser => ServerSession.CurrentSession.GetCurrentUser().Departments.Contains(this);

        public JurPerson GetJurPerson()
        {
            return JurPerson;
        }
    }
}
