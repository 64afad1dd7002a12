using System.Windows.Forms;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// A screen opened as a tab of the main window: creates its control, loads it when the tab opens
    /// and is asked before the tab closes.
    /// </summary>
    public abstract class BaseTabPage
    {
        protected string tabBaseName;
        protected int? tabHelpIndex;

        protected BaseTabPage(string tabBaseName) : this(tabBaseName, null)
        {
        }

        protected BaseTabPage(string tabBaseName, int? tabHelpIndex)
        {
            this.tabBaseName = tabBaseName;
            this.tabHelpIndex = tabHelpIndex;
        }

        public abstract UserControl CreateControl();

        public abstract string GetTabPageName();

        public abstract string GetTabPageId();

        public abstract bool LoadData(UserControl control);

        /// <summary>Asked before the tab closes; false keeps it open.</summary>
        public virtual bool Closed(UserControl control)
        {
            return true;
        }
    }
}
