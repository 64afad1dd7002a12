/*
 * Connects the external hierarchy editor to the BaseTabPage contract. CreateControl builds a new
 * editor, and the control passed back to LoadData and Closed is cast to ExternalHierarchyEditor
 * and handed the work. The tab id is a fixed prefix, and the name is the base name given at
 * construction.
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI.MenuManagement {
    public class ExternalHierarchyTab : BaseTabPage {
        private const string IdPrefix = "externalHierarchyTab";

        public ExternalHierarchyTab(string baseTabName) : base(baseTabName) {
            // Only this constructor sets a default help index; the other passes its value,
            // possibly null, to the base.
            tabHelpIndex = 905;
        }

        public ExternalHierarchyTab(string tabBaseName, int? tabHelpIndex) : base(tabBaseName, tabHelpIndex) {
        }

        public override UserControl CreateControl() {
            return new ExternalHierarchyEditor();
        }

        public override string GetTabPageName() {
            return tabBaseName;
        }

        public override string GetTabPageId() {
            return IdPrefix;
        }

        public override bool LoadData(UserControl control) {
            ((ExternalHierarchyEditor)control).LoadData();
            return true;
        }

        public override bool Closed(UserControl control) {
            // The result of TryClose becomes this tab's close result.
            return ((ExternalHierarchyEditor)control).TryClose();
        }
    }
}
