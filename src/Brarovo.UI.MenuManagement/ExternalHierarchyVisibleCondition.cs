/*
 * Shows the menu item only when exactly one ExternalHierarchy exists; none or several hide it.
 */
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI.MenuManagement {
    public class ExternalHierarchyVisibleCondition : IMenuItemVisibleCondition {
        public bool IsVisible() {
            return EntityManager.INSTANCE.GetAll<ExternalHierarchy>().Count == 1;
        }
    }
}
