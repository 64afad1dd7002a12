namespace Brarovo.UI.Common
{
    /// <summary>Makes the data models of the program's completion editors.</summary>
    public class BrarovoCompletionModels
    {
        public static readonly BrarovoCompletionModels INSTANCE = new BrarovoCompletionModels();

        /// <summary>The products that a menu can hold, by name.</summary>
        public ProductCompletionModel CreateMenuChangeProduct()
        {
            return new ProductCompletionModel();
        }

        /// <summary>The products, by article.</summary>
        public ProductNumCompletionModel CreateProductCode()
        {
            return new ProductNumCompletionModel();
        }
    }
}
