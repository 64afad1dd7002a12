/*
 * Holds the current company context: a replaceable singleton with the local department, plus
 * static lookups of the single Corporation and of legal persons by department. These lookups read
 * from EntityManager on each access, and Corporation throws unless exactly one exists.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    public class CompanySetup
    {
        /// <summary>
        /// Starts with no department. Init replaces the whole instance rather than changing it, so
        /// references taken before Init still see the earlier Department.
        /// </summary>
        public static CompanySetup INSTANCE { get; private set; } = new CompanySetup(null);

        private CompanySetup(DepartmentEntity department)
        {
            Department = department;
        }

        public static bool IsRMS => VisualConfiguration.INSTANCE.IsRMS;

        public static Corporation Corporation => EntityManager.INSTANCE.GetAll<Corporation>().Single();

        public string CompanyName => Corporation.NameLocal;

        public string LegalAddress => Corporation.LegalAddress;

        public DepartmentEntity Department { get; }

        public IDictionary<DepartmentEntity, JurPerson> JurPersonsByDepartment =>
            EntityManager.INSTANCE.GetAll<DepartmentEntity>().Where(d => d.JurPerson != null).ToDictionary(d => d, d => d.JurPerson);

        public static void Init(DepartmentEntity department)
        {
            INSTANCE = new CompanySetup(department);
        }
    }
}
