/*
 * Copies entity values into print models: a product model takes the product's local name and
 * article, its size name and the department name, and a department model takes the department's
 * name and address.
 */
using Brarovo.Data;
using Brarovo.UI.PrintTemplates.Models.Common;

namespace Brarovo.UI.PrintTemplates.Core.Converter
{
    public static class ConverterToEntity
    {
        public static ProductModel ToModelProduct(Product product, ProductSize productSize, DepartmentEntity department)
        {
            return new ProductModel
            {
                Name = product.NameLocal,
                Article = product.Num,
                Size = productSize?.NameLocal,
                Department = department.NameLocal
            };
        }

        public static DepartmentModel ToModelDepartment(DepartmentEntity department)
        {
            return new DepartmentModel { Name = department.NameLocal, Address = department.Address };
        }
    }
}
