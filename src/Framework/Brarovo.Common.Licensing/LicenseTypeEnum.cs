/*
 * Declares a single license type with a fixed numeric value.
 */
namespace Brarovo.Common.Licensing
{
    public enum LicenseTypeEnum
    {
        LLA_WITH_FISCALIZATION = 21052802
    }
}
