namespace Brarovo.Data
{
    /// <summary>A restaurant.</summary>
    public class Department : DepartmentEntity
    {
    }
}
