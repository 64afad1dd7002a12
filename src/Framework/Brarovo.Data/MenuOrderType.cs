namespace Brarovo.Data
{
    /// <summary>What a part of a menu order's print tells a department: products that come into the menu, leave it, change price.</summary>
    public enum MenuOrderType
    {
        Included,
        Excluded,
        PriceChanged
    }
}
