/*
 * A user control for editing a tree of groups and products next to a read-only nomenclature
 * browser; every change to the tree's data is delegated to a controller. Tree buttons, keys and
 * mouse events gather the selected tree items and pass them to the controller, while the tree is
 * bound through bindingSource to controller.Model, whose IsChanged flag drives the Enabled state
 * of both save buttons. LoadData sets up the nomenclature control, subscribes to product changes
 * and only then asks the controller to load. Product change events are copied into the matching
 * tree items so names, article numbers and deletion marks stay current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.Tree;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.NomenclatureManagement;
using Brarovo.UI.Properties;
using Product = Brarovo.Data.Product;

namespace Brarovo.UI.MenuManagement
{
    public partial class ExternalHierarchyEditor : XtraUserControl
    {
        /// <summary>
        /// Created in the constructor with this control passed in; it holds the model and carries
        /// out adding, moving, deleting, saving and uploading. It stays null in design mode.
        /// </summary>
        private readonly IExternalHierarchyEditorController controller;
        /// <summary>
        /// Hosted inside panelNomenclature and filled to it; it supplies the products and groups
        /// added by btnAddSelectedProducts. Null in design mode.
        /// </summary>
        private readonly NomenclatureControl nomenclatureControl;

        public ExternalHierarchyEditor()
        {
            InitializeComponent();
            // Без дизайнера сломается отображение в дизайнере
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            // Everything below runs only at runtime, so in the designer controller and
            // nomenclatureControl remain null.
            controller = new ExternalHierarchyEditorController(this);
            // The designer leaves the search control without a tree, so it is attached here.
            searchControl.TreeList = treeListExternalHierarchy;

            nomenclatureControl = new NomenclatureControl { Parent = panelNomenclature };
            panelNomenclature.Controls.Add(nomenclatureControl);
            nomenclatureControl.Dock = DockStyle.Fill;

            // Both save buttons follow the model's IsChanged flag. The bindings are made while
            // bindingSource still points at the model type; the DataSource assignment below moves
            // them to the live controller.Model instance.
            btnSave.DataBindings.Add(new Binding("Enabled", bindingSource, "IsChanged", true, DataSourceUpdateMode.OnPropertyChanged));
            btnSaveAndClose.DataBindings.Add(new Binding("Enabled", bindingSource, "IsChanged", true, DataSourceUpdateMode.OnPropertyChanged));
            this.bindingSource.DataSource = controller.Model;
            excelExportControl.DataSource = treeListExternalHierarchy;
        }

        /// <summary>
        /// Order matters: columns are populated before records are loaded, and editing is disabled
        /// last so the nomenclature only serves as a selection source.
        /// </summary>
        public void LoadData()
        {
            nomenclatureControl.SetSettings();
            nomenclatureControl.PopulateColumns();
            // загрузка записей
            nomenclatureControl.PopulateAllRecords();
            // обновление входимости категорий в главное меню
            nomenclatureControl.UpdateCategorysIncludedInMainMenu();
            // восстановление раскрытых узлов
            nomenclatureControl.LoadExpandedNodes();
            // подписка на обновление записи
            nomenclatureControl.SubscribeEntityListeners();
            // подписка на обновление кэша и обновление номенклатуры
            nomenclatureControl.SubscribeToCacheUpdateAndUpdate();
            // подписка на обновление дерева
            nomenclatureControl.SubScribeToTreeGridUpdate();
            // всегда включаем показ изменения порядка на показе редактора.
            nomenclatureControl.ShowChangePositionOnInit();
            // дезактивируем редактирование номенклатуры
            nomenclatureControl.Disable();


            // Product entity changes reach OnChangingProduct; the listener is registered before
            // the controller loads the tree.
            this.SubscribeEntityListener<Product>(
                (product, eventType) =>
                    OnChangingProduct(product, eventType));

            controller.LoadData();
        }

        /// <summary>
        /// Only Change events are handled. Matching uses Equals against each tree product's
        /// Product. Every match gets ProductName, Num and Deleted refreshed, but FullName and
        /// Description are overwritten and IsChanged raised only for items whose
        /// NeedUpdateByNomenclature is set.
        /// </summary>
        private void OnChangingProduct(Product product, EntityEventType eventType)
        {
            if (eventType == EntityEventType.Change)
            {
                // Nodes that yield no product record come back as null and are filtered out.
                var changedTreeProducts =
                    treeListExternalHierarchy.GetNodeList()
                    .Select(GetTreeProductByNode)
                    .Where(treeItem => treeItem != null && Equals(treeItem.Product, product))
                    .ToArray();

                foreach (var item in changedTreeProducts)
                {
                    if (item.NeedUpdateByNomenclature)
                    {
                        // A product with a blank FullName falls back to NameLocal, e.g. FullName
                        // "" and NameLocal "Soup" gives "Soup".
                        item.FullName = product.FullName.IsNullOrWhiteSpace() ? product.NameLocal : product.FullName;
                        item.Description = product.Description;
                    }

                    item.ProductName = product.NameLocal;
                    item.Num = product.Num;
                    item.Deleted = product.Deleted;
                }

                // Если хоть один элемент поменялся - значит нужно показать кнопку "Сохранить"
                if (changedTreeProducts.Any(item => item.NeedUpdateByNomenclature))
                    controller.Model.IsChanged = true;
                // Items are changed in place, so the tree has to be refreshed to show the new
                // values.
                treeListExternalHierarchy.RefreshDataSource();
            }
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            controller.AddNewGroup(GetSelectedTreeItem());
        }

        private void btnAddSelectedProducts_Click(object sender, EventArgs e)
        {
            // The selection in the nomenclature is cleared only when the controller reports that
            // it added something.
            if (controller.AddSelectedProductsAndGroups(GetSelectedTreeItem(), nomenclatureControl.GetSelectedProductsAndGroups(), null))
                nomenclatureControl.ClearSelection();
        }

        /// <summary>
        /// Takes the first node in the tree's selection; returns null when nothing is selected.
        /// </summary>
        private ExternalHierarchyTreeItem GetSelectedTreeItem()
        {
            ExternalHierarchyTreeItem item = null;
            if (treeListExternalHierarchy.Selection.Count > 0)
                item = GetTreeItemByNode(treeListExternalHierarchy.Selection.Cast<TreeListNode>().First());
            return item;
        }

        private IList<ExternalHierarchyTreeItem> GetSelectedTreeItems()
        {
            return treeListExternalHierarchy.Selection.Cast<TreeListNode>().Select(GetTreeItemByNode).ToList();
        }

        private void treeListExternalHierarchy_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            var item = GetTreeItemByNode(e.Node);

            if (item == null)
                return;

            // Index 1 is the folder image and index 0 the dish image in imageListTree; groups get
            // the folder and every other item gets the dish.
            e.NodeImageIndex = item is ExternalHierarchyTreeItemGroup ? 1 : 0;
        }

        private ExternalHierarchyTreeItem GetTreeItemByNode(TreeListNode node)
        {
            return treeListExternalHierarchy.GetRecord<ExternalHierarchyTreeItem>(node);
        }

        private ExternalHierarchyTreeItemProduct GetTreeProductByNode(TreeListNode node)
        {
            return treeListExternalHierarchy.GetRecord<ExternalHierarchyTreeItemProduct>(node);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            controller.DeleteSelectedItems(GetSelectedTreeItems());
        }

        private void barButtonItemExpand_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            treeListExternalHierarchy.ExpandAll();
        }

        private void barButtonItemCollapse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            treeListExternalHierarchy.CollapseAll();
        }

        /// <summary>
        /// The decision to close belongs entirely to the controller.
        /// </summary>
        public bool TryClose()
        {
            return controller.CanClose();
        }

        #region Buttons

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The flag tells SaveData whether to close after saving: false here, true in
            // btnSaveAndClose_Click.
            controller.SaveData(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            controller.CloseWithoutSave();
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            controller.SaveData(true);
        }

        #endregion

        #region Text panel custom

        private void btnMove_Click(object sender, EventArgs e)
        {
            controller.MoveSelectedItems(GetSelectedTreeItems());
        }

        private void btnOrderDown_Click(object sender, EventArgs e)
        {
            controller.MoveNodeDown(GetSelectedTreeItem());
            // The sort is reset so the moved node shows at its new Order position rather than
            // under any sort the user chose.
            ResetSorting();
            this.treeListExternalHierarchy.RefreshDataSource();
        }

        /// <summary>
        /// Returns early when Order is already the first sort key. Otherwise Order and then Name
        /// are set ascending inside BeginSort/EndSort, so the tree re-sorts once.
        /// </summary>
        private void ResetSorting()
        {
            // Очистка сортировки
            if ( clmnOrder.SortIndex == 0 )
                return;

            treeListExternalHierarchy.BeginSort();
            clmnOrder.SortIndex = 0;
            clmnOrder.SortOrder = SortOrder.Ascending;
            clmnName.SortIndex = 1;
            clmnName.SortOrder = SortOrder.Ascending;
            treeListExternalHierarchy.EndSort();
        }

        private void btnOrderUp_Click(object sender, EventArgs e)
        {
            controller.MoveNodeUp(GetSelectedTreeItem());
            ResetSorting();
            this.treeListExternalHierarchy.RefreshDataSource();
        }

        #endregion // Text panel custom

        #region Tree

        /// <summary>
        /// Only pairs of different types are overridden; for same-type pairs e.Result is left
        /// unchanged. Example: ascending with a group as item1 and a product as item2 gives -1,
        /// which puts the group first.
        /// </summary>
        private void treeListExternalHierarchy_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            var item1 = GetTreeItemByNode(e.Node1);
            var item2 = GetTreeItemByNode(e.Node2);
            if (item1.GetType() != item2.GetType())
            {
                // п. 4. По возрастанию. Если сравнивается товар и группа - товары должны быть НИЖЕ групп.
                // По убыванию. Товары должны быть ВЫШЕ групп.
                e.Result = e.SortOrder == SortOrder.Ascending
                     ? item1 is ExternalHierarchyTreeItemGroup ? -1 : 1
                     : item1 is ExternalHierarchyTreeItemGroup ? 1 : -1;
            }
        }

        /// <summary>
        /// Acts only on a left double-click while the tree has focus, and edits the focused node,
        /// which may differ from the multi-selection.
        /// </summary>
        private void treeListExternalHierarchy_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (treeListExternalHierarchy.Focused && e.Button == MouseButtons.Left)
            {
                var item = GetTreeItemByNode(treeListExternalHierarchy.FocusedNode);
                if (item != null)
                    controller.EditNode(item);
            }
        }

        private void buttonForceUpload_Click(object sender, EventArgs e)
        {
            // The upload runs only if the save step returns true, and the info message appears
            // only when both calls succeed.
            if (controller.SaveBeforeForceUploadToBraratroBizIfNeeded() &&
                controller.ForceUploadToBraratroBiz())
            {
                GuiUtil.ShowInfoMessage(this, Resources.ExternalHierarchySucessfullyUploaded);
            }
        }

        /// <summary>
        /// The Delete key goes through the same path as the Delete button.
        /// </summary>
        private void treeListExternalHierarchy_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                controller.DeleteSelectedItems(GetSelectedTreeItems());
        }

        /// <summary>
        /// A right-click on a cell moves focus to that node so the menu action works on it; the
        /// menu opens only for product records, 6 px right and the menu's height plus 3 px down
        /// from the click, limited by the control's width.
        /// </summary>
        private void treeListExternalHierarchy_MouseClick(object sender, MouseEventArgs e)
        {
            var hit = treeListExternalHierarchy.CalcHitInfo(e.Location);
            var node = hit.Node;
            if (e.Button == MouseButtons.Right && hit.HitInfoType == HitInfoType.Cell && node != null)
            {
                treeListExternalHierarchy.FocusedNode = node;
                if (treeListExternalHierarchy.GetRecord<ExternalHierarchyTreeItemProduct>(node) != null)
                {
                    contextMenu.ShowWithRightLimit(this, new Point(e.Location.X + 6, e.Location.Y + contextMenu.Height + 3), Width);
                }
            }
        }

        private void toolStripMenuItemNavigateToNomenclature_Click(object sender, EventArgs e)
        {
            // Reads the focused node, which the right-click handler set before showing the menu.
            var focused = treeListExternalHierarchy.GetFocusedRecord<ExternalHierarchyTreeItemProduct>();
            if (focused != null)
            {
                NomenclatureEditorsInstance.Instance.OpenProductEditor(focused.Product);
            }
        }

        #endregion // Tree

        #region Styles
          
        /// <summary>
        /// Deleted products are drawn struck out; group nodes keep their normal style.
        /// </summary>
        private void treeListExternalHierarchy_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            var product = treeListExternalHierarchy.GetRecordGood<ExternalHierarchyTreeItemProduct>(e.Node);
            if (product != null)
            {
                e.Appearance.StrikeOutIf( product.Deleted );
            }
        }

        #endregion // Styles
    }
}
