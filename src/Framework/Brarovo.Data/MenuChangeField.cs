/*
 * Immutable cell of a menu change: which product, size, combo size and combo group (bundled into
 * one key), for which department, whether it is included, and at what price.
 */
namespace Brarovo.Data
{
    public class MenuChangeField
    {
        public MenuChangeField(Product product, ProductSize productSize, ProductSize comboSize, ComboGroup comboGroup,
            DepartmentEntity department, bool included, decimal? price)
        {
            Key = new ProductSizeComboKey(product, productSize, comboSize, comboGroup);
            Department = department;
            Included = included;
            Price = price;
        }

        public ProductSizeComboKey Key { get; }

        public DepartmentEntity Department { get; }

        public bool Included { get; }

        public decimal? Price { get; }
    }
}
