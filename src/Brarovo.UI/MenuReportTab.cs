/*
 * Tab page that hosts the menu report control under the fixed id "menuReport".
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI
{
	public class MenuReportTab : BaseTabPage
	{
		public static string Id = "menuReport";
		private MenuReportControl menuReportControl;

		public MenuReportTab()
			: base(Resources.MenuReportTabCaption, 802)
		{
		}

		public override UserControl CreateControl()
		{
			menuReportControl = new MenuReportControl();
			return menuReportControl;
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
			// Uses the control stored by CreateControl, not the argument, so CreateControl must
			// run before LoadData.
			return menuReportControl.LoadData();
		}
	}
}
