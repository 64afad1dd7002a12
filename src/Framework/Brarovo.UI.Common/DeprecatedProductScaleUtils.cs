using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.Common
{
    public static class DeprecatedProductScaleUtils
    {
        /// <summary>
        /// When the product's scale of sizes has been deleted, asks to take it off the product, which the server then stores.
        /// True when the user refused: the product is not to be used.
        /// </summary>
        public static bool ConfirmAndDeleteProductScale(Control owner, Product product)
        {
            if (product == null || product.Scale == null || !product.Scale.Deleted)
            {
                return false;
            }
            var question = string.Format("The scale of sizes of \"{0}\" has been deleted. Sell the product without sizes?", product.NameLocal);
            if (GuiUtil.ShowYesNoMessageBox(owner, question) != DialogResult.Yes)
            {
                return true;
            }
            product.Scale = null;
            ServiceClientFactory.EntitiesService.Store(product);
            return false;
        }
    }
}
