/*
 * Handles the UI events of the editor for menu and price change documents. Grid clicks, editor
 * value changes, clipboard paste, card swipes and menu commands mostly mark the document changed
 * through Changed(true). They then either act on the shared records list themselves or pass the
 * work on to the controller or to the public events below. Grid state survives a switch between
 * category tabs: the Changing handler saves the focused row, the focused record, the selection and
 * the tree expansion in multi-department mode, and the Changed handler restores them after it
 * moves the shared split panel. SetupColumns lays out the grid columns depending on whether this
 * is the base price list and whether prices can be edited in the current mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Editors;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using Brarovo.Common.Ui;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.Utils;
using Brarovo.UI.Common;
using Brarovo.UI.Common.ChangeHistory;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Common.MVP;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Controls.Grid;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.ScheduledEditing;
using Brarovo.UI.Common.Controls.ScheduledEditing.Schedule;
using Brarovo.UI.Common.Security;
using Brarovo.UI.Common.Security.Roles;
using Brarovo.UI.MenuManagement;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;
using Brarovo.UI.Common.CardProcessing;
using Brarovo.Framework.Common.CardProcessor;
using Brarovo.UI.Item;
using Brarovo.UI.Properties;
using Brarovo.Common;
using Brarovo.Common.Licensing;
using Brarovo.Data.Proxies;
using Brarovo.UI.Common.Controls.Grid.Repository;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.Common.SystemResources;
using System.Collections;
using Brarovo.Data.Core;

namespace Brarovo.UI
{
    /// <remarks>Класс отвечает за редактирование меню и цен</remarks>
    public partial class MenuChangesDocumentEditor : XtraUserControl, ICheckForClose, ICategoryProvider
    {
        #region Event Handlers



        private void textEditDocNum_EditValueChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void checkEditDeleteMenu_EditValueChanged(object sender, EventArgs e)
        {
            // The delete-menu flag and the period schedule exclude each other. Checking the flag
            // clears and locks the schedule, and periodScheduleComboEdit_EditValueChanged does the
            // reverse when a schedule is chosen.
            if (checkEditDeleteMenu.Checked)
            {
                periodScheduleComboEdit.EditValue = null;
                periodScheduleComboEdit.Enabled = false;
            }
            else
            {
                periodScheduleComboEdit.Enabled = true;
            }
            Changed(true);
        }

        private void repositoryItemCheckEditDishOfDay_CheckedChanged(object sender, EventArgs e)
        {
            // PostEditor writes the check editor's pending value into the focused record, so the
            // record shows the click before the document is marked changed. A negative row handle
            // is not a data row, so there is nothing to post.
            if ((viewItems.FocusedRowHandle >= 0))
            {
                viewItems.PostEditor();
            }
            Changed(true);
        }

        private void repositoryItemCheckEditFlyerProgram_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the dish-of-day check, the value is posted only in RMS or single-department
            // mode. The document is marked changed in every mode.
            if (MultiDepartments.Instance.IsRmsOrSingleDepartmentMode && IsRowInFocus())
            {
                viewItems.PostEditor();
            }
            Changed(true);
        }

        /// <summary>
        /// Negative row handles mean there is no focused data row.
        /// </summary>
        private bool IsRowInFocus()
        {
            return viewItems.FocusedRowHandle >= 0;
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            OnUpdateButtonClicked();
        }

        private void repositoryItemCompletionCode_EditValueChanged(object sender, EventArgs e)
        {
            HandleProductChanged();   
        }

        private void repositoryItemCompletionCode_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The completion item is reduced to its product, which is null when the new value is
            // not a ProductNumCompletionData. If HandleProductChanging returns true, the edit is
            // cancelled and the cell keeps its old value.
            var completionData = e.NewValue as ProductNumCompletionData;
            e.Cancel = HandleProductChanging(completionData !=null?completionData.Product:null);
        }

        private void toolStripMenuCalculateForCategory_Click(object sender, EventArgs e)
        {
            controller.InvokeCalculateForCategoryCommand();
        }


        private void toolStripMenuFillPriceColumn_Click(object sender, EventArgs e)
        {
            controller.FillPriceColumn();
        }

        private void HandleIncludedInCategoryColumnClick(object sender, MouseEventArgs e)
        {
            // A left click on a data cell of the included-in-category column replaces the row's
            // flag with the value MenuChangesDocumentHelper.CycleTristate returns for the current
            // one. Other buttons, clicks outside cells, missing rows and the empty placeholder
            // record are ignored.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            var grid = viewItems;
            var gridHitInfo = grid.CalcHitInfo(e.Location);
            if (!gridHitInfo.InRowCell)
            {
                return;
            }
            var row = grid.GetRow<MenuChangeRecord>(gridHitInfo.RowHandle);
            if (row == null || row.IsEmptyRecord)
            {
                return;
            }
            if (gridHitInfo.Column == gridColumnIncludedInCategory)
            {
                row.ApplyIncludedInCategory(MenuChangesDocumentHelper.CycleTristate(row.IncludedInCategory));
                viewItems.RefreshData();
                Changed(true);
            }
        }

        private void tcCategories_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Runs after the tab has changed. The single splitMenu panel is moved into the newly
            // selected page and given child index 0, so every category tab shows the same grid and
            // tree.
            tcCategories.SelectedTabPage.Controls.Add(splitMenu);
            tcCategories.SelectedTabPage.Controls.SetChildIndex(splitMenu, 0);
            if (MultiDepartments.Instance.IsRmsOrSingleDepartmentMode)
            {
                SetCategoryForGrid(PriceCategory);
            }
            else
            {
                departmentPriceTree.SetCategory(PriceCategory);
            }
            viewItems.RefreshData();

            // Restores the focus and selection saved in tcCategories_SelectedPageChanging, but
            // only if the saved handle still points at a data row after the refresh. Rows are
            // selected first and focus is set last. The saved state is then reset so a later
            // switch cannot reuse it. If the handle is no longer valid, the saved values stay as
            // they were.
            if (preservedGridItemsRowHandle != null && viewItems.IsValidDataRow(preservedGridItemsRowHandle.Value))
            {
                viewItems.ClearSelection();
                foreach (var selectedRow in preservedSelectedRows)
                {
                    viewItems.SelectRow(selectedRow);
                }
                viewItems.FocusedRowHandle = preservedGridItemsRowHandle.Value;

                preservedGridItemsRowHandle = null;
                preservedSelectedRows = new int[0];
            }

            // RestoreFocusedRecord matches the record by reference, so it still finds the record
            // if its row handle changed in the refresh. The tree then shows that record's
            // department prices and gets its expanded nodes back.
            if (MultiDepartments.Instance.IsMultiDepartmentMode)
            {
                RestoreFocusedRecord();
                UpdateView(null);
                departmentPriceTree.RestoreExpandedNodes();
            }

            departmentPriceTree.RefreshDataSource();
            UpdateCommandsEnablements();
        }

        private void tcCategories_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Runs before the tab changes. State is saved only in multi-department mode; in other
            // modes preservedGridItemsRowHandle keeps whatever value it already had.
            if (MultiDepartments.Instance.IsMultiDepartmentMode)
            {
                preservedGridItemsRowHandle = viewItems.FocusedRowHandle;
                preservedFocusedRecord = viewItems.GetFocusedRow() as MenuChangeRecord;
                preservedSelectedRows = viewItems.GetSelectedRows();
                departmentPriceTree.PreserveExpandedNodes();
            }
        }

        private void RestoreFocusedRecord()
        {
            // The saved record is cleared before any check, so each saved record is restored at
            // most once.
            var focusedRecord = preservedFocusedRecord;
            preservedFocusedRecord = null;
            // Nothing to do when no record was saved or the same record is still focused.
            if (focusedRecord == null || viewItems.GetFocusedRow() == focusedRecord)
            {
                return;
            }
            // The index in records is used as the grid's data source index, and GetRowHandle turns
            // it into a row handle under the current sorting and filtering. A record that is no
            // longer in records, or that has no valid data row, is left unfocused.
            var recordIndex = records.IndexOf(focusedRecord);
            if (recordIndex < 0)
            {
                return;
            }
            var rowHandle = viewItems.GetRowHandle(recordIndex);
            if (!viewItems.IsValidDataRow(rowHandle))
            {
                return;
            }
            viewItems.FocusedRowHandle = rowHandle;
            // Scrolls the grid so the restored row is on screen.
            viewItems.MakeRowVisible(rowHandle);
        }

        private void gridItems_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click also selects and focuses the row under the pointer. SelectRow adds to
            // the current selection instead of replacing it.
            if (e.Button == MouseButtons.Right)
            {
                var gridHitInfo = viewItems.CalcHitInfo(e.Location);
                if (viewItems.IsValidRowHandle(gridHitInfo.RowHandle))
                {
                    viewItems.SelectRow(gridHitInfo.RowHandle);
                    viewItems.FocusedRowHandle = gridHitInfo.RowHandle;
                }
            }
        }

        private void dropDownMemoComment_EditValueChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void toolStripMenuConsolidatedPriceList_Click(object sender, EventArgs e)
        {
            ShowConsolidatedPriceList();
        }

        private void brarovoDateEditAppliedToDate_EditValueChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void periodScheduleComboEdit_EditValueChanged(Object sender, EventArgs e)
        {
            // Choosing a schedule clears and locks the delete-menu flag, and clearing the schedule
            // unlocks it again. After the document is marked changed, ScheduleChanged subscribers
            // are notified before the records are refreshed.
            if (GetSchedule() != null)
            {
                checkEditDeleteMenu.Checked = false;
                checkEditDeleteMenu.Enabled = false;
            }
            else
            {
                checkEditDeleteMenu.Enabled = true;
            }

            Changed(true);
            OnScheduleChanged();

            RefreshRecords();
        }

        /// <summary>
        /// при изменении - подменяем название
        /// </summary>
        private void periodScheduleComboEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var documentNumber = GetDocumentNumber();//получаем название
            // Only the schedule changes here, so the current number is passed as both old and new.
            // The as-casts pass null for any value that is not a
            // ValueWithDescription<PeriodScheduleInfo>.
            UpdateShortName(documentNumber, documentNumber,
                ValueWithDescription<PeriodScheduleInfo>.GetValueOrNull(e.OldValue as ValueWithDescription<PeriodScheduleInfo>),
                ValueWithDescription<PeriodScheduleInfo>.GetValueOrNull(e.NewValue as ValueWithDescription<PeriodScheduleInfo>));
        }

        /// <summary>
        /// при изменении - подменяем название
        /// </summary>
        private void textEditDocNum_EditValueChanging(Object sender, ChangingEventArgs e)
        {
            var schedule = GetSchedule();
            // Mirror of the schedule handler: here the schedule stays fixed and is passed as both
            // old and new, while the number changes.
            UpdateShortName(e.OldValue as string, e.NewValue as string, schedule, schedule);
        }

        private void txtShortName_EditValueChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void Clipboard_BeforePasteFromClipBoard(BrarovoClipboardOperationInfo e)
        {
            // Any open in-place editor is closed before pasting starts, so the pasted values are
            // not mixed with a pending cell edit.
            viewItems.HideEditor();
        }

        private void Clipboard_BeforePasteRecord(BrarovoClipboardOperationInfo info)
        {
            var pastedRecord = info.Item as MenuChangeRecord;
            // Each pasted record is vetoed if it has no product or if its ProductSizeComboKey is
            // already in Records. Duplicates are collected so the after-paste handler can list
            // them; records without a product are dropped without notice.
            if (pastedRecord == null || pastedRecord.Product == null)
            {
                info.Cancel = true;
            }
            else if (Records.Any(rec => Equals(rec.ProductSizeComboKey, pastedRecord.ProductSizeComboKey)))
            {
                skippedOnPasteClipboardRecords.Add(pastedRecord);
                info.Cancel = true;
            }
        }

        private void Clipboard_AfterPasteFromClipBoard(BrarovoClipboardOperationDataInfo e)
        {
            // All duplicates skipped in this paste are reported in one message. The list is
            // cleared before the early return below, so it never carries over into the next paste.
            if (skippedOnPasteClipboardRecords.Any())
            {
                GuiUtil.ShowInfoMessage(this,
                    String.Format(Resources.MenuChangesDocumentEditorSkippedOnPasteRecords, Environment.NewLine,
                        skippedOnPasteClipboardRecords.Select(rec => rec.ProductSizeComboKey.ToString()).JoinWithComma()));
            }
            skippedOnPasteClipboardRecords.Clear();

            if (e.DataIndexes.Count == 0)
            {
                return;
            }

            // DataIndexes index into Records for the pasted rows. The empty placeholder row is
            // left out before the keys go to ApplyPrices. The query is lazy and runs when the
            // controller enumerates it.
            var skus =
                e.DataIndexes.Select(i => Records[i])
                    .Where(rec => !rec.IsEmptyRecord)
                    .Select(rec => rec.ProductSizeComboKey);
            controller.ApplyPrices(skus);
            departmentPriceTree.RefreshDataSource();
            gridItems.RefreshDataSource();
            Changed(true);
            // Clicks updateButton in code, so its Click handlers run just as they do for a user
            // click.
            updateButton.PerformClick();
        }

        private void buttonDocument_Click(object sender, EventArgs e)
        {
            // Opens the menu right under the button: the offsets 0 and the button height are in
            // the button's client coordinates.
            contextMenuDocuments.Show(buttonDocument, 0, buttonDocument.Height);
        }

        private void toolStripMenuOrder_Click(object sender, EventArgs e)
        {
            PrintMenuOrders();
        }

        private void toolStripMenuPrise_Click(object sender, EventArgs e)
        {
            PrintPriceList();
        }

        private void buttonAction_Click(object sender, EventArgs e)
        {
            // Before the actions menu opens, the calculate item is enabled only if at least one
            // record has a non-empty product key. In other modes, or for a read-only document, the
            // item keeps its previous Enabled state.
            if (MultiDepartments.Instance.IsRmsOrSingleDepartmentMode &&
                !IsDocumentReadonly)
            {
                toolStripMenuCalculate.Enabled = records.Any(rec => !rec.ProductSizeComboKey.IsEmpty());
            }

            contextMenuAction.Show(buttonAction, 0, buttonAction.Height);
        }

        private void toolStripMenuExtraUnload_Click(object sender, EventArgs e)
        {
            // Works only in chain configuration. After a Yes answer, every item from
            // GetAllDepartments that is a Department is flagged for immediate unloading in one
            // blocking service call; other items are skipped by the as-cast.
            if (!VisualConfiguration.INSTANCE.IsChain)
            {
                return;
            }
            if (GuiUtil.ShowMessageBox(this,
                    Resources.MenuChangesDocumentEditorMakeEmergencyUnloading,
                    Resources.MenuChangesDocumentEditorAttentionMessageCaption, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var departments = new List<Department>();
                foreach (var d in BaseMenuChangesDocumentController.GetAllDepartments())
                {
                    var dep = d as Department;
                    if (dep != null)
                    {
                        departments.Add(dep);
                    }
                }
                ServiceClientFactory.CorporationService.SetUnloadNow(departments, true).CallSync();
            }
        }

        private void toolStripMenuCalculate_Click(object sender, EventArgs e)
        {
            // The calculation itself is done by CalculatePricesCommandGiven subscribers. The grid
            // is then refreshed to show the results, and the document is marked changed even when
            // no handler is attached.
            OnCalculateButtonClicked();
            viewItems.RefreshData();
            Changed(true);
        }

        private void toolStripMenuFillByDeliveryData_Click(object sender, EventArgs e)
        {
            OnFillByDeliveryDataCommandGiven();
        }

        private void toolStripMenuShowGoodReport_Click(object sender, EventArgs e)
        {
            // Needs a focused data row that maps to a data source index and has a non-empty
            // product key; that same index is then used to read records.
            if (viewItems.FocusedRowHandle >= 0 && viewItems.GetDataSourceRowIndex(viewItems.FocusedRowHandle) >= 0 && !((MenuChangeRecord)viewItems.GetFocusedRow()).ProductSizeComboKey.IsEmpty())
            {
                var recordIndex = viewItems.GetDataSourceRowIndex(viewItems.FocusedRowHandle);
                var goodMoveReport = new GoodMoveReport();
                // The page key joins a constant prefix with the product's local name, so each
                // product gets its own key.
                TabManager.INSTANCE.AddOrSelectPage(goodMoveReport,
                                                    Resources.MenuChangesDocumentEditorGoodsMove,
                                                    "fromMenu" +
                                                    records[recordIndex].ProductSizeComboKey.Product.NameLocal,
                                                    null);
                // The movement report covers the period from the setup's start date to the
                // document's applied-from date.
                goodMoveReport.ShowProductMove(records[recordIndex].ProductSizeComboKey.Product, null,
                                               CafeSetup.INSTANCE.PeriodStartDate.GetValueOrFakeDefault(),
                                               brarovoDateEditappliedFromDate.DateTime);
            }
        }

        #endregion

        #region Events

        /// <summary>Событие происходит, когда пользователь выдает сигнал, что хочет выполнить действие обновления меню
        /// (действие по переносу таблицы меню)
        /// </summary>
        public event Action UpdateCommandGiven;

        public event Action CalculatePricesCommandGiven;

        public event Action AppliedFromDateChanged;

        public event Action ScheduleChanged;

        public event Action FillByDeliveryDataCommandGiven;

        public event Action<bool?> SetIncludedStatusForAllCommandGiven;

        public event Action<ICollection<MenuChangeRecord>, ICollection<Department>, bool?> SetIncludedStatusForDepartmentsCommandGiven;

        #endregion

        #region Event invocators

        /// <summary>
        /// Each invocator checks for subscribers first, because invoking a null event delegate
        /// throws NullReferenceException.
        /// </summary>
        protected virtual void OnUpdateButtonClicked()
        {
            if (UpdateCommandGiven != null)
            {
                UpdateCommandGiven();
            }
        }

        protected virtual void OnCalculateButtonClicked()
        {
            if (CalculatePricesCommandGiven != null)
            {
                CalculatePricesCommandGiven();
            }
        }

        protected virtual void OnAppliedFromDateChanged()
        {
            if (AppliedFromDateChanged != null)
            {
                AppliedFromDateChanged();
            }
        }

        protected virtual void OnScheduleChanged()
        {
            if (ScheduleChanged != null)
            {
                ScheduleChanged();
            }
        }

        protected virtual void OnFillByDeliveryDataCommandGiven()
        {
            if (FillByDeliveryDataCommandGiven != null)
            {
                FillByDeliveryDataCommandGiven();
            }
        }

        /// <summary>
        /// Unlike the other invocators, this one also refreshes the grid and marks the document
        /// changed, but only when a handler is attached.
        /// </summary>
        protected virtual void OnSetIncludedStatusForAllCommandGiven(bool? included)
        {
            if (SetIncludedStatusForAllCommandGiven != null)
            {
                SetIncludedStatusForAllCommandGiven(included);
                gridItems.RefreshDataSource();
                Changed(true);
            }
        }

        protected virtual void OnSetIncludedStatusForDepartmentsCommandGiven(ICollection<MenuChangeRecord> selectedRecords, ICollection<Department> selectedDepartments, bool? included)
        {
            if (SetIncludedStatusForDepartmentsCommandGiven != null)
            {
                SetIncludedStatusForDepartmentsCommandGiven(selectedRecords, selectedDepartments, included);
            }
        }
        #endregion

        private void repositoryItemProductSize_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Choosing the AllSizes entry is cancelled, so it is never stored as a record's size.
            // AddAllProductSizes is handed to GuiHelper.InvokeLater instead of being called inside
            // the changing event.
            var size = e.NewValue as ProductSize;
           
            if (size != ProductSizeCompletionModel.AllSizes)
            {
                return;
            }

            e.Cancel = true;
            GuiHelper.InvokeLater(AddAllProductSizes);
        }

        #region helping classes 
        private void ShowColumn(GridColumn column, bool condition, int index = -1)
        {
            // A VisibleIndex of -1 hides the column. Callers still advance their counter for
            // hidden columns, so the visible columns keep their relative order with gaps in the
            // numbers.
            column.VisibleIndex = condition ? index : -1;
        }
        
        private void SetupColumns()
        {
            // In a base list the price column is editable and captioned from PriceColumn;
            // otherwise it is read-only and captioned from PriceColumnBase. Most columns are shown
            // only in RMS or single-department mode. Example for a base list in single-department
            // mode: Number gets 0, Include 1, IncludedInCategory is hidden but still uses 2, and
            // Art gets 3.
            bool isBasePriceList = IsBasePriceList; //"это основное меню"
            bool isPriceListEditable = MultiDepartments.Instance.IsRmsOrSingleDepartmentMode; //можно редактировать меню


            gridColumnPrice.Caption = MenuChangesDocumentHelper.SetColumnCaption(isBasePriceList
                ? Resources.PriceColumn
                : Resources.PriceColumnBase);
            gridColumnPrice.OptionsColumn.AllowEdit = isBasePriceList;
            gridColumnPrice.OptionsColumn.ReadOnly = !isBasePriceList;

            int visibilityIndex = 0;
            ShowColumn(gridColumnNumber, true, visibilityIndex++);
            ShowColumn(gridColumnInclude, isPriceListEditable && isBasePriceList, visibilityIndex++);
            ShowColumn(gridColumnIncludedInCategory, isPriceListEditable && !isBasePriceList, visibilityIndex++);
            ShowColumn(gridColumnArt, true, visibilityIndex++);
            ShowColumn(gridColumnBarcode,DocumentHelper.UseBarcodesInDocuments, visibilityIndex++);
            ShowColumn(gridColumnProduct, true, visibilityIndex++);
            ShowColumn(gridColumnProductSize, true, visibilityIndex++);
            ShowColumn(gridColumnCombo, true, visibilityIndex++);
            ShowColumn(gridColumnComboSize, true, visibilityIndex++);
            ShowColumn(gridColumnComboGroup, true, visibilityIndex++);

            // The price columns are ordered differently. A base list shows price before, price,
            // change and hides the category price column outright. A category list shows price,
            // price before, category price, change.
            if (isBasePriceList)
            {
                gridColumnCategoryPrice.Visible = false;
                ShowColumn(gridColumnPriceBefore, isPriceListEditable, visibilityIndex++);
                ShowColumn(gridColumnPrice, isPriceListEditable, visibilityIndex++);
                ShowColumn(gridColumnPriceChange, isPriceListEditable, visibilityIndex++);
            }
            else
            {
                ShowColumn(gridColumnPrice, isPriceListEditable, visibilityIndex++);
                ShowColumn(gridColumnPriceBefore, isPriceListEditable, visibilityIndex++);
                ShowColumn(gridColumnCategoryPrice, isPriceListEditable, visibilityIndex++);
                ShowColumn(gridColumnPriceChange, isPriceListEditable, visibilityIndex++);
            }

            ShowColumn(gridColumnPlanMarkupPercent, isPriceListEditable, visibilityIndex++);
            ShowColumn(gridColumnTheoryMarkupPercent, isPriceListEditable, visibilityIndex++);
            ShowColumn(gridColumnCostPerUnit, isPriceListEditable, visibilityIndex++);
            ShowColumn(gridColumnCostPercent, isPriceListEditable, visibilityIndex++);
            ShowColumn(gridColumnDishOfDay, isPriceListEditable, visibilityIndex++);
            ShowColumn(gridColumnFlyerProgram, isPriceListEditable, visibilityIndex++);

            // Tax category columns need an editable base list and the fiscalization module in the
            // license.
            bool isTaxCategoryEnabledInLicense = LicenseServiceInstance.Instance.IsModulePresent(LicenseTypeEnum.LLA_WITH_FISCALIZATION);
            bool showTaxCategory = isPriceListEditable && isBasePriceList && isTaxCategoryEnabledInLicense;
            ShowColumn(gridColumnIsTaxCategoryEnabled, showTaxCategory, visibilityIndex++);
            ShowColumn(gridColumnTaxCategoryBefore, showTaxCategory, visibilityIndex++);
            ShowColumn(gridColumnTaxCategory, showTaxCategory, visibilityIndex++);
        }

        private void MenuChangesDocumentEditorDisposed(object sender, EventArgs e)
        {
            // Detaches OnCardRolled from the card processor singleton when the control is
            // disposed, so that singleton no longer holds this editor's handler.
            CardProcessor.INSTANCE.RemoveCardRolledHandler(OnCardRolled);
        }
        
        private void OnCardRolled(object sender, CardRolledEventArgs e)
        {
            // A card swipe adds a product by barcode. The track text is looked up as a key in the
            // Barcodes of each non-deleted product, and the first match is used. Empty tracks,
            // unknown barcodes and products that already have a record are ignored.
            string track = ((SimpleCardInfo)e.CardInfo).Track;
            if (string.IsNullOrEmpty(track))
            {
                return;
            }
            var productToAdd = EntityManager.INSTANCE.GetAllNotDeleted<Product>().FirstOrDefault(p => p.Barcodes != null && p.Barcodes.ContainsKey(track));
            if (productToAdd != null && records.All(r => r.Product != productToAdd))
            {
                // The first record without a product is reused; if there is none, a new record is
                // appended. In both cases the record is marked included, an empty row is ensured
                // and the product-change handling runs.
                var emptyRecord = records.FirstOrDefault(r => r.Product == null);
                if (emptyRecord != null)
                {
                    emptyRecord.Product = productToAdd;
                    emptyRecord.ApplyIncluded(true);
                }
                else
                {
                    var recordToAdd = MenuChangeRecordFactory.Create(new ProductSizeComboKey(productToAdd), this);
                    records.Add(recordToAdd);
                    recordToAdd.ApplyIncluded(true);
                }
                AddEmptyRow();
                HandleProductChanged();
            }
        }
        

        private void DeleteRows(IEnumerable<int> rowsHandlersToDelete)
        {
            // Removes the records behind the given row handles and skips any with an empty key.
            // ToList collects them first, so records is not changed while the query is still
            // reading rows from the view bound to it.
            rowsHandlersToDelete.Select(
                    rowHandle => viewItems.GetRow(rowHandle) as MenuChangeRecord)
                .Where(rec => !rec.ProductSizeComboKey.IsEmpty())
                .ToList()
                .ForEach(rec => records.Remove(rec));
        }
        #endregion

        #region Validation

        private bool CompletionModelProductPredicate(Product product)
        {
            // Filter for the product completion list. Deleted and OUTER products are left out, and
            // a product with no record yet is offered. A product already in the document is
            // offered only if its scale still has an unused size. Example: with sizes S, M and L
            // and with S and M applied, the product still matches because L remains.
            if (product.Deleted || product.Type == ProductType.OUTER)
            {
                return false;
            }
            if (!currentProductsWithSizes.ContainsKey(product))
            {
                return true;
            }
            if (product.ScaleOfProductOrModifierSchema == null)
            {
                return false;
            }
            return GetAvailableSizesForProduct(product).Any();
        }

        private IEnumerable<ProductSize> GetAvailableSizesForProduct(Product product)
        {
            // The sizes from the product's scale minus those already applied; Except also removes
            // duplicate sizes.
            return product.ScaleOfProductOrModifierSchema.GetSizes(product)
                .Except(GetAppliedSizesForProduct(product));
        }

        private IEnumerable<ProductSize> GetAppliedSizesForProduct(Product product)
        {
            // A product missing from the map gets an empty set, so every size of its scale counts
            // as available.
            return currentProductsWithSizes.GetOrDefault(product, new HashSet<ProductSize>());
        }



        private Product GetFocusedProduct()
        {
            var record = viewItems.GetFocusedRow<MenuChangeRecord>();
            // Null when no record is focused.
            return record != null ? record.Product : null;
        }
        private void ProductCellChangedHandler(MenuChangeRecord recordUpdated)
        {
            // The controller updates the record before the view shows it. Then the new product's
            // modifiers are added and an empty row is appended for the next entry; the product is
            // read from the record key without a null check.
            Changed(true);
            controller.UserChangedProductInRecord(recordUpdated);
            UpdateView(recordUpdated);
            AddModifiersFromProducts(recordUpdated.ProductSizeComboKey.Product.AsSequence());
            AddEmptyRow();
        }

        private void ProductSizeCellChangedHandler(MenuChangeRecord recordUpdated)
        {
            // A size change skips adding modifiers and the empty row, because the product itself
            // stays the same.
            Changed(true);
            controller.UserChangedProductInRecord(recordUpdated);
            UpdateView(recordUpdated);
        }

        public void UpdateView(MenuChangeRecord updatedRecord = null)
        {
            // RMS or single-department mode only redraws the grid. Otherwise, and only in chain
            // configuration, the department price tree shows the given record's
            // DepartmentPriceList, or the focused record's when none is given. A null argument
            // with no focused data row leaves the tree as it is.
            if (MultiDepartments.Instance.IsRmsOrSingleDepartmentMode)
            {
                viewItems.RefreshData();
                return;
            }

            if (VisualConfiguration.INSTANCE.IsChain)
            {
                if (updatedRecord != null)
                {
                    departmentPriceTree.SetRecords(updatedRecord.DepartmentPriceList);
                }
                else if (viewItems.FocusedRowHandle >= 0)
                {
                    var record = viewItems.GetFocusedRow() as MenuChangeRecord;
                    if (record != null)
                    {
                        departmentPriceTree.SetRecords(record.DepartmentPriceList);
                    }
                }
            }
        }
        #endregion
    }
}
