/*
 * Sets the lifecycle each tab must implement. CreateControl builds the control, LoadData fills it
 * and reports success, and Closed reports whether the tab may close. Subclasses keep the base name
 * and the optional help index.
 */
using System.Windows.Forms;

namespace Brarovo.Framework.UI.Common
{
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

        public virtual bool Closed(UserControl control)
        {
            // By default, closing is always allowed.
            return true;
        }
    }
}
