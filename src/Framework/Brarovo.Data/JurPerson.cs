using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>A legal entity of the corporation.</summary>
    public class JurPerson : CorporatedEntity
    {
        public List<OfficialEmployee> Officials { get; set; } = new List<OfficialEmployee>();

        /// <summary>The employee in the role; null when nobody holds it.</summary>
        public OfficialEmployee GetOfficialEmployee(OfficialEmployeeRole role)
        {
            return Officials.FirstOrDefault(o => o.Role == role);
        }
    }
}
