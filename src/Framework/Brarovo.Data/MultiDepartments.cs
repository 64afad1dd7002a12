using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>The departments the program manages: the chain's departments, or the restaurant of the RMS edition.</summary>
    public class MultiDepartments
    {
        public static readonly MultiDepartments Instance = new MultiDepartments();

        public IEnumerable<Department> ChainDepartments => EntityManager.INSTANCE.GetAllNotDeleted<Department>();

        /// <summary>The chain's only department; null when it has several or the edition is RMS.</summary>
        public DepartmentEntity ChainSingleDepartment =>
            VisualConfiguration.INSTANCE.IsChain && ChainDepartments.Count() == 1 ? ChainDepartments.Single() : null;

        public bool IsChainSingleDepartmentMode => ChainSingleDepartment != null;

        public DepartmentEntity ChainOrRmsSingleDepartment =>
            VisualConfiguration.INSTANCE.IsRMS ? CompanySetup.INSTANCE.Department : ChainSingleDepartment;

        public bool IsRmsOrSingleDepartmentMode => ChainOrRmsSingleDepartment != null;

        /// <summary>A chain with several departments.</summary>
        public bool IsMultiDepartmentMode => VisualConfiguration.INSTANCE.IsChain && !IsChainSingleDepartmentMode;

        /// <summary>The chain's departments, or the restaurant of the RMS edition.</summary>
        public ICollection<DepartmentEntity> ChainOrRmsDepartments =>
            VisualConfiguration.INSTANCE.IsRMS ? new List<DepartmentEntity> { CompanySetup.INSTANCE.Department } : ChainDepartments.ToList<DepartmentEntity>();

        /// <summary>The restaurant of the RMS edition; null in a chain, for all its departments.</summary>
        public ICollection<DepartmentEntity> ChainOrRmsDepartmentsNullable()
        {
            return VisualConfiguration.INSTANCE.IsRMS ? ChainOrRmsDepartments : null;
        }

        /// <summary>Whether the department is one of those the program manages.</summary>
        public bool IsDepartmentVisible(DepartmentEntity department)
        {
            return ChainOrRmsDepartments.Contains(department);
        }
    }
}
