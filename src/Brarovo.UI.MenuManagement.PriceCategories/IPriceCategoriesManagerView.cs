/*
 * Passive view contract for the price category manager. It raises user commands as events and
 * exposes setters the presenter uses to fill the grid and enable or disable commands.
 */
using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.Common;
using DevExpress.XtraPrinting;

namespace Brarovo.UI.MenuManagement.PriceCategories
{
    public interface IPriceCategoriesManagerView
    {
        event EventHandler AddComandInvoked;

        event EventHandler EditCommandInvoked;

        event EventHandler DeleteCommandInvoked;

        event EventHandler RestoreCommandInvoked;

        event EventHandler ExportCommandInvoked;

        event EventHandler UpdateCommandInvoked;

        event EventHandler<EventArgs<bool>> ShowDeletedOptionChanged;

        /// <summary>
        /// Carries the row under the pointer; the presenter treats a null value as no selection.
        /// </summary>
        event EventHandler<EventArgs<ClientPriceCategory>> GridContextMenuOpening;

        event EventHandler ActionMenuOpening;

        event EventHandler ViewCreated;

        /// <summary>
        /// Write-only flags; the presenter sets them each time a menu is about to open.
        /// </summary>
        bool IsEditCommandEnabed { set; }
        bool IsDeleteCommandEnabed { set; }
        bool IsRestoreCommandEnabed { set; }
        bool IsExportCommandEnabled { set; }
        /// <summary>
        /// Lets the presenter load at once when the view was created before the presenter
        /// subscribed to ViewCreated.
        /// </summary>
        bool IsCreated { get; }
        bool IsShowDeletedChecked { get; set; }
        IEnumerable<ClientPriceCategory> RecordsToDisplay { set; }
        IEnumerable<ClientPriceCategory> SelectedRecords { get; }
        IPrintable ExcelExportDataSource { get; }
    }
}
