using Brarovo.Data;

namespace Brarovo.Common.Core
{
    /// <summary>The name and signature printed for an official; both empty when nobody holds the role.</summary>
    public class OfficialSignature
    {
        public string Name { get; set; } = string.Empty;

        public string Signature { get; set; }
    }

    public static class OfficialEmployeeExtensions
    {
        public static OfficialSignature WithSignature(this OfficialEmployee employee)
        {
            return employee == null ? new OfficialSignature() : new OfficialSignature { Name = employee.Name, Signature = employee.Signature };
        }
    }
}
