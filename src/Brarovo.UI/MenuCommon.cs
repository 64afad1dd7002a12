/*
 * Opens a new menu change document editor in its own tab. The editor is built from a product list,
 * optionally tied to a department, or from products with prices taken from an invoice.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.Properties;
using Common = Brarovo.Data.Common;

namespace Brarovo.UI
{
	public class MenuCommon : IMenuCommon
	{
		public bool OpenNewMenuChangeDocument(List<Product> products)
		{
			// A freshly generated GUID is the tab key, so no existing page shares it and each call
			// adds a new page.
			var tabIndex = GuidGenerator.Next().ToString();
			var newTab = MenuChangesDocumentEditor.CreateNewFromProducts(products);
			TabManager.INSTANCE.AddOrSelectPage(newTab, Resources.NewMenuChangeDocCaption, tabIndex, ControlExtensions.CheckForClose);
			return true;
		}

		public bool OpenNewMenuChangeDocument(List<Product> products, DepartmentEntity depEntity)
		{
			var tabIndex = GuidGenerator.Next().ToString();
			var newTab = MenuChangesDocumentEditor.CreateNewFromProducts(products, depEntity);
			TabManager.INSTANCE.AddOrSelectPage(newTab, Resources.NewMenuChangeDocCaption, tabIndex, ControlExtensions.CheckForClose);
			return true;
		}

		public void OpenNewMenuChangeDocument(Dictionary<Product, decimal> productsWithPrices)
		{
			var tabIndex = GuidGenerator.Next().ToString();
			// Here the editor is filled with each product's price from the dictionary instead of a
			// bare product list.
			var newTab = MenuChangesDocumentEditor.CreateNewFromInvoice(productsWithPrices);
			TabManager.INSTANCE.AddOrSelectPage(newTab, Resources.NewMenuChangeDocCaption, tabIndex, ControlExtensions.CheckForClose);
		}
	}
}
