// Licence server stand-in: no module of the licence is present, whatever is asked.
namespace Brarovo.Common.Licensing
{
    public class LicenseServiceInstance
    {
        public static readonly LicenseServiceInstance Instance = new LicenseServiceInstance();

        public bool IsModulePresent(int moduleId)
        {
            return false;
        }

        public bool IsModulePresent(LicenseTypeEnum module)
        {
            return IsModulePresent((int)module);
        }
    }
}
