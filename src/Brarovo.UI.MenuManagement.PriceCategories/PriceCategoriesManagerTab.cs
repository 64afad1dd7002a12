/*
 * Tab page for the price category manager: it creates the view and attaches a presenter, which
 * loads the data itself.
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuManagement.PriceCategories
{
    public class PriceCategoriesManagerTab : BaseTabPage
    {
        public static readonly string Id = "priceCategoriesManager";

        public PriceCategoriesManagerTab() : base(Resources.PriceCategoriesManagerTabCaption)
        {
        }

        public override UserControl CreateControl()
        {
            var view = new PriceCategoriesManagerView();
            // No reference is kept; the presenter lives on through its subscriptions to the view's
            // events.
            new PriceCategoriesManagerPresenter(view, new PriceCategoriesManagerModel());
            return view;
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
            // Nothing is loaded here; loading is started by the presenter.
            return true;
        }
    }
}
