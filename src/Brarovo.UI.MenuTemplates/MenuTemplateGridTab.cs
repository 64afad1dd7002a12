/*
 * Wraps the menu template grid as a tab page. It creates a MenuTemplateGrid, uses the base caption
 * as the tab name and a fixed id, passes loading to the grid's LoadData, and lets the grid's
 * CheckForClose decide whether the tab may close.
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuTemplates
{
    public class MenuTemplateGridTab : BaseTabPage
    {
        public static readonly string Id = "menuTemplateGrid";

        public MenuTemplateGridTab() : base(Resources.ManuTemplateGridTabCaption)
        {
        }

        public override UserControl CreateControl()
        {
            return new MenuTemplateGrid();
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
            return ((MenuTemplateGrid)control).LoadData();
        }

        public override bool Closed(UserControl control)
        {
            return ((MenuTemplateGrid)control).CheckForClose();
        }
    }
}
