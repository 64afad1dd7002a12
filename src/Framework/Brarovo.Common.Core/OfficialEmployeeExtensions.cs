/*
 * Turns an official's name and signature into a signature record. A missing official yields an
 * empty name and a null signature instead of null.
 */
using Brarovo.Data;

namespace Brarovo.Common.Core
{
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
