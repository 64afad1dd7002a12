/*
 * A pair of department and change type with value equality, usable as a dictionary key.
 */
namespace Brarovo.Data
{
    public class MenuOrder
    {
        public MenuOrder(DepartmentEntity department, MenuOrderType type)
        {
            Department = department;
            Type = type;
        }

        public DepartmentEntity Department { get; }

        public MenuOrderType Type { get; }

        public override bool Equals(object obj)
        {
            var other = obj as MenuOrder;
            return other != null && Equals(other.Department, Department) && other.Type == Type;
        }

        public override int GetHashCode()
        {
            // The department hash is multiplied by 397 before the XOR with the type. A null
            // department hashes as 0.
            return (Department?.GetHashCode() ?? 0) * 397 ^ Type.GetHashCode();
        }
    }
}
