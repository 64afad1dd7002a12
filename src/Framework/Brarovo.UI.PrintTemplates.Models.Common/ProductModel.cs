namespace Brarovo.UI.PrintTemplates.Models.Common
{
    /// <summary>A product (size) as the user's print templates see it.</summary>
    public class ProductModel
    {
        public string Name { get; set; }

        public string Article { get; set; }

        public string Size { get; set; }

        public string Department { get; set; }
    }
}
