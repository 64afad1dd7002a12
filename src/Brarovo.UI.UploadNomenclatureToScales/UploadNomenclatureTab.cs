/*
 * Hosts an upload-nomenclature editor as a tab: CreateControl builds the editor, then LoadData and
 * Closed cast the control they receive back to that editor, so they need the control CreateControl
 * made.
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI.UploadNomenclatureToScales
{
    public class UploadNomenclatureTab : BaseTabPage
    {
        private const string IdPrefix = "uploadNomenclatureTab";

        public UploadNomenclatureTab(string baseTabName) : base(baseTabName)
        {
            // Overrides whatever help index the base constructor left.
            this.tabHelpIndex = 0x398;
        }

        public UploadNomenclatureTab(string tabBaseName, int? tabHelpIndex) : base(tabBaseName, tabHelpIndex)
        {
        }

        public override bool Closed(UserControl control)
        {
            // Closing proceeds only when the editor's TryClose returns true.
            return ((UploadNomenclatureEditor) control).TryClose();
        }

        public override UserControl CreateControl()
        {
            return new UploadNomenclatureEditor();
        }

        public override string GetTabPageId()
        {
            return IdPrefix;
        }

        public override string GetTabPageName()
        {
            return this.tabBaseName;
        }

        public override bool LoadData(UserControl control)
        {
            ((UploadNomenclatureEditor) control).LoadData();
            // Reports success whatever the editor's load did.
            return true;
        }
    }
}
