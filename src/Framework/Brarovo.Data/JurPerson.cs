/*
 * A legal person with its officials. GetOfficialEmployee returns the first official holding the
 * role, or null when none does.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    public class JurPerson : CorporatedEntity
    {
        public List<OfficialEmployee> Officials { get; set; } = new List<OfficialEmployee>();

        public OfficialEmployee GetOfficialEmployee(OfficialEmployeeRole role)
        {
            return Officials.FirstOrDefault(o => o.Role == role);
        }
    }
}
