/*
 * Shows menu templates in a grid and opens, copies, deletes or restores them, or creates menus
 * from them. The template list comes from the menu service for the dates in the period control.
 * The grid is bound to one shared record list, which LoadData clears and refills in place. The
 * focused row drives the header buttons, and the row under the mouse drives the popup items. Every
 * licence check goes through CanEdit. The chosen period is saved per tab when the tab closes and
 * read back when the control is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using Brarovo.Common;
using Brarovo.Common.Licensing;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Common.Nomenclature;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuTemplates
{
  /// <summary>
  /// Компонент выбора типовых меню.
  /// </summary>
  public partial class MenuTemplateGrid : XtraUserControl, IRefreshableDocumentManager, ICheckForClose
  {
    /// <summary>
    /// Module identifier passed to the licence service by CanEdit.
    /// </summary>
    private const int MenusGroupingProModuleId = 21077209;

    /// <summary>
    /// Key under which the chosen date period is saved and loaded; the constructor sets it to the
    /// class name.
    /// </summary>
    private string UniqueLayoutName { get; set; }

    /// <summary>
    /// Bound as the grid's DataSource, so the grid always shows this list; it is filled in place
    /// and never replaced.
    /// </summary>
    private readonly IList<MenuTemplateGridRecord> records = new List<MenuTemplateGridRecord>();

    public MenuTemplateGrid()
    {
      InitializeComponent();

      // если включен дизайнтайм, то больше ничего не загружаем
      if (VsHelper.IsDesigntime)
        return;

      gridControl.DataSource = records;
      gridControl.UpdateSettings(GetType().Name);

      // The handler is detached while the checkbox is synced to the column's visibility, so this
      // setup step does not run the change handler. The finally block reattaches it even if the
      // assignment throws.
      checkShowDeleted.CheckedChanged -= checkShowDeleted_CheckedChanged;
      try
      {
        checkShowDeleted.Checked = columnDeleted.Visible;
      }
      finally
      {
        checkShowDeleted.CheckedChanged += checkShowDeleted_CheckedChanged;
      }

      excelExportControl.DataSource = gridControl;

      // Уникальный идентификатор для сохранения настроек периода в тайтле
      UniqueLayoutName = typeof(MenuTemplateGrid).Name;
      // Default window runs from one month before to three days after now. For example, a DateTo
      // on the 20th gives a DateFrom on the 20th of the previous month; a saved period may then
      // replace it.
      periodControl.DateTo = DateTime.Now.AddDays(3);
      periodControl.DateFrom = periodControl.DateTo.AddMonths(-1);
      ApplySavedSettings();
      
    }

    private bool CanEdit
    {
      // True only when the licence service reports the module as not present; every create, copy,
      // delete and create-orders control is gated on this.
      get { return !LicenseServiceInstance.Instance.IsModulePresent(MenusGroupingProModuleId); }
    }

    /// <summary>
    /// Получает список типовых меню с сервера, загружаем в грид.
    /// </summary>
    /// <returns>
    /// true - если данные получены успешно, иначе false.
    /// </returns>
    public bool LoadData()
    {
      // The list is emptied before the call, so a failed request returns false and leaves the grid
      // empty rather than stale.
      records.Clear();
      gridView.BeginDataUpdate();
      try
      {
        var getTemplatesCommand = ServiceClientFactory.MenuService.GetMenuTemplates(periodControl.DateFrom, periodControl.DateTo);
        var asyncCaller = new AsyncCallHelper<List<MenuTemplate>>();

        if (!asyncCaller.Call(getTemplatesCommand))
          return false;

        records.AddRange(asyncCaller.Value.Select(template => new MenuTemplateGridRecord(template)));
      }
      finally
      {
        // Runs on success and failure alike, so the view always leaves data-update mode and the
        // deleted-row filter is reapplied to the new rows.
        gridView.EndDataUpdate();
        SetColumnsFilter();
      }

      return true;
    }

    public void ApplySavedSettings()
    {
      var defaultValue = DatePeriod.Custom;
      var loadedPeriod = new TabSettingsPersister<DatePeriod>(UniqueLayoutName, defaultValue).LoadSettings();
      // Custom is both the default and the fallback value saved by CheckForClose, so it means
      // nothing was chosen, and the constructor's dates are kept.
      if (loadedPeriod != defaultValue)
        periodControl.SetPeriod(loadedPeriod);
    }
    

    /// <summary>
    /// Создать новое типовое меню
    /// </summary>
    private void CreateMenuTemplate()
    {
      // A fresh Id gives the new template its own tab key; nothing is sent to the server here,
      // only the editor tab is opened.
      var menuTemplate = new MenuTemplate(Guid.NewGuid());
      OpenMenuTemplate(menuTemplate);
    }

    /// <summary>
    /// Получить выбранное типовое меню с сервера.
    /// </summary>
    /// <param name="id">Идентификатор типового меню.</param>
    /// <returns>Выбранное типовое меню.</returns>
    private MenuTemplate GetMenuTemplateFromServer(Guid id)
    {
      // получаем полную информацию о типовом меню
      var getMenuTemplateCommand = ServiceClientFactory.MenuService.GetMenuTemplate(id);
      var asyncCaller = new AsyncCallHelper<MenuTemplate>();

      // Returns null when the call fails; every caller treats null as "do nothing".
      if (!asyncCaller.Call(getMenuTemplateCommand))
        return null;

      return asyncCaller.Value;
    }

    /// <summary>
    /// Создать копию выбранного типового меню
    /// </summary>
    private void CopySelectedMenuTemplate()
    {
      var eventGridRow = gridView.GetFocusedRow<MenuTemplateGridRecord>();
      if (eventGridRow == null)
        return;
      var menuTemplate = GetMenuTemplateFromServer(eventGridRow.Id);
      if (menuTemplate == null)
        return;

      // The copy gets a new Id so it opens in its own tab, loses both franchise links, has the
      // copy mark appended to its name and is marked not deleted. Like a new template, it is only
      // opened in the editor, not saved.
      var menuTemplateCopy = (MenuTemplate)menuTemplate.CreateCopy();
      menuTemplateCopy.Id = Guid.NewGuid();
      menuTemplateCopy.FranchiseMasterId = null;
      menuTemplateCopy.FranchiseUniqueId = null;
      menuTemplateCopy.Name += Resources.MenuTemplateCopyMark;
      menuTemplateCopy.FranchiseMasterId = null;
      menuTemplateCopy.FranchiseUniqueId = null;
      menuTemplateCopy.Deleted = false;
      OpenMenuTemplate(menuTemplateCopy);
    }

    /// <summary>
    /// Отобразить типовое меню на новой вкладке.
    /// </summary>
    /// <param name="record">Грид-запись на типовое меню.</param>
    private void OpenExistingMenuTemplate(MenuTemplateGridRecord record)
    {
      if (record == null)
        return;
      OpenMenuTemplate(GetMenuTemplateFromServer(record.Id));
    }

    private bool CheckForEmptySizes(MenuTemplateGridRecord record)
    {
      if (record == null)
        return false;
      var menuTemplate = GetMenuTemplateFromServer(record.Id);

      // False when the record is null, the fetch fails or the price table check fails, so
      // CreateOrders shows the empty-sizes error in all three cases.
      return menuTemplate != null && MenuTemplateForm.ValidateEmptysizes(menuTemplate.PriceTable);
    }
    /// <summary>
    /// Отобразить типовое меню  на домашней вкладке.
    /// </summary>
    /// <param name="menuTemplate">Типовое меню.</param>
    private void OpenMenuTemplate(MenuTemplate menuTemplate)
    {
      if (menuTemplate == null)
        return;

      var newTab = new MenuTemplateForm { Dock = DockStyle.Fill };
      newTab.SetData(menuTemplate);
      // The template Id string is the page key, and CheckForClose is passed as the close callback.
      TabManager.INSTANCE.AddOrSelectPage(newTab, menuTemplate.FullCaption, menuTemplate.Id.ToString(), ControlExtensions.CheckForClose);
    }

    /// <summary>
    /// Удалить либо восстановить выбранное типовое меню.
    /// </summary>
    private void DeleteOrRestoreSelectedMenuTemplate()
    {
      MenuTemplateGridRecord eventGridRow = gridView.GetFocusedRow<MenuTemplateGridRecord>();
      if (eventGridRow == null)
        return;
      
      // Toggles the state: the server gets the opposite of the current flag. The local flag flips
      // only after the call succeeds.
      var delete = eventGridRow.Deleted;
      var command = ServiceClientFactory.MenuService.SetMenuTemplateDeleted(eventGridRow.Id, !delete);
      if (new AsyncCallHelper().Call(command))
      {
        eventGridRow.Deleted = !delete;
        gridView.RefreshData();
      }

      // Runs even when the call fails, so the button caption and enabled states always match the
      // row's current flag.
      PrepareHeaderButtons();
    }

    /// <summary>
    /// Диалог создания меню на основании выбранного типового.
    /// </summary>
    private void CreateOrders()
    {
      MenuTemplateGridRecord eventGridRow = gridView.GetFocusedRow<MenuTemplateGridRecord>();
      if (eventGridRow == null)
        return;
      if (!CheckForEmptySizes(eventGridRow))
      {
        GuiUtil.ShowErrorMessage(this, Resources.MenuChangeDocumentContainsProductsWithEmptySizesError);
        gridControl.Focus();
        return;
      }
      // The last argument tells the dialog whether the template has a period schedule.
      if (DialogResult.OK == CreateMenuOrdersDialog.ShowDialog(this, eventGridRow.Id, eventGridRow.PeriodSchedule != null))
      {
        GuiUtil.ShowInfoMessage(this, Resources.MenuTemplateCreateOrdersResult);
      }
    }

    /// <summary>
    /// Доступность кнопок в зависимости от выделения строки
    /// </summary>
    private void PrepareHeaderButtons()
    {
      var eventGridRow = gridView.GetFocusedRow<MenuTemplateGridRecord>();

      buttonCreate.Enabled = CanEdit;
      buttonOpen.Enabled = eventGridRow != null;
      buttonDeleteOrRestore.Enabled =
        buttonCreateOrders.Enabled =
        buttonCopy.Enabled = eventGridRow != null && CanEdit;
      buttonDeleteOrRestore.Text = eventGridRow != null && eventGridRow.Deleted
        ? Resources.MenuTemplateGridRestoreButton
        : Resources.MenuTemplateGridDeleteButton;

      buttonCreateOrders.Enabled = eventGridRow != null && !eventGridRow.Deleted && CanEdit;
    }

    /// <summary>
    /// Включает/отключает элементы всплывающего меню grid
    /// </summary>
    private void PreparePopupMenuGrid(MenuTemplateGridRecord record)
    {
      barButtonCreate.Enabled = CanEdit;
      // The record comes from the row under the mouse and is null over an empty area. Delete and
      // Restore then swap visibility, so only the one that fits the row's state is shown; both
      // share one handler that toggles the state.
      barButtonRestore.Enabled = barButtonDelete.Enabled = barButtonCopy.Enabled = record != null && CanEdit;
      barButtonOpen.Enabled = record != null;

      var deleted = record != null && record.Deleted;
      barButtonDelete.Visibility = deleted ? BarItemVisibility.Never :  BarItemVisibility.Always;
      barButtonRestore.Visibility = deleted ? BarItemVisibility.Always : BarItemVisibility.Never;

      barButtonCreateOrders.Enabled = record != null && !deleted && CanEdit;
    }


    /// <summary>
    /// Предварительная обработка входящих сообщений
    /// </summary>
    /// <param name="m">Сообщение, которое нужно обработать.</param>
    /// <returns>
    /// true, если сообщение было обработано элементом управления, иначе — false.
    /// </returns>
    protected override bool ProcessKeyPreview(ref Message m)
    {
      var keyArgs = KeyMessagesTrapper.ConvertMessageToKeyArg(m, ModifierKeys);
      // Acts only while the grid has focus and a row is focused. Enter opens the row. Delete
      // deletes only an editable row that is not yet deleted and never restores. The base call
      // always runs, so the key is not consumed.
      if (keyArgs != null && gridControl.Focused)
      {
        var record = gridView.GetFocusedRow<MenuTemplateGridRecord>();
        if (record != null)
        {
          switch (keyArgs.KeyCode)
          {
            case Keys.Return:
              OpenExistingMenuTemplate(record);
              break;

            case Keys.Delete:
              if (CanEdit && !record.Deleted)
                DeleteOrRestoreSelectedMenuTemplate();
              break;
          }
        }
      }
      return base.ProcessKeyPreview(ref m);
    }



    /// <summary>
    /// Установка фильтра отображения удаленных меню в грид
    /// </summary>
    private void SetColumnsFilter()
    {
      // The filter is cleared first, then, when deleted rows are hidden, narrowed to rows whose
      // Deleted value is false.
      columnDeleted.FilterInfo = new ColumnFilterInfo();
      if (!checkShowDeleted.Checked)
      {
        columnDeleted.FilterInfo = new ColumnFilterInfo(columnDeleted, false);
      }
    }

    /// <summary>
    /// Обновить грид
    /// </summary>
    /// <param name="forceRefresh">Преобразовать грид в первоначальный.</param>
    /// <returns>Результат обновления грида.</returns>
    public bool RefreshGrid(bool forceRefresh = false)
    {
      // Reloads through LoadData and returns its success flag.
      return LoadData();
    }

    /// <summary>
    /// Обновление грида
    /// </summary>
    private void buttonRefresh_Click(object sender, EventArgs e)
    {
      LoadData();
    }

    /// <summary>
    /// Создать новое типовое меню
    /// </summary>
    private void buttonCreate_Click(object sender, EventArgs e)
    {
      CreateMenuTemplate();
    }

    /// <summary>
    /// Создать копию выбранного типового меню
    /// </summary>
    private void buttonCopy_Click(object sender, EventArgs e)
    {
      CopySelectedMenuTemplate();
    }

    /// <summary>
    /// Отобразить выбранное типовое меню
    /// </summary>
    private void buttonOpen_Click(object sender, EventArgs e)
    {
      var record = gridView.GetFocusedRow<MenuTemplateGridRecord>();
      OpenExistingMenuTemplate(record);
    }

    private void buttonDeleteOrRestore_Click(object sender, EventArgs e)
    {
      DeleteOrRestoreSelectedMenuTemplate();
    }

    /// <summary>
    /// Создать меню по типовому
    /// </summary>
    private void buttonCreateOrders_Click(object sender, EventArgs e)
    {
      CreateOrders();
    }

    /// <summary>
    /// Обработка чекбокса "Показывать удаленные".
    /// </summary>
    private void checkShowDeleted_CheckedChanged(object sender, EventArgs e)
    {
      // Column visibility follows the checkbox, which the constructor copied from the column at
      // startup.
      columnDeleted.Visible = checkShowDeleted.Checked;
      SetColumnsFilter();
    }

    /// <summary>
    /// При изменении выбранной части меню доступности кнопок проверяются.
    /// </summary>
    private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
      PrepareHeaderButtons();
    }

    private void gridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
      // The grid's own context menu is turned off in the designer, so this handler shows the
      // custom popup at the cursor after setting its items for the clicked row.
      var record = gridView.GetRow<MenuTemplateGridRecord>(e.HitInfo.RowHandle);
      PreparePopupMenuGrid(record);
      popupMenuGrid.ShowPopup(Control.MousePosition);
    }

    private void barButtonCreate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      CreateMenuTemplate();
    }

    private void barButtonCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      CopySelectedMenuTemplate();
    }

    private void barButtonOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      var record = gridView.GetFocusedRow<MenuTemplateGridRecord>();
      OpenExistingMenuTemplate(record);
    }

    private void barButtonDeleteOrRestore_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      DeleteOrRestoreSelectedMenuTemplate();
    }

    private void barButtonCreateOrders_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      CreateOrders();
    }

    private void gridControl_RowDoubleClicked(object sender, int rowIndex)
    {
      var record = gridView.GetFocusedRow<MenuTemplateGridRecord>();
      OpenExistingMenuTemplate(record);
    }

    private void gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
    {
      var row = gridView.GetRow<MenuTemplateGridRecord>(e.RowHandle);
      // Passes the row's record, looked up by its handle, to StrikeOutDeletable for styling.
      e.StrikeOutDeletable(row);
    }

    public bool CheckForClose()
    {
      // A null period is saved as Custom, which ApplySavedSettings later ignores. The method
      // always returns true, so saving never blocks the tab from closing.
      new TabSettingsPersister<DatePeriod>(UniqueLayoutName, null).SaveSettings(periodControl.DatePeriod ?? DatePeriod.Custom);
      return true;
    }
  }
}
