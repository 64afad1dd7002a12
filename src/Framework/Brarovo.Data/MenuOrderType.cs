/*
 * Kinds of menu change: products added, products removed, or new prices.
 */
namespace Brarovo.Data
{
    public enum MenuOrderType
    {
        Included,
        Excluded,
        PriceChanged
    }
}
