namespace Brarovo.UI.PrintTemplates.Documents.MenuChangeOrder
{
    /// <summary>A line of a menu order's print: a product of one kind of change in one department, with its price.</summary>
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

        /// <summary>The department and the kind of change, which the print groups the lines by.</summary>
        public string DepartmentId { get; }

        public string PriceType { get; }

        public string DepartmentName { get; }

        public string DepartmentAddress { get; }

        public string Name { get; }

        public decimal Price { get; }
    }
}
