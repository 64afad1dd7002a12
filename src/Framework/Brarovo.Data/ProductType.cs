/*
 * The kinds of product; Product's native-product queries leave out OUTER.
 */
namespace Brarovo.Data
{
    public enum ProductType
    {
        DISH,
        GOODS,
        PREPARED,
        MODIFIER,
        OUTER
    }
}
