namespace Brarovo.Data
{
    /// <summary>A restaurant.</summary>
    public class Department : DepartmentEntity
    {
        /// <summary>No department: what a print shows for lines that belong to none.</summary>
        public static readonly Department EmptyDepartment = new Department();
    }
}
