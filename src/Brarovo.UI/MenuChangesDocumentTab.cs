/*
 * Registers the menu change document list as a tab page with id "menuChangesDocument".
 * CreateControl builds the manager, and LoadData refreshes its grid.
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;
using Brarovo.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI
{
	public class MenuChangesDocumentTab : BaseTabPage
	{
		public static readonly string Id = "menuChangesDocument";

		public MenuChangesDocumentTab() : base(Resources.MenuChangesDocumentTabCaption, 801)
		{
		}

		public override UserControl CreateControl()
		{
			return new MenuChangesDocumentManager();
		}

		public override string GetTabPageName()
		{
			return tabBaseName;
		}

        public override string GetTabPageId()
        {
            return Id;
        }

        public override bool LoadData(UserControl control)
		{
		    // Expects the control that CreateControl returned, and the cast throws for any other
		    // control.
		    return ((MenuChangesDocumentManager) control).RefreshGrid(false);
		}
	}
}
