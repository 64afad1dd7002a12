/*
 * Carries out the item editor's commands on ExternalHierarchyItemEditorModel: it saves the item,
 * first uploading the image when the model's ImageId is new and not null; it deletes the item and
 * its whole subtree from the owning hierarchy model; it loads, replaces or removes the image; and
 * it changes the parent group. It also listens to the model's PropertyChanged to keep
 * NeedUpdateByNomenclature in step with Name and Description. Turning the flag on copies the name
 * and description from the product, and a hand edit of either turns the flag off. An
 * EventSuppressor keeps that copy from counting as a hand edit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Attributes.DataBinding;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Brarovo.Common.Ui.Helpers;
using Brarovo.Common.Ui;

namespace Brarovo.UI.MenuManagement
{
    /// <summary>
    /// Контроллер формы редактирования элемента стороннего меню
    /// </summary>
    internal class ExternalHierarchyItemEditorController
    {
        #region Fields

        private readonly ExternalHierarchyItemEditorModel model;
        /// <summary>
        /// Active while UpdateByNomenclature runs, so the Name and Description changes it makes are
        /// not taken for user edits.
        /// </summary>
        private readonly EventSuppressor suppressor = new EventSuppressor();

        #endregion

        #region Constructor
        internal ExternalHierarchyItemEditorController(ExternalHierarchyItemEditorModel model)
        {
            this.model = model;

            model.PropertyChanged += Model_PropertyChanged;
        }

        #endregion Constructor

        #region Commands
        internal void Save()
        {
            // When nothing has changed, neither the image upload nor the model save happens.
            if (!model.IsChanged)
            {
                return;
            }

            // An image is uploaded only when the model's ImageId is not null and differs from the
            // id stored on the tree item. For example, stored X and model Y means an upload; when
            // the image has been removed, ImageId is null, so nothing is uploaded.
            var image = model.ImageId != model.ExternalHierarchyTreeItem.ImageId && model.ImageId != null ? model.Image : null;
            if (image != null)
            {
                // The path is built from the item Id and has the form
                // ExternalHierarchy.Hierarchy[id].Images[].Image.
                ImageServiceHelper.SaveImageToServer(
                    image,
                    model.ImageRawData,
                    null,
                    model.ImageId,
                    string.Format("{0}.{1}[{2}].{3}[].{4}",
                                  "ExternalHierarchy",
                                  "Hierarchy",
                                  model.ExternalHierarchyTreeItem.Id,
                                  "Images",
                                  "Image")
                    );
            }
            // The model copies ImageId onto the tree item, so the item points to the id the upload
            // used.
            model.Save();
        }

        internal bool DeleteFromTree()
        {
            var treeItem = model.ExternalHierarchyTreeItem;
            // Confirmation is asked only when the item has direct children. Cancel returns false
            // and removes nothing.
            if (model.ExternalHierarchyEditorModel.TreeItems.Any(e => e.ParentId == treeItem.Id))
            {
                if (XtraMessageBox.Show(Resources.DeleteExternalGroupAllert, Resources.DeleteExternalGroupAllertTitle,MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return false;
                }
            }
            // Removes the item and all of its descendants, then marks the owning hierarchy model
            // changed.
            DeleteFromTreeSilent(treeItem);
            model.ExternalHierarchyEditorModel.IsChanged = true;
            return true;
        }

        private void DeleteFromTreeSilent(ExternalHierarchyTreeItem externalHierarchyTreeItem)
        {
            // Recursive and depth-first, so children are removed before their parent. ToList
            // copies the children first, so removing from TreeItems does not change the sequence
            // being walked.
            model.ExternalHierarchyEditorModel.TreeItems.Where(e => e.ParentId == externalHierarchyTreeItem.Id).ToList().ForEach(DeleteFromTreeSilent);
            model.ExternalHierarchyEditorModel.TreeItems.Remove(externalHierarchyTreeItem);
        }

        #endregion Commands

        #region Queries
        internal IEnumerable<ExternalHierarchyTreeItemGroup> Groups
        {
            get { return model.Groups; }
        }
        #endregion Queries

        #region Загрузка изображения
        internal void LoadImage()
        {
            var imageId = model.ImageId;
            MemoryStream stream = null;
            if (imageId != null)
            {
                // Raw bytes are preferred; the decoded Image is converted back to bytes only when
                // no raw data came back.
                var loadedImage = ImageServiceHelper.LoadImageFromServer(imageId);
                if (loadedImage.RawData != null)
                {
                    stream = new MemoryStream(loadedImage.RawData);
                }
                else if (loadedImage.Image != null)
                {
                    stream = new MemoryStream(loadedImage.Image.ToBytes());
                }
            }
            // UpdateImage marks the model changed, so CancelChanging follows it to keep a merely
            // loaded image from counting as an edit.
            model.UpdateImage(stream);
            model.CancelChanging();
        }

        internal void UploadImage(Stream imageSource)
        {
            // The model takes the stream, copies it and closes it.
            model.UpdateImage(imageSource);
        }

        /// <summary>
        /// Null clears the image, its raw bytes and its ImageId.
        /// </summary>
        internal void DeleteImage()
        {
            model.UpdateImage(null);
        }
        #endregion Загрузка изображения

        #region Перемещение элемента
        internal void ChangeParent(Guid? parentGroup)
        {
            // Only the model changes here; the item's ParentId is written on Save, and ResetParent
            // puts back the item's current parent.
            model.ParentGroup = parentGroup;
        }

        internal string GetParentName()
        {
            return model.ParentGroupName;
        }

        internal void ResetParent()
        {
            model.ResetParent();
        }
        #endregion Перемещение элемента

        #region Обновлени из номенклатуры

        private void UpdateByNomenclature()
        {
            // Returns at once when the flag is off, which includes every group item because the
            // model's getter is false for non-products.
            if (!model.NeedUpdateByNomenclature)
            {
                return;
            }
            var treeItem = model.ExternalHierarchyTreeItem as ExternalHierarchyTreeItemProduct;
            if (treeItem == null)
            {
                return;
            }
            var product = treeItem.Product;
            // A null or whitespace FullName falls back to NameLocal; for example, a FullName of "
            // " gives NameLocal.
            model.Name = product.FullName.IsNullOrWhiteSpace() ? product.NameLocal : product.FullName;
            model.Description = product.Description;
        }

        #endregion

        #region Event Handlers
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A change of the flag runs the copy under the suppressor and stops there.
            if ("NeedUpdateByNomenclature" == e.PropertyName)
            {
                suppressor.Exec(UpdateByNomenclature);
                return;
            }

            // A Name or Description change made outside the suppressor clears the flag. That
            // raises the flag's change again, and UpdateByNomenclature then returns early because
            // the flag is now false.
            if (e.PropertyName.In("Name", "Description") && !suppressor.Suppress)
            {
                model.NeedUpdateByNomenclature = false;
            }
        }
        #endregion
    }
}
