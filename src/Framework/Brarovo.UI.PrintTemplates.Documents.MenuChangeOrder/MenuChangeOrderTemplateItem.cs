/*
 * One priced line of a menu order: the department's id, name and address, the price type, the item
 * name and its price, all fixed at construction.
 */
namespace Brarovo.UI.PrintTemplates.Documents.MenuChangeOrder
{
    public class MenuChangeOrderTemplateItem
    {
        public MenuChangeOrderTemplateItem(string departmentId, string priceType, string departmentName, string departmentAddress,
            string name, decimal price)
        {
            DepartmentId = departmentId;
            PriceType = priceType;
            DepartmentName = departmentName;
            DepartmentAddress = departmentAddress;
            Name = name;
            Price = price;
        }

        public string DepartmentId { get; }

        public string PriceType { get; }

        public string DepartmentName { get; }

        public string DepartmentAddress { get; }

        public string Name { get; }

        /// <summary>
        /// Price stays a decimal, so formatting it is left to whatever prints the line.
        /// </summary>
        public decimal Price { get; }
    }
}
