/*
 * Shows menu prices for one department on a chosen date, filtered by price category and by
 * schedules, in a grouped, read-only grid. The constructor binds the grid to the records list,
 * fills the department and schedule editors, and may load data at once. LoadData rebuilds that
 * list through a MenuReportRepository and clears the refresh button's changed flag. Every filter
 * editor raises that flag through SetChanged, and the print actions reload first while it is set.
 * Each time the actions popup opens, it refreshes its enabled items and rebuilds the
 * custom-template submenu.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brarovo.UI.Common.Controls.Completion;
using Brarovo.UI.Properties;
using Brarovo.UI.PrintTemplates.Core.Interfaces;
using Brarovo.UI.PrintTemplates.Core.Providers;
using Brarovo.UI.ReportUtils;
using Brarovo.Common;
using Brarovo.Common.Models;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.MenuClipboard;
using Brarovo.UI.PrintTemplates.Core;
using Brarovo.UI.PrintTemplates.Models.Common;
using Brarovo.UI.PriceTags;
using Brarovo.UI.MenuTemplates.Clipboard;

#endregion

namespace Brarovo.UI
{
    /// <summary>
    /// Контрол, осуществляет отображение цен меню по выбранному отделу (подразделению) на заданную дату
    /// </summary>
    public partial class MenuReportControl : XtraUserControl, IMenuReportProperties
    {
        public MenuReportControl()
        {
            InitializeComponent();
            // In the designer the constructor stops here, so templateCommandManager stays null and
            // no departments, schedules or data are loaded.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }
            templateCommandManager = new TemplateCommandManager(new TemplateDirector(this));
            Date = DateTime.Today;
            // The grid is bound to the same list instance that LoadData clears and refills; the
            // field is readonly, so the binding never has to be reset.
            brarovoGrid.DataSource = records;

            gridView.CustomDrawCell += gridView_CustomDrawCell;

            // In RMS mode SelectedDepartment comes from CompanySetup, so the department editor
            // serves no purpose and is hidden.
            if (VisualConfiguration.INSTANCE.IsRMS)
            {
                labelDepartment.Visible = false;
                comboDepartment.Visible = false;
            }
            else if (MultiDepartments.Instance.IsChainSingleDepartmentMode)
            {
                comboDepartment.Properties.ReadOnly = true;
            }
            // When this call loads data, cmbSchedules is still empty and the price category model
            // is not yet set. GetCheckedPeriodScheduleInfos then sees 0 checked of 0 items and
            // passes null, and the price category is null.
            InitDepartments(false);
            InitSchedules();

            brarovoGrid.SetDefaultCurrencyCaption(gridColumnPrice);
            brarovoGrid.SetDefaultCurrencyCaption(gridColumnNextPrice);

            // The lambda reads UserSelectedPriceCategory on each call, so copied items carry the
            // category selected at copy time, not the one selected at construction.
            brarovoGrid.Clipboard.CilpboardDataFormer = new MenuClipboardDataFormer<MenuTemplateClipboardItem, MenuReportRecord>(record => new MenuTemplateClipboardItem(record, UserSelectedPriceCategory));
            brarovoGrid.UpdateSettings();
            completionPriceCategory.Properties.DataModel = PriceCategoryModel.CreatePriceCategoryModelWithAllOption();
            // The view is grouped by its first sorted column, Category (GroupCount is 1), and
            // starts with every group collapsed.
            gridView.CollapseAllGroups();
        }

        #region Private fields

        /// <summary>
        /// Builds the template commands for the custom-templates submenu; null in design mode.
        /// </summary>
        private readonly Brarovo.UI.PrintTemplates.Core.TemplateCommandManager templateCommandManager;

        /// <summary>
        /// Created lazily from the first struck-out cell's font and then reused for every later
        /// not-included product cell.
        /// </summary>
        private Font strikeoutFont;

        #endregion

        #region Public properties

        /// <summary>
        /// Выбранный пользователем отдел
        /// </summary>
        public Department SelectedDepartment
        {
            get
            {
                // In RMS mode the company department is returned and the combo is ignored.
                if (VisualConfiguration.INSTANCE.IsRMS)
                {
                    return CompanySetup.INSTANCE.Department as Department;
                }

                // Null when nothing is selected, and LoadData then does nothing.
                return comboDepartment.SelectedItem as Department;
            }
        }

        /// <summary>
        /// Выбранная пользователем категория цен
        /// </summary>
        public ClientPriceCategory UserSelectedPriceCategory
        {
            // Null when the editor is empty or holds a value that is not a ClientPriceCategory.
            get { return completionPriceCategory.EditValue as ClientPriceCategory; }
        }

        /// <summary>
        /// Искомая дата цен
        /// </summary>
        public DateTime Date
        {
            get
            {
                return brarovoDateEdit.DateTime;
            }
            set
            {
                brarovoDateEdit.DateTime = value;
            }
        }

        /// <summary>
        /// Returns the combo's display text, which cmbSchedules_CustomDisplayText replaces with the
        /// select-all caption when every item is checked.
        /// </summary>
        public string ScheduleNames
        {
            get
            {
                return cmbSchedules.Text;
            }
        }

        #endregion

        #region Private fields

        // Дата цен по факту
        private DateTime? priceListDate;
        /// <summary>
        /// The repository from the most recent load, reused for price tags; null until a load has
        /// run.
        /// </summary>
        private MenuReportRepository menuReportRepository;
        private readonly List<MenuReportRecord> records = new List<MenuReportRecord>();

        #endregion

        #region Public methods

        /// <summary>
        /// Returns true on every path; without a department it returns early and leaves the grid
        /// and the changed flag untouched.
        /// </summary>
        public bool LoadData()
        {
            var productDepartment = SelectedDepartment;
            if (productDepartment == null)
            {
                return true;
            }
            gridView.BeginDataUpdate();
            try
            {
                records.Clear();

                // Stores the date actually loaded, so price tags use it even if the date editor
                // changes later.
                priceListDate = Date;
                menuReportRepository = new MenuReportRepository(
                    this, priceListDate.Value,
                    new[] { productDepartment },
                    UserSelectedPriceCategory, GetCheckedPeriodScheduleInfos(true),
                    isSync: false, skipNextPrices: false);
                // The department is passed as a one-element array, and the schedule infos are null
                // when all schedules are checked.
                var productsPrice = menuReportRepository.GetMenuReportRecordsSingle();

                // A null result leaves the list empty rather than failing.
                if (productsPrice != null)
                {
                    records.AddRange(productsPrice);
                }

                gridView.RefreshData();
            }
            finally
            {
                // Runs in finally, so an exception from the repository does not leave the grid
                // stuck in update mode.
                gridView.EndDataUpdate();
            }

            // Reached only after a successful load, so a failed load keeps the changed flag set.
            activeButton.NoChanged();

            return true;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Инициализирует отделы
        /// </summary>
        private void InitDepartments(Boolean refresh = false)
        {
            // The RMS branch always rebuilds the combo with the single company department and
            // loads data only on a non-refresh call. In non-RMS mode a refresh call changes
            // nothing, so the list and the current selection are kept.
            if (VisualConfiguration.INSTANCE.IsRMS)
            {
                comboDepartment.Properties.Items.Clear();
                comboDepartment.Properties.Items.Add(CompanySetup.INSTANCE.Department);
                comboDepartment.SelectedIndex = 0;
                if (!refresh)
                {
                    LoadData();
                }
            }
            else if (!refresh)
            {
                comboDepartment.Properties.Items.Clear();

                // Only departments that pass IsAllowEditMenuFor are listed, ordered by name.
                var departments = MultiDepartments.Instance.ChainDepartments
                    .Where(BaseMenuChangesDocumentController.IsAllowEditMenuFor).OrderBy(d => d.Name).ToList();
                comboDepartment.Properties.Items.AddRange(departments);

                // The control selects and loads automatically only with exactly one department;
                // otherwise the user must pick one.
                if (departments.Count == 1)
                {
                    comboDepartment.SelectedIndex = 0;
                    LoadData();
                }
            }
        }

        private void InitSchedules()
        {
            cmbSchedules.Properties.Items.Clear();
            // The first item carries a null period to stand for records without a schedule, and
            // every item starts checked.
            cmbSchedules.Properties.Items.Add(new CheckedListBoxItem(
                new ValueWithDescription<DiscountPeriod>(Resources.MenuReportControlWithoutSchedule, null), CheckState.Checked));
            cmbSchedules.Properties.Items.AddRange(EntityManager.INSTANCE.GetAllNotDeleted<DiscountPeriod>()
                .OrderBy(p => p.Name)
                .Select(p => new CheckedListBoxItem(new ValueWithDescription<DiscountPeriod>(p.NameLocal, p), CheckState.Checked))
                .ToArray());
        }

        /// <summary>
        /// The result can contain null when the without-schedule item is checked.
        /// </summary>
        private IEnumerable<DiscountPeriod> GetCheckedSchedules()
        {
            return cmbSchedules.Properties.Items.Cast<CheckedListBoxItem>()
                .Where(item => item.CheckState == CheckState.Checked)
                .Select(item => ((ValueWithDescription<DiscountPeriod>)item.Value).Value)
                .ToArray();
        }

        /// <returns>null и canReturnNull == true, если выделены все элементы cmbSchedules</returns>
        private ICollection<PeriodScheduleInfo> GetCheckedPeriodScheduleInfos(bool canReturnNull)
        {
            var schedules = GetCheckedSchedules().ToArray();
            // Example: 4 items with 3 checked gives 3 entries, with null kept for the
            // without-schedule item. With all 4 checked and canReturnNull true, it returns null,
            // meaning no schedule filter. With canReturnNull false it always returns an array.
            if (schedules.Count() != cmbSchedules.Properties.Items.Count || !canReturnNull)
            {
                return schedules.Select(s => s == null ? null : s.ExtractPeriodScheduleInfo()).ToArray();
            }
            return null;
        }

        /// <summary>
        /// Отображает позиции, не участвующие в продаже, и скрывает будущую цену при отсутствии даты её изменения
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Group rows have no MenuReportRecord, so nothing is changed for them.
            var row = gridView.GetRow(e.RowHandle) as MenuReportRecord;
            if (row == null)
            {
                return;
            }

            // For a record that is not on sale, the product name is struck out and the price text
            // is replaced with the not-on-sale caption.
            if (!row.Included)
            {
                if (object.Equals(e.Column, gridColumnProduct))
                {
                    if (strikeoutFont == null)
                    {
                        strikeoutFont = new Font(e.Appearance.Font, FontStyle.Strikeout);
                    }
                    e.Appearance.Font = strikeoutFont;
                }
                else if (object.Equals(e.Column, gridColumnPrice))
                {
                    e.DisplayText = Resources.MenuChangesDocumentEditorNotOnSale;
                }
            }

            // Without a next-price date the next price is blanked. With a date but a record not
            // included next, the next price shows the not-on-sale caption.
            if (row.NextPriceDate == null)
            {
                if (object.Equals(e.Column, gridColumnNextPrice))
                {
                    e.DisplayText = "";
                }
            }
            else if (!row.NextIncluded && object.Equals(e.Column, gridColumnNextPrice))
            {
                e.DisplayText = Resources.MenuChangesDocumentEditorNotOnSale;
            }
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            // Run before LoadData so that in RMS mode the combo is rebuilt without loading twice.
            InitDepartments(true);
            LoadData();
        }

        private void UpdateMenuItemsState()
        {
            // The changed flag is set by any filter editor, not only the date. While it is set,
            // printing selected rows and price tags is disabled, but Excel export and full
            // printing stay enabled because PrintSelectedItems reloads first.
            bool hasItems = records.Count > 0 && (VisualConfiguration.INSTANCE.IsRMS || SelectedDepartment != null);
            bool hasSelectedItems = hasItems && gridView.SelectedRowsCount > 0;
            bool dateIsChanged = activeButton.IsChanged;

            barButtonItemExcel.Enabled = hasItems;
            barButtonItemPrint.Enabled = hasItems;
            barButtonItemPrintSelected.Enabled = hasSelectedItems && !dateIsChanged;
            barButtonItemPrintPrice.Enabled = hasItems && !dateIsChanged;
        }

        private void userMenuButton_Opening(object sender, CancelEventArgs e)
        {
            UpdateMenuItemsState();
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var hi = e.HitInfo as GridHitInfo;
            // The action menu opens only over data rows, not over the auto-filter row. The grid's
            // own context menu is turned off.
            if (hi != null && hi.InRow && hi.RowHandle != GridControl.AutoFilterRowHandle)
            {
                UpdateMenuItemsState();
                popupMenuAction.ShowPopup(MousePosition);

            }
        }

        private void PrintSelectedItems(bool isExcel, IEnumerable<MenuReportRecord> selectedRecords)
        {
            // Reloads before printing so the output matches the editors. The schedules are passed
            // with canReturnNull false, so the list is always explicit.
            if (activeButton.IsChanged)
            {
                LoadData();
            }
            PriceReportHelper.PrintPriceListAsync(this, Date.Date, new[] { SelectedDepartment },
                isExcel,
                UserSelectedPriceCategory,
                GetCheckedPeriodScheduleInfos(false),
                null, selectedRecords);
        }

        private void barButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            brarovoGrid.Clipboard.CopyToClipboard();
        }

        private void barButtonItemExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintSelectedItems(true, records);
        }

        private void barButtonItemPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintSelectedItems(false, records);
        }

        private void barButtonItemPrintSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintSelectedItems(false, gridView.GetSelectedRecordsHierarchy<MenuReportRecord>());
        }

        private void barButtonItemPrintPrice_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (activeButton.IsChanged)
            {
                LoadData();
            }
            // Uses the loaded date when there is one, or the editor date if nothing has loaded.
            // The repository passed is the one from the last load and can be null.
            PriceTagsHelper.PrintPriceTags(this, priceListDate ?? Date,
                gridView.GetSelectedRecordsHierarchy<MenuReportRecord>(), SelectedDepartment, menuReportRepository);
        }

        private void barButtonItemExpandAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridView.ExpandAllGroups();
        }

        private void barButtonItemCollapseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridView.CollapseAllGroups();
        }

        private void cmbSchedules_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Only an all-checked state replaces the text; otherwise the editor's default text is
            // kept.
            if (cmbSchedules.Properties.Items.Cast<CheckedListBoxItem>().All(item => item.CheckState == CheckState.Checked))
            {
                e.DisplayText = cmbSchedules.Properties.SelectAllItemCaption;
            }
        }

        private Brarovo.UI.PrintTemplates.Core.Providers.ITemplateDataProvider GetDataProvider(TemplatePresenterData presenterData)
        {
            // Called by template commands when they run. It fetches output comments synchronously
            // for the current date, then builds the provider from the grid's rows.
            var outputComments = ServiceClientFactory.ProductsAssemblyInfoService
                .GetProductOutputComments(Date.Date, null)
                .CallSync();
            return new MenuReportDataProvider(brarovoGrid.GetRows<IMenuReportRecord>(false).ToList(), this, outputComments);
        }

        private void popupMenuAction_BeforePopup(object sender, CancelEventArgs e)
        {
            barButtonItemCopy.Enabled = gridView.GetSelectedRows().Any();

            // The commands are fetched again on every opening, so the submenu reflects the current
            // templates.
            var commands = templateCommandManager.GetCommandsByType(TemplateModelType.MenuReport, GetDataProvider);

            if (commands.IsEmpty())
            {
                barCustomTemplates.Visibility = BarItemVisibility.Never;
                return;
            }
            barCustomTemplates.Visibility = BarItemVisibility.Always;

            // Old items are removed from the bar manager before their links are cleared, so
            // generated buttons do not pile up in barManager.Items across openings.
            foreach (BarItemLink link in barCustomTemplates.ItemLinks)
            {
                barManager.Items.Remove(link.Item);
            }
            barCustomTemplates.ItemLinks.Clear();
            foreach (var command in commands)
            {
                var barButtonItem = new DevExpress.XtraBars.BarButtonItem(barManager, command.Text);
                // Each click handler captures its own command.
                var localCommand = command;
                barButtonItem.ItemClick += (s, args) => localCommand.Execute();
                barCustomTemplates.ItemLinks.Add(barButtonItem);
            }

        }

        private void SetChanged(object sender, EventArgs e)
        {
            // Attached to the date, price category, department and schedule editors. The flag it
            // sets is read by the print actions and UpdateMenuItemsState and cleared by LoadData.
            activeButton.Changed();
        }

        #endregion
    }
}
