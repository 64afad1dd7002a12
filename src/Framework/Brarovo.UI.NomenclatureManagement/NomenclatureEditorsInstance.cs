using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI.NomenclatureManagement
{
    /// <summary>Opens the editors of the nomenclature from other screens.</summary>
    public class NomenclatureEditorsInstance
    {
        public static readonly NomenclatureEditorsInstance Instance = new NomenclatureEditorsInstance();

        /// <summary>Opens the product's card; its OK stores the product on the server.</summary>
        public void OpenProductEditor(Product product)
        {
            using (var editor = new ProductEditorForm(product))
            {
                editor.ShowDialog(MainFormInstance.MainForm);
            }
        }
    }
}
