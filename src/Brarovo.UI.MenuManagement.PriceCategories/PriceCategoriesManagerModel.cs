/*
 * Lets the user list, create, edit, delete and restore client price categories. Lists are read
 * from EntityManager, and every change goes through a ClientPriceCategoryService call run by
 * AsyncCallHelper. Each change that succeeds raises DataLoaded, which LoadData also raises on
 * demand. Create and edit keep their editor dialog in a loop across failed service calls until the
 * user cancels or the call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.MenuManagement.PriceCategoriesManager;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuManagement.PriceCategories
{
	public class PriceCategoriesManagerModel
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(PriceCategoriesManagerModel));

		#region Public Events

		public event EventHandler DataLoaded;

		/// <summary>
		/// The delegate is copied to a local first, so a handler removed between the null check and
		/// the call cannot cause a null invocation.
		/// </summary>
		private void OnDataLoaded()
		{
			EventHandler handler = DataLoaded;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Fetches nothing itself; it only raises DataLoaded.
		/// </summary>
		public void LoadData()
		{
			OnDataLoaded();
		}

		public IEnumerable<ClientPriceCategory> GetCategories(bool showDeleted)
		{
			// Both branches wrap the returned entities in a new List, so the caller's collection
			// is not affected by later enumeration of the EntityManager source.
			return showDeleted ? new List<ClientPriceCategory>(EntityManager.INSTANCE.GetAll<ClientPriceCategory>()) :
					new List<ClientPriceCategory>(EntityManager.INSTANCE.GetAllNotDeleted<ClientPriceCategory>());
		}

		public void AddNewCategory()
		{
			// A null code means the service call failed or returned null; in either case no dialog
			// is opened.
			string newCategoryCode = GetNewCategoryCode();

			if (newCategoryCode != null)
			{
				using (PriceCategoryEditorDialog priceCategoryDialog = PriceCategoryEditorDialog.CreateDialogWithNewCategory(newCategoryCode))
				{
					// The same dialog instance is shown again after a failed create, and only
					// Cancel or a successful CreateCategory leaves the loop. DataLoaded is raised
					// only in the success case.
					while (true)
					{
						if (priceCategoryDialog.ShowDialog() == DialogResult.Cancel) return;

						// Создание ценовой категории и закрытие окна в случае успешного завершения метода.
						if (CreateCategory(priceCategoryDialog.Result))
						{
							OnDataLoaded();
							break;
						}
					}
				}
			}
		}

		public void RestoreCategories(ICollection<ClientPriceCategory> toRestore)
		{
			// Nothing is sent unless the user answers Yes. The whole collection then goes in one
			// call with the flag false.
			DialogResult dr = GuiUtil.ShowConfirmationDialog(MainFormInstance.MainForm, Resources.PriceCategoriesManagerRestorePriceCategoryConfirmation,
				Resources.Yes);

			if (dr == DialogResult.Yes)
			{
				AsyncCallHelper asyncCall = new AsyncCallHelper();
				var call = ServiceClientFactory.ClientPriceCategoryService.SetCategoriesDeleted(toRestore, false);

				if (asyncCall.Call(call))
				{
					OnDataLoaded();
				}
			}
		}

		public void EditRecord(ClientPriceCategory category)
		{
			string newCategoryCode = GetNewCategoryCode();

			if (newCategoryCode != null)
			{
				using (PriceCategoryEditorDialog priceCategoryDialog = PriceCategoryEditorDialog.CreateDialogToEditCategory(category))
				{
					// As in AddNewCategory, a failed UpdateCategory shows the dialog again, and
					// Cancel returns without raising DataLoaded.
					while (true)
					{
						if (priceCategoryDialog.ShowDialog() == DialogResult.Cancel) return;

						// Редактирование ценовой категории и закрытие окна в случае успешного завершения метода.
						if (UpdateCategory(priceCategoryDialog.Result))
						{
							OnDataLoaded();
							break;
						}
					}
				}
			}
		}

		public void DeleteCategories(ICollection<ClientPriceCategory> toDelete)
		{
			DialogResult dr = GuiUtil.ShowConfirmationDialog(MainFormInstance.MainForm, Resources.PriceCategoriesManagerDeletePriceCategoryConfirmation,
				Resources.Yes);

			if (dr == DialogResult.Yes)
			{
				AsyncCallHelper asyncCall = new AsyncCallHelper();
				// The flag value true is the only difference from RestoreCategories.
				var call = ServiceClientFactory.ClientPriceCategoryService.SetCategoriesDeleted(toDelete, true);

				if (asyncCall.Call(call))
				{
					OnDataLoaded();
				}
			}

		}

		#endregion

		#region Static methods

		/// <summary>
		/// Returns null when the async call fails. On success it returns the service value as is,
		/// logging an error first if that value is null, so callers need only one null check.
		/// </summary>
		private static string GetNewCategoryCode()
		{
			AsyncCallHelper<string> asyncCall = new AsyncCallHelper<string>();
			var call = ServiceClientFactory.ClientPriceCategoryService.GenerateNextCode();

			bool success = asyncCall.Call(call);

			if (success)
			{
				if (asyncCall.Value == null)
				{
					log.ErrorFormat("Return value of ServiceClientFactory.ClientPriceCategoryService.GenerateNextCode() method is null.");
				}

				return asyncCall.Value;
			}

			return null;
		}

		/// <summary>
		/// Returns the AsyncCallHelper success flag; EditRecord uses false to keep its dialog open.
		/// </summary>
		public static bool UpdateCategory(ClientPriceCategory category)
		{
			AsyncCallHelper asyncCall = new AsyncCallHelper();
			var call = ServiceClientFactory.ClientPriceCategoryService.UpdateCategory(new ByValue<ClientPriceCategory>(category));

			return asyncCall.Call(call);
		}

		/// <summary>
		/// Returns the AsyncCallHelper success flag; AddNewCategory uses false to keep its dialog
		/// open.
		/// </summary>
		public static bool CreateCategory(ClientPriceCategory clientPriceCategory)
		{
			AsyncCallHelper asyncCall = new AsyncCallHelper();
			var call = ServiceClientFactory.ClientPriceCategoryService.CreateCategory(new ByValue<ClientPriceCategory>(clientPriceCategory));

			return asyncCall.Call(call);
		}

		#endregion
	}
}
