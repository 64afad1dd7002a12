using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Brarovo.Common.Licensing;
using Brarovo.Data;
using Brarovo.Framework.Common.Currency;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.Properties;
using DataType = Brarovo.Framework.UI.Common.DataType;

namespace Brarovo.UI
{
	public partial class DepartmentPriceTree : CheckedCorporationObjectControl
	{
		private readonly List<DepartmentPriceRecord> records = new List<DepartmentPriceRecord>();
		private MenuUiService uiService = new MenuUiService();
		private ClientPriceCategory currentPriceCategory;
		private readonly DXMenuItem setPriceForDepartmentsContextMenuItem;
		private bool readOnly;
		private static readonly Font nameFont = new Font("Tahoma", 8.25f);
		private static readonly Font deletedNameFont = new Font("Tahoma", 8.25f, FontStyle.Strikeout);

		public event Action CheckChanged;

		protected virtual void OnCheckChanged()
		{
			if (CheckChanged != null)
				CheckChanged();
		}

        public DepartmentPriceTree()
		{
			// In design mode the constructor stops before InitializeComponent, so columns,
			// handlers and the context menu item stay unset.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				return;

			InitializeComponent();

			AllowChecking = false;
			TreeList.StateImageList = null;

			columnPriceBefore.Caption = MenuChangesDocumentHelper.SetColumnCaption(columnPriceBefore.Caption);
			columnCategoryPrice.Caption = MenuChangesDocumentHelper.SetColumnCaption(columnCategoryPrice.Caption);
			columnCostPerUnit.Caption = MenuChangesDocumentHelper.SetColumnCaption(columnCostPerUnit.Caption);

			// One currency format is shared by the display columns and by the price editor's mask,
			// display and edit formats, so typed and shown values agree.
			treeListColumnNextPrice.Format.FormatString = 
				columnCostPerUnit.Format.FormatString =
				repositoryItemTextEditPrice.Mask.EditMask =
				repositoryItemTextEditPrice.DisplayFormat.FormatString =
				repositoryItemTextEditPrice.EditFormat.FormatString =
				CurrencyHelper.GetFormat();

			TreeList.OptionsBehavior.Editable = true;

			TreeList.RepositoryItems.AddRange(new RepositoryItem[]
			{
				repositoryItemTextEditPrice,
				repositoryItemCompletionTaxCategory,
				repositoryItemCheckEditIsTaxCategoryEnabled,
				repositoryItemCheckEditDishOfDay,
				columnIncludedEditor
			});

			TreeList.Columns[ColumnType.FieldName].Visible = false;
			
			TreeList.Columns.AddRange(new []
			{
				columnPriceBefore,
				columnPrice,
				columnCategoryPrice,
				columnPlanMarkupPercent,
                columnTheoryMarkupPercent,
				columnCostPerUnit,
				columnCostPercent,
				columnIncluded,
				columnIncludedInCategory,
				columnTaxCategory,
				columnTaxCategoryBefore,
				columnIsTaxCategoryEnabled
			});

			AvailableTypes = new List<Type> { typeof(Department) };
			setPriceForDepartmentsContextMenuItem = new DXMenuItem(Resources.SetPriceForDepartmentsMenuItemCaption, SetPriceForDepartmentsContextMenuItemClick);
			
			TreeList.MouseDown += HandleIncludedInCategoryColumnClick;
			TreeList.PopupMenuShowing += TreeList_PopupMenuShowing;
			
			TreeList.CustomDrawNodeCell += treeList_CustomDrawNodeCell;
			TreeList.CellValueChanged += treeList_CellValueChanged;
			TreeList.GetNodeDisplayValue += TreeList_GetNodeDisplayValue;
			TreeList.OptionsSelection.MultiSelect = true;

			repositoryItemTextEditPrice.EditValueChanged += repositoryItemTextEditPrice_EditValueChanged;

			var completionDataModel = BrarovoCompletionModels.INSTANCE.CreateTaxCategory(false);
			repositoryItemCompletionTaxCategory.DataModel = completionDataModel;

			// Добавляем новую кнопку очистки без изменения стандартного состояния кнопки удаления из репозитория
			repositoryItemCompletionTaxCategory.Buttons.Clear();
			repositoryItemCompletionTaxCategory.Buttons.Add(new EditorButton(ButtonPredefines.Clear));
			repositoryItemCompletionTaxCategory.ShowClearButton = true;
		}

        public override void RefreshDataSource()
		{
            // Each pass reads only non-parent records, so the three can run in any order. They
            // must run before base.RefreshDataSource for the tree to show current parent values.
            UpdateParentsInclusion(); // Соотносит поля parent'а в соответствии с полями дочки
            UpdateParentsTaxCategory(); // Соотносит поля parent'а в соответствии с полями дочки
            UpdateParentsIsTaxCategoryEnabled(); // Соотносит поля parent'а в соответствии с полями дочки

            base.RefreshDataSource();
		}
		
		private void HandleIncludedInCategoryColumnClick(object sender, MouseEventArgs e)
        {
			// SetReadonly leaves this column's AllowEdit unchanged, and the value is toggled on
			// mouse down rather than by an editor, so readOnly is checked here.
			if (readOnly || e.Button != MouseButtons.Left)
				return;

		    var treeListHitInfo = TreeList.CalcHitInfo(e.Location);

		    if (treeListHitInfo.HitInfoType != HitInfoType.Cell)
		        return;

		    var nodeRecord = TreeList.GetDataRecordByNode(treeListHitInfo.Node) as DepartmentPriceRecord;

		    if (nodeRecord == null || nodeRecord.IsEmptyRecord)
                return;

		    if(Equals(treeListHitInfo.Column, columnIncludedInCategory))
		    {
                if (nodeRecord.IsDepartmentable)
                {
                    nodeRecord.ApplyIncludedInCategory(
                        MenuChangesDocumentHelper.CycleTristate(nodeRecord.IncludedInCategory));
                }
                else // В дерево категорий включается всегда подкатегория, а не заносимая позиция
                {
                    // For a group, the next tristate is cycled from the first departmentable
                    // descendant's value. It is copied to every departmentable descendant, while
                    // the other descendants and the group itself get null.
                    var allChild = GetAllChildren(nodeRecord);
                    if (!allChild.Any()) return; // Пустой лист. Должен сработать кликом по checkedCell

                    var firstLeaf = allChild.FirstOrDefault(rec => rec.IsDepartmentable);
                    if (firstLeaf == null) return; // На случай если будет Leaf, но не будет DepartmentableLeaf. Должен сработать кликом по checkedCell

                    var newValue = MenuChangesDocumentHelper.CycleTristate(firstLeaf.IncludedInCategory);
                    foreach (var rec in allChild)
                    {
                        rec.ApplyIncludedInCategory(rec.IsDepartmentable ? newValue : null);
                    }

                    nodeRecord.ApplyIncludedInCategory(null); // Обрабатывается stateImage'm
                }

		        RefreshDataSource();
				OnCheckChanged();
			}
		}

        // Использует всех детей рекомендованного record'a
        // Рекомендация - сделать его настоящей origin'альной позицией
        private List<DepartmentPriceRecord> GetAllChildren(DepartmentPriceRecord record)
        {
            // Walks the tree depth-first, so each child is followed by its own descendants. Only
            // records with the same ProductSizeComboKey are followed, so a matching ParentId under
            // another key is never picked up. Every level scans the whole list.
            var res = new List<DepartmentPriceRecord>();
            foreach (var departmentPriceRecord in records)
            {
                if (Equals(departmentPriceRecord.ProductSizeComboKey, record.ProductSizeComboKey)) // Спускаемся в тот же origin
                {
                    if (departmentPriceRecord.ParentId.Equals(record.Id))
                    {
                        res.Add(departmentPriceRecord);
                        res.AddRange(GetAllChildren(departmentPriceRecord));
                    }
                }
            }

            return res;
        }

        // Вытаскивает логику установки значения parent'a из UI-компонентов в DepartmentPriceTree (как правильнее?)
        private void UpdateParentsInclusion()
        {
            // A parent is Included only when every leaf is. AllChildRecordsIncludedInCategory is
            // false if any leaf has IncludedInCategory false, or has it null while not Included,
            // since null falls back to Included. A parent with no leaves gets true for both.
            foreach (var rec in records.Where(r => r.IsParentRecord))
            {
                var leafs = GetAllChildren(rec).Where(r => !r.IsParentRecord);
                bool curIncluded = true;
                bool curAllLeafsInCategory = true;

                foreach (var leaf in leafs)
                {
                    if (!leaf.Included)
                    {
                        curIncluded = false; // Если все хотя бы один не включён, включённость parent'a отменяется
                    }

                    if ((leaf.IncludedInCategory.HasValue && (!leaf.IncludedInCategory.Value)) || // leaf выключено везде
                        (!leaf.IncludedInCategory.HasValue && (!leaf.Included)))
                    {
                        curAllLeafsInCategory = false;
                    }

                    // Both flags only ever go from true to false, so once both are false the
                    // remaining leaves cannot change the result.
                    if (!curIncluded && !curAllLeafsInCategory)
                    {
                        break; // Если значение parent'a уже сброшено здесь, то ничего не поменять - быстрое завершение
                    }
                }

                rec.Included = curIncluded;
                rec.AllChildRecordsIncludedInCategory = curAllLeafsInCategory;
            }
        }

        // Обновление значений TaxCategories для parent'ов
        private void UpdateParentsTaxCategory()
        {
            foreach (var rec in records.Where(r => r.IsParentRecord)) // Все parent'ы
            {
                var taxCategories = GetAllChildren(rec)
                    .Where(r => !r.IsParentRecord)
                    .GroupBy(r => r.TaxCategory)
                    .ToList();

                // One distinct tax category among the leaves becomes the parent's value. Mixed
                // values or no leaves give null.
                rec.TaxCategory = taxCategories.Count == 1 ? taxCategories.Single().Key : null;
            }
        }

        // Обновление значений IsTaxCategoryEnabled для parent'ов
        private void UpdateParentsIsTaxCategoryEnabled()
        {
            foreach (var rec in records.Where(r => r.IsParentRecord)) // Все parent'ы
            {
                var leaves = GetAllChildren(rec)
                    .Where(r => !r.IsParentRecord);

                // All on an empty sequence is true, so a parent with no leaves counts as enabled.
                rec.IsTaxCategoryEnabled = leaves.All(childRecord => childRecord.IsTaxCategoryEnabled);
            }
        }

        // Добавлено, чтобы дня элементов дерева мог быть разный ReadOnly. На данном этапе BrarovoGrid приходится RecordDataSource делать одинаковым для всех дочек менюменеджера
        // Возможно решить это исключительно в DevExpress'e
        public void SetReadonly(bool readOnly)
        {
            this.readOnly = readOnly;

            columnPrice.OptionsColumn.AllowEdit = !readOnly;
            columnCategoryPrice.OptionsColumn.AllowEdit = !readOnly;

            columnIncluded.OptionsColumn.AllowEdit = !readOnly;

            columnTaxCategory.OptionsColumn.AllowEdit = !readOnly;
            columnIsTaxCategoryEnabled.OptionsColumn.AllowEdit = !readOnly;
        }

		public void SetRecords(IEnumerable<DepartmentPriceRecord> depPriceRecords)
		{
			records.Clear();

			// Records without a Department are always kept. The others stay only if
			// MultiDepartments shows their department.
			var filteredByMultiDepartments = depPriceRecords.Where(record => record.Department == null ||
				MultiDepartments.Instance.IsDepartmentVisible(record.Department));
			records.AddRange(filteredByMultiDepartments);

			// The tree binds to this same list, so handlers that edit records change what it shows
			// after a refresh.
			DataSource = records;
		}

		private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			var record = TreeList.GetDataRecordByNode(e.Node) as DepartmentPriceRecord;
			if (record != null)
			{
				// The focused row and read-only mode keep the default background.
				// columnIncludedInCategory is painted as editable although it is changed by
				// clicks, not through an editor.
				if (e.Node != TreeList.FocusedNode && !readOnly)
				{
					if (e.Column.OptionsColumn.AllowEdit ||
                        Equals(e.Column, columnIncludedInCategory))
				    {
						e.Appearance.BackColor = MenuUiService.EditableCellBackColor;
					}
				}

				if (Equals(e.Column, columnPrice))
					uiService.SetFontForPrice(record, e.Appearance);
				else if (Equals(e.Column, TreeList.Columns[ColumnName.FieldName]))
				{
                    var section = record.Section;
                    e.Appearance.Font = section != null && section.Deleted ?
                        deletedNameFont :
						nameFont;
                }
                else if (Equals(e.Column, columnIncludedInCategory))
                {
                    uiService.DrawIncludedInCategoryColumn(e, record.IncludedInCategoryChecked, e.CellText);
                }
                else if (Equals(e.Column, columnTaxCategory))
                {
                    e.Appearance.StrikeOutDeletable(record.TaxCategory);
                    // The strikeout is kept only when the category is marked Deleted, so a null
                    // category is drawn plain.
                    e.Appearance.ResetStrikeOutIf(record.TaxCategory?.Deleted != true);
				}
				else if (Equals(e.Column, columnTaxCategoryBefore))
				{
                    e.Appearance.StrikeOutDeletable(record.TaxCategoryBefore);
                    e.Appearance.ResetStrikeOutIf(record.TaxCategoryBefore?.Deleted != true);
				}

				// Set last, so it applies to every column: records outside the document are gray.
				e.Appearance.ForeColor = record.IsInDocument ? Color.Black : Color.Gray;
			}
		}

        /// <summary>
        /// CellValueChanged - срабатывает после изменения поля UI-состояния
        /// В случае, если чекбокс вкл/выкл уже имеет нужное состояние, NodeChanged не отрабатывает
        /// Но в дочернем состоянии данные с ноды всё же меняются
        /// Для синхронизации в данном случае нужно вызвать RefreshDataSource();
        /// Формально это поле из самого классы, обвешанного события для синхронизации дочек
        /// Но в данном случае изменения минимальные - дерево почти синхронизируется
        /// </summary>
		private void treeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			var record = TreeList.GetDataRecordByNode(e.Node) as DepartmentPriceRecord;
			// Rows with an empty ProductSizeComboKey ignore edits entirely.
			if (record == null || record.ProductSizeComboKey.IsEmpty())
				return;

			if (Equals(e.Column, columnPrice))
			{
				if (record.Price != null && record.Price < 0) // Если ввели цену как отрицательное число, сделать её положительной
				    record.Price = -record.Price;

				PriceColumnValueChanged(record);
			}
							
			if (Equals(e.Column, columnCategoryPrice))
			{
			    if (record.CategoryPrice != null && record.CategoryPrice < 0) // Если ввели цену как отрицательное число, сделать её положительной
                    record.CategoryPrice = -record.CategoryPrice;

				CategoryPriceColumnValueChanged(record);
			}

		    RefreshDataSource(); // Требуется пересборка дерева, если закоменитить, то при работе с parent'ом автоматом и с leaf ручками его значения не синхронизуются (например: из 0 уменьшить цену до минус 100)
		}

        /// <summary>
		/// Обработка входных от пользователя цен. 
		/// -Назначение цен детям
		/// </summary>
		private void PriceColumnValueChanged(DepartmentPriceRecord record)
		{
		    if (record.IsDepartmentable) // Кроме зануляемого parent'a, можно присвоить цену каждому функциональному точечному element'у
                return;

			// The group's Price is read inside this loop before the group's own price is cleared
			// below; reversing the two would push null to every child. For example, entering 150
			// on a group gives each included departmentable descendant 150, non-departmentable
			// ones null, and the group itself null.
			foreach (var childRecord in GetAllChildren(record).Where(rec => rec.Included))
			{
                // На случай если нужно будет присвоить прайсы departmentable и не departmentable parent'ам
			    childRecord.ApplyPrice(childRecord.IsDepartmentable ? record.Price : null, true);
			}

            // Отправка parent'у null, и у тех детей, которые не включены
		    record.ApplyPrice(null, true); // Parent не является departmentable по-определению. И ему можно выставлять пустые значения в листе, не включая его в дерево. Здесь идёт обработка ячейки цены, а не включение в дерево
		}

        /// <summary>
        /// Обработка входных от пользователя категорийных цен.
        /// -Назначение категорийных цен детям
        /// </summary>
        private void CategoryPriceColumnValueChanged(DepartmentPriceRecord record)
        {
            if (record.IsDepartmentable) // Кроме зануляемого parent'a, можно присвоить цену каждому функциональному точечному element'у
                return;

            // A null IncludedInCategory counts as false here, so only descendants explicitly in
            // the category get the group's category price. The group's value is read in the loop
            // before the group is cleared below.
            foreach (var childRecord in GetAllChildren(record).Where(rec => rec.IncludedInCategory.GetValueOrDefault()))
            {
                // На случай если нужно будет присвоить прайсы departmentable и не departmentable parent'ам
                childRecord.ApplyCategoryPrice(childRecord.IsDepartmentable ? record.CategoryPrice : null);
            }

            // Отправка parent'у null, и у тех детей, которые не включены в категорию
            record.ApplyCategoryPrice(null);
        }

        private void repositoryItemCheckEditDishOfDay_EditValueChanging(object sender, ChangingEventArgs e)
		{
			// Dish-of-day edits are cancelled when there are no records or when the first record's
			// key is empty. Only the first record is checked.
			e.Cancel = records.Count == 0 || records[0].ProductSizeComboKey.IsEmpty();
		}

		private void repositoryItemTextEditPrice_EditValueChanged(object sender, EventArgs e)
		{
			OnPriceEditValueChanged();
		}

		private void TreeList_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			var record = TreeList.GetDataRecordByNode(e.Node) as DepartmentPriceRecord;
			if (record == null)
				return;

			// These columns show the record's preformatted strings instead of the raw values.
			if (Equals(e.Column, columnCategoryPrice))
				e.Value = record.CategoryPriceStr;

			if (Equals(e.Column, columnTheoryMarkupPercent))
			    e.Value = record.TheoryMarkupPercentStr;

			if (Equals(e.Column, columnPriceBefore))
				e.Value = record.PriceBeforeStr;
		}

		private void columnIncludedEditor_CheckedChanged(object sender, EventArgs e)
		{
			// Acts on the focused node rather than the sender, so the node must already be focused
			// when the check changes.
			var nodeRecord = TreeList.GetDataRecordByNode(TreeList.FocusedNode) as DepartmentPriceRecord;
		    if (nodeRecord == null) return;

		    if (nodeRecord.IsDepartmentable)
                nodeRecord.ApplyIncluded(!nodeRecord.Included, true);
		    else // Будет обработка отношения parent-child
		    {
                var allChild = GetAllChildren(nodeRecord);
                if (!allChild.Any()) return; // Пустой лист. Должен сработать кликом по checkedCell

                var firstLeaf = allChild.FirstOrDefault(rec => rec.IsDepartmentable);
                if (firstLeaf == null) return; // На случай если будет Leaf, но не будет DepartmentableLeaf. Должен сработать кликом по checkedCell

                // The new value is the negation of the first departmentable descendant's Included.
                // Departmentable descendants take it, and every other descendant and the group
                // itself are set to false.
                var newValue = !firstLeaf.Included;
                foreach (var rec in allChild)
                {
                    rec.ApplyIncluded(rec.IsDepartmentable ? newValue : false, true);
                }

		        nodeRecord.ApplyIncluded(false, true); // Под это условие попадает только group
            }


            RefreshDataSource(); // Требуется пересборка дерева, если закоменитить, то при работе с parent'ом автоматом и с leaf ручками его значения не синхронизуются (например: из 0 уменьшить цену до минус 100)
            OnCheckChanged();
        }

		private void RepositoryItemCheckEditIsTaxCategoryEnabled_CheckedChanged(object sender, EventArgs e)
		{
		    var nodeRecord = TreeList.GetDataRecordByNode(TreeList.FocusedNode) as DepartmentPriceRecord;
            if (nodeRecord == null || nodeRecord.IsEmptyRecord) return;
            bool newValue = (sender as CheckEdit).Checked;

            nodeRecord.IsTaxCategoryEnabled = newValue; // Parent обработается внешней логикой через RefreshDataSource
            // The value goes to every descendant, nested groups included. Parents are then
            // recomputed from their leaves by RefreshDataSource.
            foreach (var childRecord in GetAllChildren(nodeRecord))
            {
                childRecord.IsTaxCategoryEnabled = newValue; // Parent автоматом пересчитался в RefreshDataSource
            }

            RefreshDataSource();
            IsTaxCategoryEnabledCheckedChanged?.Invoke();
        }

		private void treeList_ShowingEditor(object sender, CancelEventArgs e)
		{
			var focusedColumn = TreeList.FocusedColumn;
			if (Equals(focusedColumn, columnTaxCategory))
			{
				var record = TreeList.GetDataRecordByNode(TreeList.FocusedNode) as DepartmentPriceRecord;
				// The repository item's buttons are shared by every row, so their Enabled state is
				// reset each time an editor opens. Rows without a Department, or with tax category
				// disabled, open no editor.
				bool enabled = record != null && !record.IsEmptyRecord && record.Department != null && record.IsTaxCategoryEnabled;
				e.Cancel = !enabled;
				foreach (EditorButton button in repositoryItemCompletionTaxCategory.Buttons)
					button.Enabled = enabled;
			}
		}

		private void TreeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			var hitInfo = TreeList.CalcHitInfo(e.Point);
            if (hitInfo.HitInfoType == HitInfoType.Cell)
            {
                // A right click outside the current selection replaces it with the clicked node. A
                // click inside keeps the multi-selection, so the menu item applies to all selected
                // rows.
                if (hitInfo.Node != null && !TreeList.Selection.Contains(hitInfo.Node))
                {
                    TreeList.Selection.Clear();
                    TreeList.Selection.Add(hitInfo.Node);
                    TreeList.FocusedNode = hitInfo.Node;
                }
				if (!readOnly)
					e.Menu.Items.Add(setPriceForDepartmentsContextMenuItem);
			}
		}

		private void SetPriceForDepartmentsContextMenuItemClick(object sender, EventArgs eventArgs)
		{
			if (TreeList.Selection.Count == 0)
				return;
			var value = InputBoxDialog.Show(Resources.SetPriceForDepartmentsDialogPrompt, Resources.SetPriceForDepartmentsDialogTitle, dataType: DataType.Decimal, value: 0, formatType: FormatType.Numeric, formatString: CurrencyHelper.GetFormat(), required:false);
			// A cancelled dialog returns null and changes nothing.
			if (value != null)
			{
				// A null category means regular prices. For a group row, the propagation call
				// below pushes the price to its descendants and then clears the group's own price.
				bool isRegularPriceCategory = currentPriceCategory == null;
				var price = (decimal)value;
				foreach (TreeListNode node in TreeList.Selection)
				{
					var record = (DepartmentPriceRecord)TreeList.GetDataRecordByNode(node);
					if (isRegularPriceCategory)
					{
						record.ApplyPrice(price, true);
                        PriceColumnValueChanged(record);
					}
					else
					{
						record.ApplyCategoryPrice(price);
                        CategoryPriceColumnValueChanged(record);
                    }
				}
                RefreshDataSource();
				OnPriceEditValueChanged();
			}
		}
		
		public void SetCategory(ClientPriceCategory category)
		{
			currentPriceCategory = category;

			bool isRegularPriceCategory = category == null;
			// Indexes start at 2, and index++ runs even for hidden columns. For the regular
			// category this gives Included 2, IncludedInCategory hidden at 3, PriceBefore 4, Price
			// 5. Hidden columns therefore leave gaps.
			int index = 2;
			columnPrice.Caption = MenuChangesDocumentHelper.SetColumnCaption(isRegularPriceCategory ? Resources.PriceColumn : Resources.PriceColumnBase);
			columnPrice.OptionsColumn.AllowEdit = !readOnly & isRegularPriceCategory;
            // Price is editable only for the regular category and when not read-only. AllowEdit
            // and ReadOnly are both set so the two settings cannot disagree.
            columnPrice.OptionsColumn.ReadOnly = readOnly || !isRegularPriceCategory;

            ShowColumn(columnIncluded, isRegularPriceCategory, index++);
            ShowColumn(columnIncludedInCategory, !isRegularPriceCategory, index++);
            if (isRegularPriceCategory)
			{
				columnCategoryPrice.Visible = false;

				ShowColumn(columnPriceBefore, true, index++);
				ShowColumn(columnPrice, true, index++);
			}
			else
			{
				ShowColumn(columnPrice, true, index++);
				ShowColumn(columnPriceBefore, true, index++);
				ShowColumn(columnCategoryPrice, true, index++);
			}
			ShowColumn(columnPlanMarkupPercent, true, index++);
            ShowColumn(columnTheoryMarkupPercent, true, index++);
            ShowColumn(columnCostPerUnit, true, index++);
			ShowColumn(columnCostPercent, true, index++);

            // Tax columns need the licensed module and also the regular category.
            bool showTaxCategoryColumns = LicenseServiceInstance.Instance.IsModulePresent(21052802) && isRegularPriceCategory;
			ShowColumn(columnIsTaxCategoryEnabled, showTaxCategoryColumns, index++);
			ShowColumn(columnTaxCategoryBefore, showTaxCategoryColumns, index++);
			ShowColumn(columnTaxCategory, showTaxCategoryColumns, index++);
            
            UpdateParentsInclusion();
        }

        private void repositoryItemCompletionTaxCategory_EditValueChanged(object sender, EventArgs e)
		{
			TaxCategoryEditValueChanged?.Invoke();
		}
		
		public event Action PriceEditValueChanged;

		protected void OnPriceEditValueChanged()
		{
			PriceEditValueChanged?.Invoke();
		}

		public event Action TaxCategoryEditValueChanged;

		public event Action IsTaxCategoryEnabledCheckedChanged;

		private void ShowColumn(TreeListColumn column, bool condition, int index)
		{
			// A VisibleIndex of -1 hides the column.
			column.VisibleIndex = condition ? index : -1;
		}
	}
}
