/*
 * Officials of a legal person, each holding one role, a name and a signature.
 */
namespace Brarovo.Data
{
    public enum OfficialEmployeeRole
    {
        Executive,
        ChiefAccountant
    }

    public class OfficialEmployee
    {
        public OfficialEmployeeRole Role { get; set; }

        public string Name { get; set; }

        public string Signature { get; set; }
    }
}
