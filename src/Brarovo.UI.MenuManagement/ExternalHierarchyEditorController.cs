/*
 * Backs an editor that arranges products and groups into a separate display hierarchy, kept as a
 * flat bindable list of tree items linked by ParentId and ordered by an Order number among
 * siblings. LoadData turns the stored hierarchy entity into tree items and repairs bad parent
 * links and orders. The user's add, move, reorder and delete actions change only that list and set
 * the model's IsChanged flag. SaveData rebuilds the entity from the list and sends it to the
 * service; the close, upload and discard paths check and clear that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuManagement
{
    internal class ExternalHierarchyEditorController : IExternalHierarchyEditorController
    {
        /// <summary>
        /// Owner window for every dialog and message box this controller opens, except the few that
        /// use the main form.
        /// </summary>
        private readonly IWin32Window form;
        /// <summary>
        /// Filled by LoadData and rewritten in place by SaveData, so LoadData must run before any
        /// save.
        /// </summary>
        private ExternalHierarchy externalHierarchy;

        private readonly ExternalHierarchyEditorModel model = new ExternalHierarchyEditorModel();

        public ExternalHierarchyEditorController(IWin32Window form)
        {
            this.form = form;
        }

        public ExternalHierarchyEditorModel Model => model;

        /// <summary>
        /// Adds the picked items under the target node, one hierarchy level per call: a group's
        /// children are added by a recursive call with parentId set to that group's Id. Returns
        /// false when the add is refused or a nested level reports failure.
        /// </summary>
        public bool AddSelectedProductsAndGroups(ExternalHierarchyTreeItem selectedNode, List<ProductTreeEntity> allSelectedItems, Guid? parentId = null)
        {
            // Picking a product means "add next to it", so the target becomes its parent group; a
            // product at root, or one whose parent is not in the list, gives null, meaning root.
            if (selectedNode is ExternalHierarchyTreeItemProduct)
            {
                selectedNode = selectedNode.ParentId != null ? model.TreeItems.FirstOrDefault(i => i.Id == selectedNode.ParentId.Value) : null;
            }

            // With no parentId, the top level is every picked item whose parent was not also
            // picked. Example: group G and its product P are picked; only G is on this level, and
            // P is handled when G recurses with parentId = G.Id.
            var elementsOfCurrentLevel = parentId == null ? allSelectedItems.Where(i => allSelectedItems.All(item => item.Id != i.ParentId)).ToList() : allSelectedItems.Where(i => i.ParentId == parentId).ToList();

            // Products already sitting under the target whose product matches one on this level;
            // any such match refuses the whole add.
            var unableToAddItemsToItself = model.TreeItems.OfType<ExternalHierarchyTreeItemProduct>().Where(p => p.ParentId == selectedNode?.Id).Where(p => elementsOfCurrentLevel.Any(i => i.Id == p.Product.Id)).ToList<ExternalHierarchyTreeItem>();

            if (selectedNode != null && unableToAddItemsToItself.Contains(selectedNode))
            {
                GuiUtil.ShowErrorMessage(form, Resources.ExternalHierarchyUnableToAddGroupToItself);
                return false;
            }

            if (unableToAddItemsToItself.Count > 0)
            {
                // When the target is root, the message names the root group instead.
                GuiUtil.ShowInfoMessage(form, string.Format(Resources.ExternalHierarchyUnableToAddItems, selectedNode != null ? selectedNode.FullName : Data.ProductGroup.rootGroupName));
                return false;
            }
            

            // Bindings are suspended while many items are added, then refreshed once by
            // ResetBindings.
            model.TreeItems.RaiseListChangedEvents = false;
            var groups = elementsOfCurrentLevel.Where(e => e is ProductGroup).ToArray();
            var allAdded = true;
            foreach (var g in groups)
            {
                // Reuses a group with the same name under the same target if one exists, so
                // repeated adds merge into it.
                var group = CreateTreeItemAndAddToListByGroupName(g.NameLocal, selectedNode?.Id);
                // The recursive call is written first so it always runs, even after an earlier
                // level has failed.
                allAdded = AddSelectedProductsAndGroups(group, allSelectedItems, g.Id) && allAdded;
            }

            // Everything that is not a group is cast to Product, so the picked list must hold only
            // these two kinds.
            foreach (var p in elementsOfCurrentLevel.Where(e => e.NotIn(groups)))
            {
                CreateTreeItemAndAddToListByProduct((Product)p, selectedNode?.Id);
            }

            model.TreeItems.RaiseListChangedEvents = true;
            model.TreeItems.ResetBindings();

            model.IsChanged = true;
            return allAdded;
        }

        public void AddNewGroup(ExternalHierarchyTreeItem selectedNode)
        {
            var form = new ExternalHierarchyCreateGroupForm();

            form.AddGroupsHierarchy(model.TreeItems.OfType<ExternalHierarchyTreeItemGroup>().ToList());
            // A selected product makes its parent the default parent for the new group.
            form.ParentGroup = GetSelectedGroup(selectedNode);
            var result = form.ShowDialog(this.form);
            if (result != DialogResult.OK)
            {
                return;
            }

            // The dialog reports root as Guid.Empty, which is stored as a null parent.
            CreateTreeItemAndAddToListByGroupName(form.GroupName, form.ParentGroup == Guid.Empty ? null : form.ParentGroup);
            model.IsChanged = true;
        }

        public bool ForceUploadToBraratroBiz()
        {
            var helper = new AsyncCallHelper(MainFormInstance.MainForm);
            var method = ServiceClientFactory.ExternalHierarchyService.ForceUploadToBraratroBiz();
            // Returns the helper's result for the service call; this method does not save first.
            return helper.Call(method);
        }

        public bool SaveBeforeForceUploadToBraratroBizIfNeeded()
        {
            if (!model.IsChanged)
            {
                return true;
            }

            // Unsaved edits must be stored before the upload, so the user confirms the save or the
            // upload is abandoned.
            if (GuiUtil.ShowOkCancelMessageBox(form, Resources.ChangesWillBeSavedBeforeForceUploadConfirmMessage) == DialogResult.OK)
            {
                SaveData(false);
                // SaveData leaves IsChanged set when the service call fails, so this reports
                // whether the save actually worked.
                return !model.IsChanged;
            }

            return false;
        }

        public void SaveData(bool close)
        {
            // The entity's list is rebuilt from scratch, so items removed in the editor disappear
            // from the saved hierarchy.
            externalHierarchy.Hierarchy.Clear();
            foreach (var treeItem in model.TreeItems)
            {
                externalHierarchy.Hierarchy.Add(CreateExternalHierarchyItemByTreeItem(treeItem));
            }

            var helper = new AsyncCallHelper(MainFormInstance.MainForm);
            var method = ServiceClientFactory.ExternalHierarchyService.UpdateExternalHierarchy(new ByValue<ExternalHierarchy>(externalHierarchy));
            var result = helper.Call(method);

            // On failure the flag stays set and the tab stays open, keeping the edits.
            if (!result)
            {
                return;
            }

            model.IsChanged = false;
            if (close)
            {
                Close();
            }
        }

        public void LoadData()
        {
            externalHierarchy = EntityManager.INSTANCE.GetSingleton<ExternalHierarchy>(true);
            if (externalHierarchy == null)
            {
                return;
            }

            model.TreeItems.RaiseListChangedEvents = false;
            // Groups are added before products, so in the list each group comes ahead of every
            // product.
            externalHierarchy.Hierarchy.OfType<ExternalHierarchyGroup>().ForEach(CreateTreeItemAndAddToListByExternalGroup);
            externalHierarchy.Hierarchy.OfType<ExternalHierarchyProduct>().ForEach(CreateTreeItemAndAddToListByExternalProduct);
            model.TreeItems.RaiseListChangedEvents = true;
            model.TreeItems.ResetBindings();

            // Repairs parent links and orders; IsChanged is cleared afterwards, so these repairs
            // alone don't count as edits.
            UpdateTreeItemsIfNeeded();

            model.IsChanged = false;
        }

        public void DeleteSelectedItems(IList<ExternalHierarchyTreeItem> selectedNodes)
        {
            if (selectedNodes == null || selectedNodes.Count == 0)
            {
                return;
            }

            if (GuiUtil.ShowYesNoMessageBox(form, Resources.ExternalHierarchyDeleteItem) != DialogResult.Yes)
            {
                return;
            }

            this.DeleteSelectedItemsWithNoRequest(selectedNodes);
        }

        /// <summary>
        /// Removes each selected node with its whole subtree, then renumbers the siblings left
        /// behind. Example: a folder with orders 0,1,2,3 loses the order 1 item, and the rest
        /// become 0,1,2.
        /// </summary>
        private void DeleteSelectedItemsWithNoRequest(IList<ExternalHierarchyTreeItem> selectedNodes)
        {
            model.TreeItems.RaiseListChangedEvents = false;

            foreach (var item in selectedNodes)
            {
                DeleteItemsRecursive(item);
            }

            // Grouping by ParentId renumbers each affected folder once, however many of its items
            // were deleted.
            foreach (var group in selectedNodes.GroupBy(g => g.ParentId))
            {
                RecalculateOrderNodesByParentId(group.First().ParentId);
            }

            model.TreeItems.RaiseListChangedEvents = true;
            model.TreeItems.ResetBindings();
            model.IsChanged = true;
        }

        public void Close()
        {
            TabManager.INSTANCE.DeleteCurrentTab();
        }

        public bool CanClose()
        {
            if (!model.IsChanged)
            {
                return true;
            }

            // Cancel is the default button. Yes saves, No discards the changes and allows closing,
            // and Cancel keeps the tab open.
            var dialogResult = GuiUtil.ShowMessageBox(form, Resources.ExternalHierarchySaveDataBeforeClose, GuiCommon.Properties.Resources.SaveDataCaption,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            if (dialogResult == DialogResult.Yes)
            {
                SaveData(false);
                return !model.IsChanged;
            }

            return dialogResult != DialogResult.Cancel;
        }

        public void MoveNodeDown(ExternalHierarchyTreeItem selectedNode)
        {
            if (selectedNode == null)
            {
                return;
            }

            // Siblings of the same item type are used, so groups and products are reordered
            // separately.
            var nodes = GetOrderedItemsOfCurrentGroup(selectedNode);

            var selectedIndex = nodes.IndexOf(selectedNode);
            // Swaps Order values with the next sibling; the last item stays put. Example: with
            // orders 0,1,2, the item at 1 takes 2 and its neighbour takes 1.
            if (selectedIndex != nodes.Count - 1)
            {
                var order = selectedNode.Order;
                selectedNode.Order = nodes[selectedIndex + 1].Order;
                nodes[selectedIndex + 1].Order = order;
            }

            model.IsChanged = true;
        }

        public void MoveNodeUp(ExternalHierarchyTreeItem selectedNode)
        {
            if (selectedNode == null)
            {
                return;
            }
            var nodes = GetOrderedItemsOfCurrentGroup(selectedNode);

            var selectedIndex = nodes.IndexOf(selectedNode);
            // Swaps with the previous sibling; the first item stays put.
            if (selectedIndex != 0)
            {
                var order = selectedNode.Order;
                selectedNode.Order = nodes[selectedIndex - 1].Order;
                nodes[selectedIndex - 1].Order = order;
            }

            model.IsChanged = true;
        }

        public void MoveSelectedItems(IList<ExternalHierarchyTreeItem> selectedNodes)
        {
            var chooseGroupForm = new ChooseExternalHierarchyGroupForm();
            var parentGroups = model.TreeItems.OfType<ExternalHierarchyTreeItemGroup>().ToList();
            chooseGroupForm.AddGroupsHierarchy(parentGroups);
            var result = chooseGroupForm.ShowDialog(form);
            if (result != DialogResult.OK)
            {
                return;
            }

            var selectedNodeIds = selectedNodes.Select(n => n.Id).ToList();
            // A destination of root has no matching group, so the ancestor check below is skipped.
            var destinationFolder = parentGroups.SingleOrDefault(n => n.Id == chooseGroupForm.ParentGroup);
            if (destinationFolder != null)
            {
                ExternalHierarchyTreeItemGroup parentFolder = destinationFolder;
                // Walks up from the destination through its ancestors; if the destination or any
                // ancestor is being moved, the move would put a group inside itself and is
                // refused.
                while (parentFolder != null)
                {
                    if (selectedNodeIds.Contains(parentFolder.Id))
                    {
                        GuiUtil.ShowErrorMessage(MainFormInstance.MainForm, NomenclatureManagement.Properties.Resources.ImpossibleToMoveGroupText);
                        return;
                    }

                    parentFolder = parentGroups.SingleOrDefault(n => n.Id == parentFolder.ParentId);
                }
            }

            // Both the old parents and the destination are renumbered, because moved items keep
            // their old Order values.
            var parentIdsToUpdateChildOrder = selectedNodes.Select(n => n.ParentId).Union(chooseGroupForm.ParentGroup.AsSequence()).ToArray();
            foreach (var selectedNode in selectedNodes)
            {
                selectedNode.ParentId = chooseGroupForm.ParentGroup;
            }

            parentIdsToUpdateChildOrder.ForEach(RecalculateOrderNodesByParentId);
            model.IsChanged = true;
            model.TreeItems.ResetBindings();
        }

        public void CloseWithoutSave()
        {
            if (GuiUtil.ShowYesNoMessageBox(form, Resources.ExternalHierarchyAllUnsavedDataWillBeDisposed) == DialogResult.No)
            {
                return;
            }
            // Clearing the flag lets a later CanClose check pass without asking to save.
            model.IsChanged = false;
            Close();
        }

        /// <summary>
        /// Finds the group a new item should go into: a group is used as is, a product gives its
        /// parent, and nothing selected gives null for root.
        /// </summary>
        private static Guid? GetSelectedGroup(ExternalHierarchyTreeItem selectedNode)
        {
            if (selectedNode == null)
            {
                return null;
            }

            if (selectedNode is ExternalHierarchyTreeItemGroup)
            {
                return selectedNode.Id;
            }
            return selectedNode.ParentId;
        }

        private void DeleteItemsRecursive(ExternalHierarchyTreeItem selectedNode)
        {
            // The Id check stops endless recursion on an item listed as its own parent. Children
            // are removed before their parent, depth first.
            var nodesForDelete = model.TreeItems.Where(i => i.ParentId == selectedNode.Id && i.Id != selectedNode.Id).ToList();
            foreach (var node in nodesForDelete)
            {
                DeleteItemsRecursive(node);
            }

            // A node may already have been removed as a descendant of another selected node.
            if (model.TreeItems.Contains(selectedNode))
            {
                model.TreeItems.Remove(selectedNode);
            }
        }

        private List<ExternalHierarchyTreeItem> GetOrderedItemsOfCurrentGroup(ExternalHierarchyTreeItem selectedNode)
        {
            // Only items of exactly the same runtime type under the same parent count as siblings
            // here, sorted by Order.
            return model.TreeItems.Where(i => i.GetType() == selectedNode.GetType() && i.ParentId == selectedNode.ParentId).OrderBy(i => i.Order).ToList();
        }

        /// <summary>
        /// Converts one tree item back into a stored entity. Any item that is not a group must be a
        /// product tree item, or the cast throws.
        /// </summary>
        private static ExternalHierarchyTreeEntity CreateExternalHierarchyItemByTreeItem(ExternalHierarchyTreeItem treeItem)
        {
            ExternalHierarchyTreeEntity externalItem;
            // Guid.Empty is treated as root and stored as a null parent.
            var parentId = treeItem.ParentId == Guid.Empty ? null : treeItem.ParentId;
            if (treeItem is ExternalHierarchyTreeItemGroup)
            {
                externalItem = new ExternalHierarchyGroup(treeItem.Id, treeItem.Order, parentId, treeItem.AdditionalInfo);
            }
            else
            {
                var productTreeItem = (ExternalHierarchyTreeItemProduct) treeItem;
                externalItem = new ExternalHierarchyProduct( treeItem.Id, treeItem.Order, parentId, treeItem.AdditionalInfo, productTreeItem.Product)
                {
                    NeedUpdateByNomenclature = productTreeItem.NeedUpdateByNomenclature
                };
            }

            externalItem.Name = treeItem.FullName;
            externalItem.Description = treeItem.Description;
            externalItem.Tags = treeItem.Tags;
            externalItem.SeoDescription = treeItem.SeoDescription;
            externalItem.SeoKeywords = treeItem.SeoKeywords;
            externalItem.SeoText = treeItem.SeoText;
            externalItem.SeoTitle = treeItem.SeoTitle;
            // At most one image is stored, taken from the item's ImageId.
            externalItem.Images.Clear();
            if (treeItem.ImageId != null)
            {
                externalItem.Images.Add(new ExternalHierarchyTreeEntityImage(new SavedImageInfo(treeItem.ImageId.Value)));
            }

            return externalItem;
        }

        /// <summary>
        /// With NeedUpdateByNomenclature set, name and description come from the linked product,
        /// and the stored description is kept only when the product's is blank. Otherwise the
        /// stored values win and the product fills in any blanks. Num, price and deleted state
        /// always come from the product.
        /// </summary>
        private void CreateTreeItemAndAddToListByExternalProduct(ExternalHierarchyProduct product)
        {
            var nomenclatureProduct = product.Product;
            var treeItemProduct = new ExternalHierarchyTreeItemProduct
            {
                Id = product.Id,
                FullName = product.NeedUpdateByNomenclature ?
                    nomenclatureProduct.GetFullNameOrLocal() :
                    product.Name.IsNullOrWhiteSpace() ? nomenclatureProduct.GetFullNameOrLocal() : product.Name,
                ProductName = nomenclatureProduct.NameLocal,
                Num = nomenclatureProduct.Num,
                Deleted = nomenclatureProduct.Deleted,
                ParentId = product.ParentId,
                Order = product.Order,
                Price = nomenclatureProduct.SalePrice,
                AdditionalInfo = product.AdditionalInfo,
                Tags = product.Tags,
                Description = product.NeedUpdateByNomenclature ?
                    (nomenclatureProduct.Description.IsNullOrWhiteSpace() ? product.Description : nomenclatureProduct.Description) :
                    (product.Description.IsNullOrWhiteSpace() ? nomenclatureProduct.Description : product.Description),
                Product = nomenclatureProduct,
                SeoDescription = product.SeoDescription,
                SeoText = product.SeoText,
                SeoKeywords = product.SeoKeywords,
                SeoTitle = product.SeoTitle,
                NeedUpdateByNomenclature = product.NeedUpdateByNomenclature
            };

            UpdateImageByExternalTreeEntity(product, treeItemProduct);
            model.TreeItems.Add(treeItemProduct);
        }

        private void CreateTreeItemAndAddToListByExternalGroup(ExternalHierarchyTreeEntity group)
        {
            var treeItemGroup = new ExternalHierarchyTreeItemGroup
            {
                Id = group.Id,
                FullName = group.Name,
                ParentId = group.ParentId,
                Order = group.Order,
                AdditionalInfo = group.AdditionalInfo,
                Description = group.Description,
                Tags = group.Tags,
                SeoDescription = group.SeoDescription,
                SeoKeywords = group.SeoKeywords,
                SeoText = group.SeoText,
                SeoTitle = group.SeoTitle
            };
            UpdateImageByExternalTreeEntity(group, treeItemGroup);
            model.TreeItems.Add(treeItemGroup);
        }

        private void UpdateImageByExternalTreeEntity(ExternalHierarchyTreeEntity entity, ExternalHierarchyTreeItem treeItem)
        {
            // Only the first image is used; if there is none, or it has no image, ImageId is
            // cleared.
            var image = entity.Images.FirstOrDefault();
            if (image != null && image.Image != null)
            {
                treeItem.ImageId = image.Image.ImageId;
            }
            else
            {
                treeItem.ImageId = null;
            }
        }

        private void CreateTreeItemAndAddToListByProduct(Product product, Guid? parentId)
        {
            // The same product under the same parent is added only once, so repeated adds are
            // ignored.
            var addedItem = model.TreeItems.OfType<ExternalHierarchyTreeItemProduct>().Any(i => i.ParentId == parentId && i.Product.Id == product.Id);
            if (addedItem)
            {
                return;
            }
            var treeItemProduct = new ExternalHierarchyTreeItemProduct
            {
                Id = Guid.NewGuid(),
                FullName = string.IsNullOrEmpty(product.FullName) ? product.NameLocal : product.FullName,
                ProductName = product.NameLocal,
                Num = product.Num,
                Deleted = product.Deleted,
                ParentId = parentId,
                Price = product.SalePrice,
                Order = GetAllItemsInFolderByParentId(parentId).Count,
                Description = product.Description,
                Product = product
            };
            
            model.TreeItems.Add(treeItemProduct);
        }

        private ExternalHierarchyTreeItemGroup CreateTreeItemAndAddToListByGroupName(string groupName, Guid? parentGroup)
        {
            // Same name under the same parent returns the existing group instead of a duplicate.
            var existingGroup = model.TreeItems.OfType<ExternalHierarchyTreeItemGroup>().FirstOrDefault(i => i.ParentId == parentGroup && i.FullName == groupName);
            if (existingGroup != null)
            {
                return existingGroup;
            }

            var treeItem = new ExternalHierarchyTreeItemGroup
            {
                Id = Guid.NewGuid(),
                FullName = groupName,
                ParentId = parentGroup,
                Order = 0
            };
            // The new group goes first at Order 0, so every item already in the folder moves down
            // one. Example: orders 0,1 become 1,2.
            var folderItems = GetAllItemsInFolderByParentId(parentGroup);
            foreach (var item in folderItems)
            {
                item.Order ++;
            }

            model.TreeItems.Add(treeItem);
            return treeItem;
        }

        private IList<ExternalHierarchyTreeItem> GetAllItemsInFolderByParentId(Guid? parentId)
        {
            // Groups and products together, sorted by Order.
            return model.TreeItems.Where(i => i.ParentId == parentId).OrderBy(i => i.Order).ToList();
        }

        public void EditNode(ExternalHierarchyTreeItem record)
        {
            // The item editor works on the shared model and the chosen record; the using block
            // disposes the dialog once it closes.
            using (var editor = new ExternalHierarchyItemEditor(new ExternalHierarchyItemEditorModel(model, record)))
            {
                editor.ShowDialog(MainFormInstance.MainForm);
            }
        }

        /// <summary>
        /// Renumbers a folder's items 0,1,2… while keeping their relative order. Example: orders
        /// 2,5,9 become 0,1,2.
        /// </summary>
        private void RecalculateOrderNodesByParentId(Guid? parentId)
        {
            var order = 0;
            GetAllItemsInFolderByParentId(parentId).ForEach(i => i.Order = order++);
        }

        private void UpdateTreeItemsIfNeeded()
        {
            // Guid.Empty parents and items listed as their own parent are moved to root, so every
            // parent link ends at null or another item.
            model.TreeItems.ForEach(i => i.ParentId = i.ParentId == Guid.Empty ? null : i.ParentId);
            model.TreeItems.ForEach(i => i.ParentId = i.ParentId == i.Id ? null : i.ParentId);

            // A folder is renumbered only when all its orders are 0 or any is negative. Example:
            // -1,0,5 become 0,1,2. When all are 0 the sort keeps list order, so groups come before
            // products.
            foreach (var group in model.TreeItems.GroupBy(i => i.ParentId).ToArray().Where(group => group.All(i => i.Order == 0) || group.Any(i => i.Order < 0)))
            {
                var order = 0;
                group.OrderBy(g => g.Order).ForEach(i => i.Order = order++);
            }
        }
    }
}
