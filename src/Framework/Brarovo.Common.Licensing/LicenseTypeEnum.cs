namespace Brarovo.Common.Licensing
{
    /// <summary>The licence modules the program asks for by name.</summary>
    public enum LicenseTypeEnum
    {
        /// <summary>Fiscal registration: tax categories of the products in the menu.</summary>
        LLA_WITH_FISCALIZATION = 21052802
    }
}
