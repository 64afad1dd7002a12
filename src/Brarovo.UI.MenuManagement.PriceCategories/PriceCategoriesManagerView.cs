/*
 * A passive view for the price category list. It turns every user gesture into an event and lets
 * outside code decide what happens next. Records come in through RecordsToDisplay, and the current
 * selection goes out through SelectedRecords. Before each popup is shown, the code raises an
 * opening event, so the menu item enable flags can be set first. The show-deleted option appears
 * twice, as a check edit and as a popup check item, and both of them raise
 * ShowDeletedOptionChanged. ViewCreated is raised from OnHandleCreated, and IsCreated reports
 * whether the handle exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.ControlExtentions;
using EventArgs=Brarovo.Framework.Common.EventArgs;

namespace Brarovo.UI.MenuManagement.PriceCategories
{
	public partial class PriceCategoriesManagerView : XtraUserControl, IPriceCategoriesManagerView
	{
		public event EventHandler AddComandInvoked;
		public event EventHandler EditCommandInvoked;
		public event EventHandler DeleteCommandInvoked;
		public event EventHandler RestoreCommandInvoked;
		public event EventHandler ExportCommandInvoked;
		public event EventHandler UpdateCommandInvoked;
		public event EventHandler<EventArgs<bool>> ShowDeletedOptionChanged;
		public event EventHandler<EventArgs<ClientPriceCategory>> GridContextMenuOpening;
		public event EventHandler ActionMenuOpening;
		public event EventHandler ViewCreated;

		/// <summary>
		/// These flags are set-only switches for the popup menu items. The view keeps no rule of
		/// its own about when a command is allowed.
		/// </summary>
		public bool IsEditCommandEnabed
		{
			set { barButtonEditCategory.Enabled = value; }
		}

		public bool IsDeleteCommandEnabed
		{
			set { barButtonDeleteCategory.Enabled = value; }
		}

		public bool IsRestoreCommandEnabed
		{
			set { barButtonRestore.Enabled = value; }
		}

		public bool IsExportCommandEnabled
		{
			set { barButtonExportToExcel.Enabled = value; }
		}

		public bool IsCreated
		{
			get { return IsHandleCreated; }
		}

		/// <summary>
		/// The getter reads only the check edit. The setter writes both controls inside update
		/// brackets, so outside code can sync the option without going through the CheckedChanged
		/// handlers.
		/// </summary>
		public bool IsShowDeletedChecked
		{
			get { return checkShowDeleted.Checked; }
			set { SetShowDeletedSuppressingEvents(value); }
		}

		public IEnumerable<ClientPriceCategory> RecordsToDisplay
		{
			set
			{
                gridCategories.DataSource = value;

                // This forces the grid to re-read the records, even when the same collection
                // instance is assigned again.
                gridCategories.RefreshDataSource();
            }
		}

		public IEnumerable<ClientPriceCategory> SelectedRecords 
        {
			// The multi-select view can return several handles, and each is mapped to its record.
			// The query is lazy, so the selection is read when the result is enumerated, not when
			// the property is accessed.
			get { return gridViewCategories.GetSelectedRows().Select(handle => gridViewCategories.GetRow<ClientPriceCategory>(handle)); }
		}

		public IPrintable ExcelExportDataSource
		{
			// The grid control itself is the export source, not the raw records, so the export
			// follows what the grid shows.
			get { return gridCategories; }
		}

		public PriceCategoriesManagerView()
		{
			InitializeComponent();
		}

		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);

			OnCreated();
		}

		/// <summary>
		/// Both controls are updated between their Begin and End calls, so no half-updated state is
		/// seen between the two assignments.
		/// </summary>
		private void SetShowDeletedSuppressingEvents(bool showDeleted)
		{
			barCheckItemShowDeleted.BeginUpdate();
			checkShowDeleted.Properties.BeginInit();
			barCheckItemShowDeleted.Checked = showDeleted;
			checkShowDeleted.Checked = showDeleted;
			barCheckItemShowDeleted.EndUpdate();
			checkShowDeleted.Properties.EndInit();
		}

		/// <summary>
		/// EmptyRow counts as a hit, so a click in the blank area below the last row still opens
		/// the menu.
		/// </summary>
		private static bool IsHitInGridRowsArea(GridHitInfo hi)
		{
			return hi.HitTest == GridHitTest.RowCell || hi.HitTest == GridHitTest.EmptyRow;
		}

		private void OnCreated()
		{
			EventHandler handler = ViewCreated;
			if (handler != null) handler(this, System.EventArgs.Empty);
		}
		
		private void OnEditCommandInvoked()
		{
			EventHandler handler = EditCommandInvoked;
			if (handler != null) handler(this, System.EventArgs.Empty);
		}

		private void OnDeleteCommandInvoked()
		{
			EventHandler handler = DeleteCommandInvoked;
			if (handler != null) handler(this, System.EventArgs.Empty);
		}

		private void OnRestoreCommandInvoked()
		{
			EventHandler handler = RestoreCommandInvoked;
			if (handler != null) handler(this, System.EventArgs.Empty);
		}

		private void OnExportCommandInvoked()
		{
			EventHandler handler = ExportCommandInvoked;
			if (handler != null) handler(this, System.EventArgs.Empty);
		}

		private void OnActionMenuOpening()
		{
			EventHandler handler = ActionMenuOpening;
			if (handler != null) handler(this, System.EventArgs.Empty);
		}

		private void OnGridContextMenuOpening(ClientPriceCategory category)
		{
			var handler = GridContextMenuOpening;
			if (handler != null) handler(this, new EventArgs<ClientPriceCategory>(category));
		}

		private void OnAddComandInvoked()
		{
			var handler = AddComandInvoked;
			if (handler != null) handler(this, System.EventArgs.Empty);
		}

		private void OnShowDeletedOptionChanged(bool checkedState)
		{
			var handler = ShowDeletedOptionChanged;
			if (handler != null) handler(this, new EventArgs<bool>(checkedState));
		}

		private void checkDeleted_CheckedChanged(object sender, System.EventArgs e)
		{
            OnShowDeletedOptionChanged(checkShowDeleted.Checked);
		}

        private void buttonNew_Click(object sender, System.EventArgs e)
        {
            OnAddComandInvoked();
        }

        private void gridCategories_DoubleClick(object sender, System.EventArgs e)
        {
            // MousePosition is in screen coordinates and must be converted to the grid's client
            // space before the hit test. A double-click on a header or panel does nothing.
            if (IsHitInGridRowsArea(gridViewCategories.CalcHitInfo(((Control)sender).PointToClient(MousePosition))))
            {
                OnEditCommandInvoked();
            }
        }

        private void gridViewCategories_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            if (IsHitInGridRowsArea(e.HitInfo))
            {
                // The target stays null for a click on the empty area below the rows, so handlers
                // of GridContextMenuOpening must accept a null category.
                ClientPriceCategory target = null;

                if (e.HitInfo.InRowCell)
                {
                    target = gridViewCategories.GetRow<ClientPriceCategory>(e.HitInfo.RowHandle);
                }

                OnGridContextMenuOpening(target);

                // The opening event is raised synchronously before the popup, so the enable flags
                // set by handlers apply to this showing.
                popupMenuActions.ShowPopup(MousePosition);
            }
        }
        
		private void buttonActions_Click(object sender, System.EventArgs e)
		{
			OnActionMenuOpening();
            // The order is the same as in the grid menu: handlers run first, then the menu is
            // placed under the button.
            popupMenuActions.PopupUnder(buttonActions.Parent, buttonActions);
		}

		private void barButtonEditCategory_ItemClick(object sender, ItemClickEventArgs e)
		{
			OnEditCommandInvoked();
		}

		private void barButtonAddCategory_ItemClick(object sender, ItemClickEventArgs e)
		{
            OnAddComandInvoked();
		}

		private void barButtonDeleteCategory_ItemClick(object sender, ItemClickEventArgs e)
		{
			OnDeleteCommandInvoked();
		}

		private void barButtonRestore_ItemClick(object sender, ItemClickEventArgs e)
		{
			OnRestoreCommandInvoked();
		}

		private void barButtonExportToExcel_ItemClick(object sender, ItemClickEventArgs e)
		{
			OnExportCommandInvoked();
		}

		private void barCheckItemShowDeleted_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			OnShowDeletedOptionChanged(barCheckItemShowDeleted.Checked);
		}

		private void gridCategories_KeyDown(object sender, KeyEventArgs e)
		{
			// The Delete key raises the same event as the menu item, so a handler cannot tell the
			// two sources apart.
			if(e.KeyCode == Keys.Delete)
                OnDeleteCommandInvoked();
		}
        
		private void buttonUpdate_Click(object sender, System.EventArgs e)
		{
			UpdateCommandInvoked(this, System.EventArgs.Empty);
		}

        private void gridViewCategories_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // This runs for every cell drawn. The strike-out styling for each row is left to the
            // StrikeOutDeletable extension, which receives the row's record.
            var category = gridViewCategories.GetRow<Brarovo.Data.ClientPriceCategory>(e.RowHandle);
            e.StrikeOutDeletable(category);
        }
	}
}
