/*
 * Wires the price category view to its model. View events start model loads and commands, and the
 * model's DataLoaded event pushes the filtered categories back into the grid. Every refresh,
 * including the show-deleted toggle and the update command, goes through model.LoadData and so
 * reaches the grid only through that event. Command availability is recomputed from the current
 * selection each time a menu opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuManagement.PriceCategories
{
    public class PriceCategoriesManagerPresenter
    {
        private readonly IPriceCategoriesManagerView view;
        private readonly PriceCategoriesManagerModel model;

        public PriceCategoriesManagerPresenter(IPriceCategoriesManagerView view, PriceCategoriesManagerModel model)
        {
            this.view = view;
            this.model = model;

            // Subscribed before any LoadData call so the first load reaches the grid; the
            // show-deleted flag is read on each load, so changing the filter needs only a reload.
            model.DataLoaded += (s, e) => view.RecordsToDisplay = model.GetCategories(view.IsShowDeletedChecked);
            view.ViewCreated += (s, e) => model.LoadData();
            view.UpdateCommandInvoked += (s, e) => model.LoadData();
            view.ShowDeletedOptionChanged += OnShowDeletedOptionChanged;
            view.AddComandInvoked += (s, e) => model.AddNewCategory();
            view.EditCommandInvoked += OnEditCommandInvoked;
            view.DeleteCommandInvoked += OnDeleteCommandInvoked;
            view.RestoreCommandInvoked += OnRestoreCommandInvoked;
            view.ExportCommandInvoked += (s, e) => ExcelExport.Export(new ExcelExportParams
            {
                DataSource = view.ExcelExportDataSource,
                Header = Resources.PriceCategoriesManagerTabCaption,
                Owner = view as IWin32Window
            });
            view.ActionMenuOpening += (s, e) => UpdateCommandsState(view.SelectedRecords.ToList());
            // A null row under the pointer means a click on empty grid space, which disables the
            // row commands even while rows stay selected.
            view.GridContextMenuOpening += (s, e) =>
                UpdateCommandsState(e.Value == null ? new List<ClientPriceCategory>() : view.SelectedRecords.ToList());

            // A view created before this presenter would never raise ViewCreated to it, so loading
            // starts here.
            if (view.IsCreated)
            {
                model.LoadData();
            }
        }

        private void OnShowDeletedOptionChanged(object sender, EventArgs<bool> e)
        {
            // The flag is stored before reloading because the DataLoaded handler reads it to
            // filter.
            view.IsShowDeletedChecked = e.Value;
            model.LoadData();
        }

        private void OnEditCommandInvoked(object sender, EventArgs e)
        {
            var selected = view.SelectedRecords.ToList();
            // Editing works on exactly one record; zero or several selected rows show a message.
            if (selected.Count != 1)
            {
                ShowMessage(Resources.PriceCategoriesManagerPresenterEditCommandIsPossibleOnlyForOneRecord);
            }
            else
            {
                model.EditRecord(selected[0]);
            }
        }

        private void OnDeleteCommandInvoked(object sender, EventArgs e)
        {
            // Already deleted rows in the selection are skipped; the message appears only when
            // nothing is left to delete.
            var toDelete = view.SelectedRecords.Where(c => !c.Deleted).ToList();
            if (toDelete.Count == 0)
            {
                ShowMessage(Resources.PriceCategoriesManagerPresenterDeletingIsPossibleForSelectedRecords);
            }
            else
            {
                model.DeleteCategories(toDelete);
            }
        }

        private void OnRestoreCommandInvoked(object sender, EventArgs e)
        {
            // Rows that are not deleted are skipped; the message appears only when no deleted row
            // is selected.
            var toRestore = view.SelectedRecords.Where(c => c.Deleted).ToList();
            if (toRestore.Count == 0)
            {
                ShowMessage(Resources.PriceCategoriesManagerPresenterRecoveryIsPossibleForSelectedRecords);
            }
            else
            {
                model.RestoreCategories(toRestore);
            }
        }

        /// <summary>
        /// Example: one deleted and one active row selected enables delete and restore but not
        /// edit. Export depends on whether the grid has any rows under the current filter, not on
        /// the selection.
        /// </summary>
        private void UpdateCommandsState(ICollection<ClientPriceCategory> selected)
        {
            view.IsEditCommandEnabed = selected.Count == 1;
            view.IsDeleteCommandEnabed = selected.Any(c => !c.Deleted);
            view.IsRestoreCommandEnabed = selected.Any(c => c.Deleted);
            view.IsExportCommandEnabled = model.GetCategories(view.IsShowDeletedChecked).Any();
        }

        private void ShowMessage(string text)
        {
            // Falls back to the main form as owner when the view is not a window.
            GuiUtil.ShowInfoMessage(view as IWin32Window ?? MainFormInstance.MainForm, text);
        }
    }
}
