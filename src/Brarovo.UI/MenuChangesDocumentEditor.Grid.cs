/*
 * Event handlers for the item grid, the department price tree and the toolbar and context menus of
 * the menu-changes document editor, sitting in one part of a partial class. Grid edits are
 * committed, marked as changes through Changed(true) and then redrawn, or handed to product, size
 * and price handlers. The records list always serves as the grid's data, and a record with an
 * empty ProductSizeComboKey acts as a placeholder row: it is sorted apart, it blocks most editors
 * and it is skipped by the handlers. Menu commands add products or modifiers in bulk, or set the
 * included status for all rows or for departments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brarovo.Data;
using Brarovo.Framework.Attributes.JetBrains;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Data.Matching;
using Brarovo.Framework.Data;
using Brarovo.Framework.MvpInterfaces;
using Brarovo.Framework.UI.Common;
using Brarovo.PrintTemplates;
using Brarovo.PrintTemplates.Data;
using Brarovo.StoreCommon;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.DistributionPriceEditor;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Documents;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.Nomenclature.Products.Modifiers;
using Brarovo.UI.Properties;

namespace Brarovo.UI
{
    public partial class MenuChangesDocumentEditor : XtraUserControl, ICheckForClose, ICategoryProvider
    {
        public void RefreshRecords()
        {
            // Marshals to the UI thread when called from another thread, then reloads both the
            // tree and the grid from their data sources.
            this.InvokeIfNeeded(() =>
                                {
                                    departmentPriceTree.RefreshDataSource();
                                    gridItems.RefreshDataSource();
                                });
        }

        private void MenuChangesDocumentEditor_Load(object sender, EventArgs e)
        {
            // The saved splitter position is applied only on Load, once the control's layout
            // exists.
            RestoreSplitterPosition();
        }

        private void repositoryItemComboBoxProduct_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Returning true from HandleProductChanging cancels the edit, so the old product stays
            // in the cell.
            e.Cancel = HandleProductChanging(e.NewValue as Product);
        }

        private void repositoryItemComboBoxProduct_EditValueChanged(object sender, EventArgs e)
        {
            HandleProductChanged();
        }

        private void repositoryItemCompletionTaxCategory_EditValueChanged(object sender, EventArgs e)
        {
            HandleChanged();
        }

        private void repositoryItemCompletionBarcode_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Values that are not BarcodeCompletionData, including null, are let through
            // untouched; only a chosen completion entry is checked.
            var newValue = e.NewValue as BarcodeCompletionData;
            if (newValue != null)
            {
                // A barcode completion with no product behind it is always rejected; otherwise
                // CancelProductChanging decides, as it does for a product picked directly.
                e.Cancel = newValue.Product == null;
                if (!e.Cancel)
                {
                    e.Cancel = CancelProductChanging(newValue.Product);
                }
            }
        }

        private void SetFocusOnRowFocus(int rowHandle)
        {
            // Clearing the selection first leaves only the target row selected, and the product
            // column gets focus so typing starts there.
            viewItems.ClearSelection();
            viewItems.FocusedRowHandle = rowHandle;
            viewItems.FocusedColumn = gridColumnProduct;
            viewItems.MakeRowVisible(rowHandle, true);
        }

        private void repositoryItemCompletionBarcode_EditValueChanged(object sender, EventArgs e)
        {
            HandleProductChanged();
        }

        private void HandleProductChanged()
        {
            var focusedRecord = viewItems.GetFocusedRow<MenuChangeRecord>();
            if (focusedRecord != null)
            {
                // A size chosen for the previous product may not exist for the new one, so it is
                // reset; CustomDrawCell then marks the empty size cell when the product has a
                // scale.
                focusedRecord.Size = null;
            }

            HandleChanged();
        }

        private void HandleChanged()
        {
            // did we actualy change something?
            if (viewItems.GetDataSourceRowIndex(viewItems.FocusedRowHandle) >= 0)
            {
                // The editor value is posted before the document is flagged and the view
                // refreshed; otherwise the refresh would show the old value.
                viewItems.PostEditor();
                Changed(true);
                viewItems.RefreshData();
            }
        }

        private void viewItems_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var record = viewItems.GetRow<MenuChangeRecord>(e.RowHandle);
            // Placeholder rows and missing records keep the grid's default drawing.
            if (record == null || record.ProductSizeComboKey.IsEmpty())
            {
                return;
            }

            // Focused cells keep the grid's focus colours; in an editable view every other
            // editable cell, plus the included-in-category column, gets the editable background.
            if ((((GridCellInfo) e.Cell).State & GridRowCellState.Focused) == 0 && viewItems.OptionsBehavior.Editable)
            {
                if (e.Column.OptionsColumn.AllowEdit || e.Column == gridColumnIncludedInCategory)
                {
                    e.Appearance.BackColor = MenuUiService.EditableCellBackColor;
                }
            }
            e.StrikeOutDeletable(record.Product);
            if (e.Column == gridColumnNumber && e.RowHandle >= 0)
            {
                // Row numbers are one-based from the row handle, so handle 0 shows "1" and handle
                // 4 shows "5"; negative handles (new-item or group rows) are skipped.
                e.DisplayText = (e.RowHandle + 1).ToString();
            }
            else if (e.Column.In(gridColumnProduct, gridColumnProductSize))
            {
                uiService.SetFontForProduct(record, e.Appearance);
                // A product with a scale but no chosen size gets the empty-size background, which
                // shows that a size still has to be picked.
                if (e.Column == gridColumnProductSize && record.Product.ScaleOfProductOrModifierSchema != null && record.Size == null)
                {
                    e.Appearance.BackColor = MenuUiService.EmptyProductSizeCellBackColor;
                }
            }
            else if (e.Column == gridColumnPrice)
            {
                uiService.SetFontForPrice(record, e.Appearance);
            }
            else if (e.Column == gridColumnIncludedInCategory)
            {
                uiService.DrawIncludedInCategoryColumn(e, record.IncludedInCategoryChecked, e.DisplayText);
            }
            else if (Equals(e.Column, gridColumnTaxCategory))
            {
                // Strike-out is first applied from the tax category and then cleared unless that
                // category exists and is deleted, so only a deleted tax category is struck out.
                e.Appearance.StrikeOutDeletable(record.TaxCategory);
                e.Appearance.ResetStrikeOutIf(!(record.TaxCategory != null && record.TaxCategory.Deleted));
            }
            else if (Equals(e.Column, gridColumnTaxCategoryBefore))
            {
                e.Appearance.StrikeOutDeletable(record.TaxCategoryBefore);
                e.Appearance.ResetStrikeOutIf(!(record.TaxCategoryBefore != null && record.TaxCategoryBefore.Deleted));
            }

            // Applied last so that it overrides the text colour of every column: records with no
            // department records in this document are drawn grey.
            e.Appearance.ForeColor = record.HasNoDepartmentRecordsInDocument ? Color.Gray : Color.Black;
        }

        private void viewItems_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Handled is set up front and withdrawn only when both rows are filled, which lets the
            // grid compare those pairs itself.
            e.Handled = true;
            if (((MenuChangeRecord) e.RowObject1).ProductSizeComboKey.IsEmpty())
            {
                // Row1 is a placeholder: it gets 1 when ascending and -1 when descending, and row2
                // gets the mirrored signs below, so both directions treat the placeholder the same
                // way relative to filled rows.
                e.Result = e.SortOrder == ColumnSortOrder.Ascending ? 1 : -1;
            }
            else if (((MenuChangeRecord) e.RowObject2).ProductSizeComboKey.IsEmpty())
            {
                e.Result = e.SortOrder == ColumnSortOrder.Ascending ? -1 : 1;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void viewItems_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (viewItems.FocusedColumn == gridColumnTaxCategory)
            {
                var record = viewItems.GetRow<MenuChangeRecord>(viewItems.FocusedRowHandle);
                if (record != null && !record.ProductSizeComboKey.IsEmpty())
                {
                    // The tax category editor opens only when the record's IsTaxCategoryEnabled
                    // flag is set, and its buttons are enabled or disabled to match.
                    e.Cancel = !record.IsTaxCategoryEnabled;
                    foreach (EditorButton button in repositoryItemCompletionTaxCategory.Buttons)
                    {
                        button.Enabled = record.IsTaxCategoryEnabled;
                    }
                }
            }
            else
            {
                // These four columns stay editable on a placeholder row, so a new product can be
                // entered there.
                bool isSizeOrArt = viewItems.FocusedColumn.In(gridColumnProduct, gridColumnProductSize, gridColumnArt, gridColumnBarcode);
                if (viewItems.FocusedColumn.In(gridColumnProduct, gridColumnProductSize)) 
                {
                    // The product-to-sizes map is rebuilt from scratch each time an editor opens
                    // on the product or size column, so it reflects the records as they are at
                    // that moment; for example, two rows of one product with sizes S and M give
                    // one entry holding {S, M}.
                    currentProductsWithSizes.Clear();
                    foreach (var record in records.Where(record => !record.ProductSizeComboKey.IsEmpty()))
                    {
                        currentProductsWithSizes.GetOrAdd(record.Product, key => new HashSet<ProductSize>()).Add(record.Size);
                    }
                }
                // Only a real placeholder row (non-negative handle and data-source index) blocks
                // the other columns; the new-item row and filled rows are not cancelled here.
                e.Cancel = !isSizeOrArt &&
                           viewItems.FocusedRowHandle >= 0 &&
                           viewItems.GetDataSourceRowIndex(viewItems.FocusedRowHandle) >= 0 &&
                           ((MenuChangeRecord) viewItems.GetFocusedRow()).ProductSizeComboKey.IsEmpty();
            }
        }

        private void viewItems_FocusedDataRecordChanged(object sender, FocusedDataRecordChangedEventArgs e)
        {
            // Wrapping UpdateView in Begin/EndDataUpdate batches its changes into a single grid
            // refresh.
            viewItems.BeginDataUpdate();
            UpdateView();
            viewItems.EndDataUpdate();
        }

        private void viewItems_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The per-department tree describes one record, so it is hidden once two or more rows
            // are selected.
            departmentPriceTree.Visible = viewItems.SelectedRowsCount <= 1;
        }

        private void viewItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Product-related edits on placeholder rows are ignored; the handlers run only once a
            // record has a product-size key.
            if (e.Column.In(gridColumnProduct, gridColumnArt, gridColumnBarcode))
            {
                var record = (MenuChangeRecord) viewItems.GetRow(e.RowHandle);
                if (!record.ProductSizeComboKey.IsEmpty())
                {
                    ProductCellChangedHandler(record);
                }
            }
            else if(e.Column.Equals(gridColumnProductSize))
            {
                var record = (MenuChangeRecord) viewItems.GetRow(e.RowHandle);
                if (!record.ProductSizeComboKey.IsEmpty())
                {
                    ProductSizeCellChangedHandler(record);
                }
            }
            else if (e.Column.In(gridColumnPrice, gridColumnCategoryPrice))
            {
                var record = (MenuChangeRecord) viewItems.GetRow(e.RowHandle);
                if (Equals(e.Column, gridColumnPrice)
                    && record.Price != null && record.Price < 0)
                {
                    // Negative prices are turned into positives, so an entry of -120 is stored as
                    // 120; the category price goes through ApplyCategoryPrice instead of a direct
                    // set.
                    record.Price = -(record.Price);
                }
                if (Equals(e.Column, gridColumnCategoryPrice)
                    && record.CategoryPrice != null && record.CategoryPrice < 0)
                {
                    record.ApplyCategoryPrice(-(record.CategoryPrice));
                }
                // In RMS or single-department mode the price is flagged as changed here; in the
                // other mode this handler does not call Changed for price edits.
                if (MultiDepartments.Instance.IsRmsOrSingleDepartmentMode && viewItems.FocusedRowHandle >= 0)
                {
                    Changed(true);
                }
            }
        }

        private void checkEditStatus_CheckedChanged(object sender, EventArgs e)
        {
            // The document is always flagged, but status changes only while the check box is
            // enabled, so programmatic toggles on a disabled box leave it alone.
            Changed(true);
            if (checkEditStatus.Enabled)
            {
                status = checkEditStatus.Checked ? DocumentStatus.Processed : DocumentStatus.New;
            }
        }

        private void brarovoDateEditappliedFromDate_EditValueChanged(object sender, EventArgs e)
        {
            Changed(true);
            // gui was not loaded yet
            if (records.Count == 0)
            {
                return;
            }
            // The tree is hidden while the date-dependent data and the view are recalculated, then
            // shown again.
            departmentPriceTree.Visible = false;
            OnAppliedFromDateChanged();
            UpdateView();
            departmentPriceTree.Visible = true;
        }

        private void RepositoryItemTextEditPrice_EditValueChanged()
        {
            Changed(true);
        }

        private void departmentPriceTree_TaxCategoryEditValueChanged()
        {
            Changed(true);
        }

        private void departmentPriceTree_IsTaxCategoryEnabledCheckedChanged()
        {
            Changed(true);
        }

        private void repositoryItemCheckEditIncluded_CheckedChanged(object sender, EventArgs e)
        {
            // In RMS or single-department mode the focused record's included flag is flipped
            // directly and the grid is refreshed to show the new value.
            if (MultiDepartments.Instance.IsRmsOrSingleDepartmentMode && viewItems.FocusedRowHandle >= 0)
            {
                var record = (MenuChangeRecord) viewItems.GetFocusedRow();
                record.ApplyIncluded(!record.Included);
                viewItems.RefreshData();
            }
            Changed(true);
        }

        private void departmentPriceTree_CheckChanged()
        {
            Changed(true);
        }

        private void repositoryItemIsTaxCategoryEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Placeholder rows and missing records are ignored, so the document is not flagged for
            // them.
            var record = viewItems.GetRow<MenuChangeRecord>(viewItems.FocusedRowHandle);
            if (record == null || record.ProductSizeComboKey.IsEmpty())
            {
                return;
            }
            record.IsTaxCategoryEnabled = (sender as CheckEdit).Checked;
            Changed(true);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveDocument(true);
        }

        private void gridItems_OnPopulateContextMenu(object sender, EventArgs e, ToolStripItemCollection toolStrip)
        {
            // The menu is built only for mouse clicks, because the hit test needs a pointer
            // location.
            if (e is MouseEventArgs)
            {
                // we need focused row to know what product to approve and to check for selected rows
                var focusedRow = viewItems.GetFocusedRow() as MenuChangeRecord;
                if (focusedRow == null || focusedRow.ProductSizeComboKey.IsEmpty())
                {
                    return;
                }
                GridHitInfo hitInfo = viewItems.CalcHitInfo(((MouseEventArgs) e).Location);
                if (hitInfo == null)
                {
                    return;
                }
                if (hitInfo.InRow || hitInfo.InRowCell)
                {
                    // The goods report item appears only when exactly one row is selected and the
                    // clicked row is a filled data row; it is disabled without permission to view
                    // store rests.
                    if (viewItems.SelectedRowsCount == 1 && hitInfo.RowHandle >= 0 && viewItems.GetDataSourceRowIndex(hitInfo.RowHandle) >= 0 && !
                        records[viewItems.GetDataSourceRowIndex(hitInfo.RowHandle)].ProductSizeComboKey.IsEmpty())
                    {
                        toolStrip.Add(toolStripMenuShowGoodReport);
                        toolStrip.Add(new ToolStripSeparator());
                        toolStripMenuShowGoodReport.Enabled = Permission.CAN_VIEW_STORE_REST.IsAllowedForCurrentUser;
                    }
                    if (MultiDepartments.Instance.IsRmsOrSingleDepartmentMode)
                    {
                        toolStrip.Add(toolStripItemSetIncludeAll);
                        toolStrip.Add(toolStripItemSetExcludeAll);
                        // The inherit option is offered only when the document is not for the base
                        // price list.
                        if (!IsBasePriceList)
                        {
                            toolStrip.Add(toolStripItemSetInheritAll);
                        }
                    }
                    else
                    {
                        var selection = GetSelectedRecords();
                        toolStrip.Add(toolStripItemIncludeForDepartments);
                        toolStrip.Add(toolStripItemExcludeForDepartments);
                        if (!IsBasePriceList)
                        {
                            toolStrip.Add(toolStripItemSetInheritForDepartments);
                        }
                        // The three department items share one enabled state: the document must be
                        // editable and at least one record selected.
                        toolStripItemIncludeForDepartments.Enabled = 
                        toolStripItemExcludeForDepartments.Enabled = 
                        toolStripItemSetInheritForDepartments.Enabled = !IsDocumentReadonly && selection.Any();
                    }
                    toolStrip.Add(new ToolStripSeparator());   
                }
            }
        }

        private void gridItems_ContextAction(object sender, ContextMenuActionArgs arg)
        {
            // Deletion runs only for the Delete action, on a data row, while the focused row is
            // filled; all selected rows are then removed and the view rebuilt in one data update.
            if (arg.RowHandle >= 0 && viewItems.GetDataSourceRowIndex(arg.RowHandle) >= 0 && !
                ((MenuChangeRecord) viewItems.GetFocusedRow()).ProductSizeComboKey.IsEmpty()
                && arg.Action == ActionType.Delete)
            {
                viewItems.BeginDataUpdate();
                DeleteRows(new List<int>(viewItems.GetSelectedRows()));
                viewItems.RefreshData();
                UpdateView();
                viewItems.EndDataUpdate();
                Changed(true);
            }
        }

        private void HandleAddProductsMenuItem([NotNull] ICollection<Product> products)
        {
            // The menu item is disabled while products are added, which keeps a second click from
            // starting another bulk add.
            menuItemAddProducts.Enabled = false;
            if (IsRecordsEmpty())
            {
                viewItems.BeginDataUpdate();
                // An empty document may still hold the placeholder row, so records are cleared
                // before the controller adds the products.
                records.Clear();
                controller.AddProducts(products);
                viewItems.EndDataUpdate();
                UpdateView();
            }
            else
            {
                GuiUtil.ShowMessageBox(this, Resources.MenuChangesDocumentEditorDocumentMustBeEmpty, GuiCommon.Properties.Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            menuItemAddProducts.Enabled = true;
        }

        private void AddModifiersFromProducts(IEnumerable<Product> products)
        {
            // Only dishes that have actual modifiers are checked; each one may prompt the user
            // separately.
            foreach (Product product in products.Where(p => p.Type == ProductType.DISH && p.ActualModifiers.Any()))
            {
                AddModifiersIfNeeded(product.NameLocal, product.GetModifiersProducts());
            }
        }

        private void AddModifiersIfNeeded(string dishName, IEnumerable<Product> modifiers)
        {
            // Each modifier is expanded to all its sizes, and the controller returns those
            // product-size keys that are not in the price list.
            var notInPriceListProducts = controller.GetNotInPriceProducts(modifiers.SelectMany(modifer => modifer.WithSizes().Select(ProductSizeComboKey.FromProductSizeKey)));
            if (notInPriceListProducts.Any())
            {
                // Keys already present as rows are dropped; if nothing is left, the user is not
                // asked.
                var uniqueRecords = notInPriceListProducts.Keys.Except(records.Select(r => r.ProductSizeComboKey)).ToArray();
                if (!uniqueRecords.Any())
                {
                    return;
                }

                // The message lists each modifier on its own tab-indented line after the dish
                // name.
                var message = string.Format(Resources.MenuChangesDocumentEditorAddModifiersIfNeed, dishName, Environment.NewLine + "\t" + uniqueRecords.Select(m => m.ToString()).Join(Environment.NewLine+"\t"));
                if (GuiUtil.ShowYesNoMessageBox(this, message) == DialogResult.Yes)
                {
                    viewItems.BeginDataUpdate();
                    // Placeholder rows are removed before adding and one is appended afterwards,
                    // so the placeholder stays after the new records.
                    RemoveEmptyRows();
                    controller.AddProducts(uniqueRecords, true);
                    AddEmptyRow();
                    viewItems.EndDataUpdate();
                }
            }
        }

        public bool IsRecordsEmpty()
        {
            // A document counts as empty with no records, or with only the single placeholder row;
            // the check runs on the UI thread.
            return this.InvokeIfNeeded(() => records.Count == 0 ||
                                             (records.Count == 1 && records[0].ProductSizeComboKey.IsEmpty()));
        }

        private void menuItemAddDishes_Click(object sender, EventArgs e)
        {
            // The four add commands differ only in the product types passed to the lookup; with no
            // types every not-deleted native product is added.
            HandleAddProductsMenuItem(Product.GetAllNotDeletedNativeProducts(ProductType.DISH));
        }

        private void menuItemAddDishesAndGoods_Click(object sender, EventArgs e)
        {
            HandleAddProductsMenuItem(Product.GetAllNotDeletedNativeProducts(ProductType.DISH, ProductType.GOODS));
        }

        private void menuItemAddDishesAndPrepared_Click(object sender, EventArgs e)
        {
            HandleAddProductsMenuItem(Product.GetAllNotDeletedNativeProducts(ProductType.DISH, ProductType.PREPARED));
        }

        private void menuItemAddAllProducts_Click(object sender, EventArgs e)
        {
            HandleAddProductsMenuItem(Product.GetAllNotDeletedNativeProducts());
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            TabManager.INSTANCE.DeleteCurrentTab();
        }

        private void toolStripItemSetExcludeAll_Click(object sender, EventArgs e)
        {
            // The three bulk commands pass true for include, false for exclude and null for
            // inherit.
            OnSetIncludedStatusForAllCommandGiven(false);
        }

        private void toolStripItemSetIncludeAll_Click(object sender, EventArgs e)
        {
            OnSetIncludedStatusForAllCommandGiven(true);
        }

        private void toolStripItemSetInheritAll_Click(object sender, EventArgs e)
        {
            OnSetIncludedStatusForAllCommandGiven(null);
        }

        private void toolStripItemIncludeForDepartments_Click(object sender, EventArgs e)
        {
            // The department commands use the same true, false and null encoding for the included
            // status.
            SetIncludedStatusForDepartments(true);
        }

        private void toolStripItemExcludeForDepartments_Click(object sender, EventArgs e)
        {
            SetIncludedStatusForDepartments(false);
        }

        private void toolStripItemSetInheritForDepartments_Click(object sender, EventArgs e)
        {
            SetIncludedStatusForDepartments(null);
        }
    }
}
