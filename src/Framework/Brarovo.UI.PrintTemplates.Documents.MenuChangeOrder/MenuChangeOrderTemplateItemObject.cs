/*
 * Extends a menu order line with the objects behind it: the order type, the client price category,
 * and the print models of the product and the department. These sit alongside the flat texts of
 * the base line.
 */
using Brarovo.Data;
using Brarovo.UI.PrintTemplates.Models.Common;

namespace Brarovo.UI.PrintTemplates.Documents.MenuChangeOrder
{
    public class MenuChangeOrderTemplateItemObject : MenuChangeOrderTemplateItem
    {
        public MenuChangeOrderTemplateItemObject(string departmentId, string priceType, string departmentName, string departmentAddress,
            string name, decimal price, MenuOrderType type, ClientPriceCategory category, ProductModel product, DepartmentModel department)
            : base(departmentId, priceType, departmentName, departmentAddress, name, price)
        {
            Type = type;
            Category = category;
            Product = product;
            Department = department;
        }

        public MenuOrderType Type { get; }

        public ClientPriceCategory Category { get; }

        public ProductModel Product { get; }

        public DepartmentModel Department { get; }
    }
}
