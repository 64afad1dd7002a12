/*
 * Concrete department type. EmptyDepartment is one shared instance with default values.
 */
namespace Brarovo.Data
{
    public class Department : DepartmentEntity
    {
        public static readonly Department EmptyDepartment = new Department();
    }
}
