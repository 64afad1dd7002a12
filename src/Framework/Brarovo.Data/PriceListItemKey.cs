using System;

namespace Brarovo.Data
{
    /// <summary>
    /// What a price of the price list is for: a product (size, combo) in a department, and, for a price bound to a
    /// schedule, the menu order that set it. Equal by value.
    /// </summary>
    public class PriceListItemKey
    {
        public PriceListItemKey(DepartmentEntity department, Product product, ProductSize productSize, ProductSize comboSize,
            ComboGroup comboGroup, Guid? scheduledDocumentId = null)
        {
            Department = department;
            Product = product;
            ProductSize = productSize;
            ComboSize = comboSize;
            ComboGroup = comboGroup;
            ScheduledDocumentId = scheduledDocumentId;
        }

        public DepartmentEntity Department { get; }

        public Product Product { get; }

        public ProductSize ProductSize { get; }

        public ProductSize ComboSize { get; }

        public ComboGroup ComboGroup { get; }

        public Guid? ScheduledDocumentId { get; }

        public ProductSizeComboKey ProductSizeComboKey => new ProductSizeComboKey(Product, ProductSize, ComboSize, ComboGroup);

        public override bool Equals(object obj)
        {
            var other = obj as PriceListItemKey;
            return other != null && Equals(other.Department, Department) && Equals(other.ProductSizeComboKey, ProductSizeComboKey)
                   && other.ScheduledDocumentId == ScheduledDocumentId;
        }

        public override int GetHashCode()
        {
            return (Department?.GetHashCode() ?? 0) ^ ProductSizeComboKey.GetHashCode() ^ ScheduledDocumentId.GetHashCode();
        }
    }
}
