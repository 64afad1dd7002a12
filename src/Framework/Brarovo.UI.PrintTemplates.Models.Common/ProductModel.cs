/*
 * Product fields as text: name, article, size and department name.
 */
namespace Brarovo.UI.PrintTemplates.Models.Common
{
    public class ProductModel
    {
        public string Name { get; set; }

        public string Article { get; set; }

        public string Size { get; set; }

        public string Department { get; set; }
    }
}
