/*
 * Opens a modal product editor owned by the main form through one shared instance, and disposes
 * the dialog once it closes.
 */
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI.NomenclatureManagement
{
    public class NomenclatureEditorsInstance
    {
        public static readonly NomenclatureEditorsInstance Instance = new NomenclatureEditorsInstance();

        public void OpenProductEditor(Product product)
        {
            using (var editor = new ProductEditorForm(product))
            {
                editor.ShowDialog(MainFormInstance.MainForm);
            }
        }
    }
}
