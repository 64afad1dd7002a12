/*
 * Settable price tag record of a dish: it supplies the read-only IPriceTagRecord members and also
 * holds the product, its department and presenter data, which that interface does not expose.
 */
using Brarovo.Data;
using Brarovo.UI.PrintTemplates.Core;

namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    public class DishRecord : IPriceTagRecord
    {
        public int Number { get; set; }

        public Product Product { get; set; }

        public ProductSize ProductSize { get; set; }

        public string ProductName { get; set; }

        public string Article { get; set; }

        public decimal? Price { get; set; }

        public AssemblyChart AssemblyChart { get; set; }

        public DepartmentEntity Department { get; set; }

        public TemplatePresenterData PresenterData { get; set; }
    }
}
