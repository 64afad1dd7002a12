namespace Brarovo.Data
{
    /// <summary>How a menu order would set a product (size) in a department: in the menu or not, and at what price.</summary>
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
