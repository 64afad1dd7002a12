/*
 * Finishes setting up the menu-change document editor after a document loads, then saves it,
 * prints menu orders, price lists and price tags, searches grid rows by product name, and answers
 * close requests. AfterLoad builds the report repository and switches the grid and editors between
 * read-only and editable modes. In editable mode it keeps one blank trailing record for entering
 * products. Printing menu orders turns the records into change fields, asks the menu service for
 * orders, shows a properties dialog and can save the document afterwards. The shared records list
 * is reached from grid row handles through GetDataSourceRowIndex, and the changed flag drives the
 * print and close prompts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.BackApi.Core;
using Brarovo.Common;
using Brarovo.Common.Localization;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.DropDownMemo;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.ConsolidatedPriceList;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.NomenclatureManagement;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Documents.MenuChangeOrder;
using Brarovo.UI.PrintTemplates.Core.Converter;
using Brarovo.UI.PriceTags;
using Brarovo.UI.Properties;
using Brarovo.UI.ReportUtils;

namespace Brarovo.UI
{
    /// <summary>
    /// Документ "Меню"
    /// </summary>
    public partial class MenuChangesDocumentEditor : DevExpress.XtraEditors.XtraUserControl, ICheckForClose, ICategoryProvider
    {
        // после окончания процедуры загрузки редактируемого документа
        private void AfterLoad()
        {
            // инициализируем хранилище отчетов
            menuReportRepository = new MenuReportRepository(
                this,
                brarovoDateEditappliedFromDate.DateTime.Date,
                BaseMenuChangesDocumentController.GetAllDepartments(),
                PriceCategory,
                new[] { GetSchedule() },
                false,
                false);

            // если записи не содержат комбо, то скрываем колонки
            if (records.All(rec => rec.Combo == null))
            {
                // The three combo columns are hidden only when no record has a combo; on an empty
                // records list All returns true, so they are hidden as well.
                ShowColumn(gridColumnCombo, false);
                ShowColumn(gridColumnComboSize, false);
                ShowColumn(gridColumnComboGroup, false);
            }

            // A read-only document takes the first branch, which disables every editing control
            // and unhooks the in-category click handler; the else branch hooks that handler back
            // up.
            var canEdit = !IsDocumentReadonly;

            if (!canEdit)
            {
                // Выключение режима редактирования
                departmentPriceTree.SetReadonly(true);

                brarovoDateEditappliedFromDate.Enabled = false;
                viewItems.OptionsBehavior.Editable = false;
                checkEditStatus.Enabled = false;
                periodScheduleComboEdit.Enabled = false;
                buttonSave.Enabled = false;
                buttonGenerate.Enabled = false;
                menuItemAddProducts.Enabled = false;

                // В режиме только чтения разрешаем сортировку
                viewItems.OptionsCustomization.AllowSort = true;

                // Невозможно удалить в режиме только чтения
                gridItems.ShowDeleteMenuItem = false;

                // Удаляем обработчик включения в категорию
                gridItems.MouseClick -= HandleIncludedInCategoryColumnClick;

                // нельзя изменить настройку удаления пустых блюд
                checkEditDeleteMenu.Enabled = false;

                // нельзя изменить номер документа
                textEditDocNum.Enabled = false;

                // нельзя пересчитывать
                toolStripMenuCalculate.Enabled = false;
                toolStripMenuCalculateForCategory.Enabled = false;

                // да и заполнять цены тоже нельзя
                toolStripMenuFillPriceColumn.Enabled = false;
                toolStripItemSetIncludeAll.Enabled = false;
                toolStripItemSetExcludeAll.Enabled = false;

                // нельзя редактировать комментарий к меню
                dropDownMemoComment.Enabled = false;

                // нельзя редактировать короткое название меню
                txtShortName.Enabled = false;

                // Дату окончания нельзя менять, если она указана и меньше завтрашней
                var dateAppliedTo = GetDateAppliedTo();
                // dateAppliedTo is nullable, so a missing end date fails the first test and the
                // editor stays enabled. With an end date of today the editor is disabled, but with
                // tomorrow or later it stays enabled even in read-only mode.
                if (dateAppliedTo != null && dateAppliedTo < DateTime.Today.AddDays(1))
                {
                    // нельзя менять дату окончания применения меню
                    brarovoDateEditAppliedToDate.Enabled = false;
                }

                // Cut and paste are turned off so the clipboard cannot change rows of a read-only
                // document.
                viewItems.AllowCut = false;
                viewItems.AllowPaste = false;
            }
            else
            {
                // Включение режима редактирования
                departmentPriceTree.SetReadonly(false);

                // При редактировании сортировка запрещена
                viewItems.OptionsCustomization.AllowSort = false;
                // Разрешить удалить в режиме редактирования
                gridItems.ShowDeleteMenuItem = true;

                // Добавляем обработчик включения в категорию
                gridItems.MouseClick += HandleIncludedInCategoryColumnClick;

                // Adds the blank input row only if one is not already there.
                AddEmptyRow();
                // Until this flag is set, UpdateShortName returns at once; it is set only here, in
                // editable mode, after loading has finished.
                updateShortNameEnabled = true;
            }

            // Clears the modified flag after setup, including the blank row just added, so
            // CheckForClose and PrintMenuOrders do not treat a freshly loaded document as unsaved.
            Changed(false);
            // Runs the start-date change handling once for the loaded start date.
            OnAppliedFromDateChanged();
        }

        public void AddEmptyRow()
        {
            // Because of this check, repeated calls keep a single blank record. The work is
            // marshalled through InvokeIfNeeded because the method is public and RefreshData
            // touches the grid.
            if (!records.Any(record => record.IsEmptyRecord))
            {
                // добавляем пустую строку при редактировании
                this.InvokeIfNeeded(new Action(() =>
                                       	{
                                       		var newRecord = MenuChangeRecordFactory.Create(this);
                                       		// The blank record is marked as not included so it is
                                       		// not counted as part of the menu.
                                       		newRecord.Included = false;
                                       		records.Add(newRecord);
                                       		viewItems.RefreshData();
                                       	}));
            }
        }

        /// <summary>
        /// Drops records whose product/size/combo key is empty without refreshing the grid;
        /// AddAllProductSizes calls it inside BeginDataUpdate and refreshes later.
        /// </summary>
        private void RemoveEmptyRows()
        {
            records.RemoveAll(r => r.ProductSizeComboKey.IsEmpty());
        }

        /// <summary>
        /// Same removal as RemoveEmptyRows, but it refreshes the grid at once for callers outside a
        /// batched update.
        /// </summary>
        public void DeleteEmptyRow()
        {
            records.RemoveAll(rec => rec.ProductSizeComboKey.IsEmpty());
            viewItems.RefreshData();
        }

        /// <summary>
        /// Сохранить документ на сервер
        /// </summary>
        private bool SaveDocument(bool close)
        {
            // сохраняем документ
            var result = controller.SaveDocument();

            // The modified flag is cleared and the tabs are touched only when the controller
            // reports success; on failure the editor is left as it was.
            if (result)
            {
                // если сохранение прошло успешно, сбрасываем признак изменения документа
                Changed(false);

                // закрываем вкладку, если требуется
                if (close)
                {
                    // The editor's own tab is closed before the document list is refreshed, so the
                    // list page can then take focus.
                    TabManager.INSTANCE.DeleteCurrentTab();
                }

                // обновляем таблицу с документами
                if (TabManager.INSTANCE.ContainsTab(MenuChangesDocumentTab.Id))
                {
                    // The page registered under the document list id is cast to
                    // MenuChangesDocumentManager, so that id must belong to that type.
                    var page = TabManager.INSTANCE.GetControlById(MenuChangesDocumentTab.Id);
                    ((MenuChangesDocumentManager)page).RefreshGrid(false);

                    if (close)
                    {
                        // устанавливаем фокус на меню
                        TabManager.INSTANCE.AddOrSelectPage(page, string.Empty, MenuChangesDocumentTab.Id);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The splitter width is stored only while both panels are shown. Dispose calls this
        /// method, so the width is stored when the editor closes.
        /// </summary>
        private void SaveSplitterPosition()
        {
            if (splitMenu.PanelVisibility == SplitPanelVisibility.Both)
            {
                Config.MenuChangesSplitterWidth = splitMenu.SplitterPosition;
            }
        }

        /// <summary>
        /// The stored width is applied only when both panels are visible and a width was saved
        /// earlier.
        /// </summary>
        private void RestoreSplitterPosition()
        {
            if (splitMenu.PanelVisibility == SplitPanelVisibility.Both)
            {
                if (Config.MenuChangesSplitterWidth.HasValue)
                {
                    splitMenu.SplitterPosition = Config.MenuChangesSplitterWidth.Value;
                }
            }
        }

        /// <summary>
        /// Данный метод выполняет проверку прав на редактирование и просмотр элементов контрола
        /// (Кнопок, чекбоксов, текстовых полей и др.)
        /// </summary>
        private void ApplyPermissions()
        {
            // пользователь должен иметь разрешение на редактирование поля - номер документа
            textEditDocNum.Enabled =
                Permission.CAN_EDIT_DOCUMENT_NUMBER.IsAllowedForCurrentUser;

            // пользователь должен иметь разрешение на изменения статуса документа
            checkEditStatus.Enabled =
                DocumentType.MENU_CHANGE.HasProcessPermission();
        }

        /// <summary>
        /// Печатает сводные новости по меню
        /// </summary>
        private void PrintMenuOrders()
        {
            // Получаем список всех полей, которые должны были измениться в результате сохранения документа
            var changedFields = GetChangedFields();

            // берём дату начала применения
            var day = brarovoDateEditappliedFromDate.DateTime.Date;
            // Example: with a start date of the 15th and no unsaved edits, orders are requested
            // for the 14th.
            if (!changed)
                day = day.AddDays(-1); // если данные не менялись, берём предыдущий день
            // If the service call fails, Call returns false and the method exits without any
            // message of its own.
            var call = new AsyncCallHelper<Dictionary<MenuOrder, ICollection<MenuOrderItem>>>();
            var command = ServiceClientFactory.MenuService.GetMenuOrders(changedFields, day, PriceCategory);
            if (!call.Call(command))
                return;



            // When the service returns no orders, the user is told the menu has no changes, and
            // neither the save question nor the print dialog appears.
            if (call.Value.Count == 0)
            {
                GuiUtil.ShowMessageBox(
                    this,
                    Resources.MenuChangesDocumentEditorNoChangesInMenu,
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            // Если документ изменён и пользователь хочет сохранить данные, то после печати документ сохраняется
            var savedBeforePrint = changed &&
                                   GuiUtil.ShowMessageBox(this, Resources.MenuChangesDocumentEditorDocumentHasBeenChanged,
                                                          Resources.MenuChangesDocumentEditorAttentionMessageCaption,
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                                   DialogResult.Yes;



            // Производим печать
            if (PrintMenuOrders(call.Value))
            {
                // The save happens only when the document was changed, the user answered Yes and
                // the properties dialog returned OK. If the dialog is cancelled, the document
                // stays unsaved. Passing false keeps the editor tab open.
                if (savedBeforePrint)
                {
                    SaveDocument(false);
                }
            }
        }

        /// <summary>
        /// В результате сохранения документа изменятся все записи по текущему меню в указанный диапазон дат.
        /// Получаем список всех полей, которые должны измениться (все записи по текущему меню в указанном диапазоне дат)
        /// </summary>
        private List<MenuChangeField> GetChangedFields()
        {
            // Records with an empty key are skipped. Each other record gives one field for the
            // chain or single department, or one field per department in chain mode. If neither
            // case applies, the record adds no field.
            var changedFields = new List<MenuChangeField>();

            foreach (var record in records.Where(rec => !rec.ProductSizeComboKey.IsEmpty()))
            {
            // при мультиорганизационном блюде, мы сохраняем его для всех организаций в меню (кроме повторений)
            // для этого мы сохраняем его один раз, подразделение "Chain"
            var singleDepartment = MultiDepartments.Instance.ChainOrRmsSingleDepartment;

                // Example: with a single chain department, three records give exactly three
                // fields, each carrying the record's own included flag and its price for the
                // current category.
                if (singleDepartment != null)
                {
                    // сохраняем блюдо для "Chain"
                    changedFields.Add(new MenuChangeField(record.Product, record.Size, record.ComboSize, record.ComboGroup,
                        singleDepartment, record.Included, record.GetPriceForCategory(PriceCategory)));
                }
                else if (VisualConfiguration.INSTANCE.IsChain)
                {
                    // или для начала сохраняем несколько блюд для нужных организаций в меню

                    // храним подразделения, для которых блюдо уже добавлено
                    var addedDepartments = new List<DepartmentEntity>();

                    // выбираем только записи по подразделениям, не являющиеся родительскими
                    foreach (var dishPriceData in record.DepartmentPriceList.Where(x => !x.IsParentRecord))
                    {
                        // сохраняем блюдо для определенной организации
                        changedFields.Add(new MenuChangeField(record.Product, record.Size, record.ComboSize, record.ComboGroup,
                            dishPriceData.Department, dishPriceData.Included, dishPriceData.GetPriceForCategory(PriceCategory)));
                        // Remembers the departments already covered so that the loop below adds
                        // only the missing ones.
                        addedDepartments.Add(dishPriceData.Department);
                    }

                    // и обязательно для всех остальных организаций, для них блюдо не включено
                    foreach (var department in BaseMenuChangesDocumentController.GetAllDepartments())
                    {
                        // Only Department instances get a filler field, marked not included and
                        // with no price. Example: a record priced for A and B, with A, B and C all
                        // present, gives three fields, and C's field is excluded.
                        if (department is Department && !addedDepartments.Contains(department))
                            changedFields.Add(new MenuChangeField(record.Product, record.Size, record.ComboSize, record.ComboGroup, department, false, null));
                    }
                }
            }

            return changedFields;
        }

        /// <summary>
        ///  Печать новости по меню
        /// </summary>
        /// <param name="orders">Новости по меню, которые нужно вывести на экран или на печать</param>
        /// <returns>Была ли нажата кнопка OK</returns>
        private bool PrintMenuOrders(Dictionary<MenuOrder, ICollection<MenuOrderItem>> orders)
        {
            // The form is disposed explicitly on both the OK path and the cancel path instead of
            // through a using block.
            var propertiesForm = new OrderPropertiesForm();
            if (propertiesForm.ShowDialog() == DialogResult.OK)
            {
                // Заполняем свойства шаблона
                var templateProperties = new MenuChangeOrderTemplateProperties(brarovoDateEditappliedFromDate.DateTime.Date, propertiesForm.Position,
                    propertiesForm.Fio, GetDocumentNumber()?.Trim(), GetComment()?.Trim(),
                    GetShortName()?.Trim()) { Image = PriceReportHelper.LoadImage() };
                propertiesForm.Dispose();

                var category = PriceCategory;
                var templateItems = new List<MenuChangeOrderTemplateItem>();
                var templateItemsWithObject = new List<MenuChangeOrderTemplateItemObject>();
                foreach (var order in orders)
                {
                    // In multi-department mode, orders whose department is null or not a
                    // Department are skipped. Outside that mode, a null department is replaced by
                    // EmptyDepartment below.
                    if (MultiDepartments.Instance.IsMultiDepartmentMode && !(order.Key.Department is Department))
                    {
                        // в режиме мультиорганизации не печатаем то, что не относится к конкретной организации
                        continue;
                    }

                    foreach (var menuOrderItem in order.Value)
                    {
                        var department = order.Key.Department ?? Department.EmptyDepartment;
                        var name = ProductSizeKey.AsString(menuOrderItem.Product, menuOrderItem.ProductSize);

                        // Joins the department id and the localized order type name, so orders of
                        // different types for the same department become separate groups in the
                        // template.
                        var departmentId = department.Id + order.Key.Type.GetLocalName();
                        var menuPriceType = order.Key.Type.GetDescription(category);
                        var departmentName = department.NameLocal;
                        var departmentAddress = department.Address;
                        // An item without a price is printed with zero.
                        var price = menuOrderItem.Price ?? 0;

                        templateItems.Add(
                            new MenuChangeOrderTemplateItem(departmentId, menuPriceType, departmentName, departmentAddress, name, price));
                        templateItemsWithObject.Add(new MenuChangeOrderTemplateItemObject(
                            departmentId,
                            menuPriceType,
                            departmentName,
                            departmentAddress,
                            name,
                            price,
                            order.Key.Type,
                            category,
                            ConverterToEntity.ToModelProduct(menuOrderItem.Product, menuOrderItem.ProductSize, department),
                            ConverterToEntity.ToModelDepartment(department)));
                    }
                }

                // The container carries both the flat text items and the same items with converted
                // product and department models, so templates can use either form.
                var menuChangeOrderTemplateContainer = new MenuChangeOrderTemplateContainer(templateProperties, templateItems, templateItemsWithObject);
                PrintTemplateProvider.Instance.ShowReport(menuChangeOrderTemplateContainer, false);

                // True tells PrintMenuOrders() that the user confirmed the dialog and the report
                // was shown, which allows the deferred save.
                return true;
            }

            propertiesForm.Dispose();
            return false;
        }

        /// <summary>
        /// Распечатать прайс-лист(базовый или для категории и без пересчёта по выбранным компаниям) для редактируемого меню
        /// </summary>
        private void PrintPriceList()
        {
            // With no departments the user is asked to select a company and nothing is printed.
            if (BaseMenuChangesDocumentController.GetAllDepartments().Count == 0)
            {
                GuiUtil.ShowMessageBox(this, Resources.MenuChangesDocumentEditorSelectOneCompany, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The report is built asynchronously for the start date without time, all departments,
            // the current category and the chosen schedule.
            PriceReportHelper.PrintPriceListAsync(this, brarovoDateEditappliedFromDate.DateTime.Date, BaseMenuChangesDocumentController.GetAllDepartments(), false,
                                                  PriceCategory, new[] { GetSchedule() }, null);
        }

        /// <summary>
        /// Вывести на печать ценники
        /// (для выбранных записей в меню или всех записей если нет выбранных)
        /// </summary>
        private void PrintPriceTags()
        {
            var departments = BaseMenuChangesDocumentController.GetAllDepartments();
            // Passes only the selected records; the helper receives the report repository built in
            // AfterLoad.
            PriceTagsHelper.PrintPriceTags(this, brarovoDateEditappliedFromDate.DateTime, GetSelectedRecords(), departments, menuReportRepository);
        }

        private IEnumerable<MenuChangeRecord> GetSelectedRecords()
        {
            // GetSelectedRows returns view row handles, which are turned into indexes in records
            // so that grid sorting does not pick the wrong record. The result is evaluated lazily.
            return viewItems.GetSelectedRows()
                .Select(i => records[viewItems.GetDataSourceRowIndex(i)]);
        }

        private void ShowConsolidatedPriceList()
        {
            TabManager.INSTANCE.AddOrSelectPage(new ConsolidatedPriceListTab(brarovoDateEditappliedFromDate.DateTime.Date));
        }


        /// <summary>
        /// The search starts at the row after the selected one, or at row 0 when fromStart is true.
        /// For example, with row 3 selected it begins at row 4. Product names are lowered but
        /// searchText is compared as given, so it must already be lowercase to match.
        /// </summary>
        public bool SelectNextRecord(bool fromStart, string searchText)
        {
            int handle = GetSelectedHandle()+1;
            if (fromStart)
            {
                handle = 0;
            }
            // Смотрим все строки в таблице и ищем первую, в которой есть искомый текст, выделяем строку
            for (int i = handle; i<records.Count; i++)
            {
                // Loop values are view row handles, mapped to data indexes; rows with an empty key
                // have an empty name and match only an empty search text.
                var record = records[viewItems.GetDataSourceRowIndex(i)];

                string name = string.Empty;
                if (!record.ProductSizeComboKey.IsEmpty())
                {
                    name = record.ProductSizeComboKey.Product.NameLocal;
                }
                name = name.ToLower();
                if (name.Contains(searchText))
                {
                    SelectRowHandle(i);
                    return true;
                }
            }
            return false;
        }

        public void SelectPrevRecord(string searchText)
        {
            // Unlike SelectNextRecord, this search runs through InvokeIfNeeded and searches
            // upward, starting at the row just above the selected one.
            this.InvokeIfNeeded(new Action(delegate
            {
                int selectedRowHandle = GetSelectedHandle();
                if (selectedRowHandle < 0)
                {
                    return;
                }
                // Смотрим все строки в таблице и ищем первую, в которой есть искомый текст, выделяем строку
                for (int i = selectedRowHandle-1; i >= 0; i--)
                {
                    var record = records[viewItems.GetDataSourceRowIndex(i)];
                    string name = string.Empty;
                    if (!record.ProductSizeComboKey.IsEmpty())
                    {
                        name = record.ProductSizeComboKey.Product.NameLocal;
                    }
                    name = name.ToLower();
                    if (name.Contains(searchText))
                    {
                        SelectRowHandle(i);
                        return;
                    }
                }
            }));

        }

        private void SelectRowHandle(int i)
        {
            // In multi-select mode the old selection is cleared so only the found row stays
            // selected; focus moves to it in both modes.
            if (viewItems.OptionsSelection.MultiSelect)
            {
                viewItems.ClearSelection();
                viewItems.SelectRow(i);
            }
            viewItems.FocusedRowHandle = i;
        }

        private int GetSelectedHandle()
        {
            // With multi-select, the last element of the selected handles array is returned;
            // otherwise the focused handle is used. A negative or zero focus, or an empty
            // selection, gives 0.
            if (viewItems.OptionsSelection.MultiSelect)
            {
                if (viewItems.SelectedRowsCount > 0)
                {
                    return viewItems.GetSelectedRows()[viewItems.SelectedRowsCount - 1];
                }
            }
            else if (viewItems.FocusedRowHandle > 0)
            {
                return viewItems.FocusedRowHandle;
            }
            return 0;
        }

        private void PrintPriceTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPriceTags();
        }

        private bool HandleProductChanging(Product product)
        {
            return CancelProductChanging(product);
        }

        /// <summary>
        /// Returns true to cancel the product change. A null product, or one that already has a
        /// cooking place, goes straight to the scale confirmation. Otherwise the user must pick a
        /// cooking place first, and cancelling that dialog cancels the change.
        /// </summary>
        private bool CancelProductChanging(Product product)
        {
            if (product == null || product.HasCookingPlace)
            {
                return DeprecatedProductScaleUtils.ConfirmAndDeleteProductScale(this, product);
            }

            using (var selectProductForm = new SelectCookingPlace(product))
            {
                if (selectProductForm.ShowDialog() == DialogResult.Cancel)
                {
                    return true;
                }
            }

            return DeprecatedProductScaleUtils.ConfirmAndDeleteProductScale(this, product);
            
        }

        private void SetCategoryForGrid(ClientPriceCategory category)
        {
            SetupColumns();
        }

        /// <summary>
        /// Gives null on the base price list tab. Every other tab index is shifted by one into
        /// clientPriceCategories. For example, tab index 2 maps to clientPriceCategories[1].
        /// </summary>
        public ClientPriceCategory PriceCategory =>
            tcCategories.SelectedTabPage != pgBasePriceList ? clientPriceCategories[tcCategories.SelectedTabPageIndex - 1] : null;

        public bool IsBasePriceList => PriceCategory == null;

        private void UpdateCommandsEnablements()
        {
            bool readOnly = IsDocumentReadonly;
            // Recalculation for a category is possible only in an editable document while a
            // category tab, not the base price list, is selected.
            toolStripMenuCalculateForCategory.Enabled = !readOnly && !IsBasePriceList;
        }

        private void UpdateShortName(string oldNumber, string newNumber, PeriodScheduleInfo oldSchedule,
                                     PeriodScheduleInfo newSchedule)
        {
            if (!updateShortNameEnabled)
                return;

            // The short name is regenerated only when it is empty or still equals the name
            // generated from the old number and schedule, so a name typed by the user is kept. For
            // example, "12 S" becomes "13 S" when the number changes from 12 to 13.
            string currentTempName = GetShortName();
            // если короткое название пустое или осталось неизменным
            if (string.IsNullOrEmpty(currentTempName) || (!string.IsNullOrEmpty(oldNumber) && oldSchedule != null &&
                                                          currentTempName == GenerateShortName(oldNumber, oldSchedule)))
            {
                // An empty new number or a missing new schedule clears the short name instead of
                // producing a partial one.
                if (newSchedule == null || string.IsNullOrEmpty(newNumber))
                {
                    // если что-то удалили - удаляем короткое название
                    SetShortName(string.Empty);
                    return;
                }

                SetShortName(GenerateShortName(newNumber, newSchedule));
            }
        }


        private string GenerateShortName(string number, PeriodScheduleInfo schedule)
        {
            // The number and the schedule text are joined with a space and cut, with an ellipsis,
            // to the short name editor's maximum length.
            return string.Format("{0} {1}", number, schedule).TrimWithEllipsis(txtShortName.Properties.MaxLength);
        }

        private void AddAllProductSizes()
        {
            MenuChangeRecord focusedRow = viewItems.GetFocusedRow<MenuChangeRecord>();
            // Works only for a focused record whose product has a scale; otherwise nothing
            // happens.
            if (focusedRow == null || focusedRow.Product == null || focusedRow.Product.ScaleOfProductOrModifierSchema == null)
                return;

            var product = focusedRow.Product;
            // Sizes are handed out in priority order.
            var sizes = GetAvailableSizesForProduct(product).OrderBy(size => size.Priority).ToList();

            viewItems.BeginDataUpdate();
            try
            {
                // Blank rows are removed first so that they are not reused for sizes; a single
                // blank row is added back at the end.
                RemoveEmptyRows();

                var recordsWithoutSize = records
                    .Where(record => Equals(record.Product, product) && record.Size.In(null, ProductSizeCompletionModel.AllSizes));

                var usedRecord = new List<MenuChangeRecord>();

                // Records of the same product with no size, or with the all-sizes marker, receive
                // the remaining sizes in turn. Example: sizes S, M and L with one such record give
                // that record S, and M and L are then added as new records.
                foreach (var record in recordsWithoutSize)
                {
                    if (sizes.IsEmpty())
                        break;

                    var productSize = sizes.First();
                    record.Size = productSize;
                    usedRecord.Add(record);
                    sizes.Remove(productSize);
                }

                // The controller is told about the reassigned records before new ones are added.
                controller.UserChangedProductsInRecords(usedRecord);

                if (sizes.Any())
                {
                    var selectedProductSizes = sizes.Select(productSize => new ProductSizeComboKey(product, productSize, null, null)).ToList();
                    controller.AddProducts(selectedProductSizes, false);
                }

                AddEmptyRow();
            }
            finally
            {
                // EndDataUpdate sits in finally so the grid leaves batch mode even if one of the
                // controller calls throws.
                viewItems.EndDataUpdate();
            }

            // The department price tree is refreshed and the document marked changed only after
            // the grid update is finished.
            departmentPriceTree.RefreshDataSource();
            Changed(true);
        }


        #region ICheckForClose Members

        /// <summary>
        /// Проверка возможности закрыть документ.
        /// </summary>
        /// <returns>
        /// True - документ можно закрыть. False - закрывать нельзя.
        /// </returns>
        public bool CheckForClose()
        {
            // Closing is allowed when nothing changed, or when the user confirms leaving unsaved
            // data; the dialog runs on the UI thread through InvokeIfNeeded.
            return this.InvokeIfNeeded(() => !changed || GuiUtil.ContinueWithUnsavedData(this) == DialogResult.Yes);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The splitter position is stored before any components are disposed, whichever value
            // disposing has.
            SaveSplitterPosition();
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
