/*
 * Decides which departments the current edition exposes. RMS uses the single company department,
 * while Chain uses all not-deleted departments and detects a single-department chain by count.
 * Every property re-reads the data on each access.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    public class MultiDepartments
    {
        public static readonly MultiDepartments Instance = new MultiDepartments();

        public IEnumerable<Department> ChainDepartments => EntityManager.INSTANCE.GetAllNotDeleted<Department>();

        /// <summary>
        /// Requires exactly one department. With zero or with three departments the result is null,
        /// so IsMultiDepartmentMode is true for a chain with no departments as well.
        /// </summary>
        public DepartmentEntity ChainSingleDepartment =>
            VisualConfiguration.INSTANCE.IsChain && ChainDepartments.Count() == 1 ? ChainDepartments.Single() : null;

        public bool IsChainSingleDepartmentMode => ChainSingleDepartment != null;

        public DepartmentEntity ChainOrRmsSingleDepartment =>
            VisualConfiguration.INSTANCE.IsRMS ? CompanySetup.INSTANCE.Department : ChainSingleDepartment;

        public bool IsRmsOrSingleDepartmentMode => ChainOrRmsSingleDepartment != null;

        public bool IsMultiDepartmentMode => VisualConfiguration.INSTANCE.IsChain && !IsChainSingleDepartmentMode;

        public ICollection<DepartmentEntity> ChainOrRmsDepartments =>
            VisualConfiguration.INSTANCE.IsRMS ? new List<DepartmentEntity> { CompanySetup.INSTANCE.Department } : ChainDepartments.ToList<DepartmentEntity>();

        public ICollection<DepartmentEntity> ChainOrRmsDepartmentsNullable()
        {
            // Outside RMS this returns null instead of the chain list.
            return VisualConfiguration.INSTANCE.IsRMS ? ChainOrRmsDepartments : null;
        }

        public bool IsDepartmentVisible(DepartmentEntity department)
        {
            return ChainOrRmsDepartments.Contains(department);
        }
    }
}
