/*
 * Holds an editable copy of one external menu tree item's fields. The editor can change them
 * without touching the item until Save copies them back and marks the owning hierarchy model
 * changed. Each setter passes its property name to Changed; these are the names the controller
 * checks in PropertyChanged. The image is buffered into memory, keeping both the raw bytes and a
 * decoded Image, and each new image gets a fresh Guid. Validation requires a non-blank Name and
 * shows an information note for the nomenclature flag.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System;
using System.Drawing;
using Brarovo.Framework.Attributes.DataBinding;
using Brarovo.UI.Common.EditRecords;
using Brarovo.GuiCommon;
using DevExpress.XtraEditors.DXErrorProvider;
using Brarovo.UI.Validation;
using Brarovo.Framework.Common;
using Brarovo.Data;
using Brarovo.Licensing;

namespace Brarovo.UI.MenuManagement
{
    /// <summary>
    /// Модель формы редактирования элемента стороннего меню
    /// </summary>
    internal class ExternalHierarchyItemEditorModel : EditRecord, IDisposable
    {
        private string name;
        private Guid? imageId;
        /// <summary>
        /// The in-memory copy of the current image, kept open for as long as Image uses it.
        /// </summary>
        private Stream imageSourceStream;
        private string additionalInfo;
        private string tags;
        /// <summary>
        /// Null here lets the Description getter fall back to the product's description.
        /// </summary>
        private string description;
        /// <summary>
        /// Null means no parent, and Guid.Empty means the root group.
        /// </summary>
        private Guid? parentGroup;

        private string seoDescription;
        private string seoText;
        private string seoKeywords;
        private string seoTitle;
        private bool needUpdateByNomenclature;

        internal ExternalHierarchyItemEditorModel(ExternalHierarchyEditorModel externalHierarchyEditorModel, ExternalHierarchyTreeItem externalHierarchyTreeItem)
        {
            ExternalHierarchyTreeItem = externalHierarchyTreeItem;
            ExternalHierarchyEditorModel = externalHierarchyEditorModel;

            // A snapshot of the group items taken at construction. ParentGroupName searches it, so
            // groups added later are not seen.
            Groups = ExternalHierarchyEditorModel.TreeItems.OfType<ExternalHierarchyTreeItemGroup>().ToList();

            // Set through the field, so no Changed call is made for it.
            parentGroup = ExternalHierarchyTreeItem.ParentId;
            // Must be set before NeedUpdateByNomenclature is assigned below, because that setter
            // ignores non-products.
            IsProduct = externalHierarchyTreeItem is ExternalHierarchyTreeItemProduct;

            Name = externalHierarchyTreeItem.FullName;
            ImageId = externalHierarchyTreeItem.ImageId;

            AdditionalInfo = externalHierarchyTreeItem.AdditionalInfo;
            Tags = externalHierarchyTreeItem.Tags;

            Description = externalHierarchyTreeItem.Description;

            SeoDescription = ExternalHierarchyTreeItem.SeoDescription;
            SeoText = ExternalHierarchyTreeItem.SeoText;
            SeoKeywords = ExternalHierarchyTreeItem.SeoKeywords;
            SeoTitle = ExternalHierarchyTreeItem.SeoTitle;
            var product = externalHierarchyTreeItem as ExternalHierarchyTreeItemProduct;
            NeedUpdateByNomenclature = product!=null && product.NeedUpdateByNomenclature;

            // Called after all the starting values are assigned, so they act as the baseline
            // rather than edits.
            CancelChanging();
        }

        #region Queries

        public ExternalHierarchyTreeItem ExternalHierarchyTreeItem { get; private set; }
        public ExternalHierarchyEditorModel ExternalHierarchyEditorModel { get; private set; }

        public IEnumerable<ExternalHierarchyTreeItemGroup> Groups { get; private set; }

        public String Name
        {
            get => name;
            set
            {
                name = value;
                Changed("Name");
            }
        }

        public bool IsProduct { get; private set; }

        public Guid? ImageId
        {
            get => imageId;
            set
            {
                imageId = value;
                Changed("ImageId");
            }
        }

        public Image Image { get; private set; }

        public byte[] ImageRawData { get; private set; }

        public void UpdateImage(Stream imageStream)
        {
            //Очистить старый стрим!
            var previousImage = Image;
            // The previous stream is closed before the new one replaces it.
            imageSourceStream?.Close();
            imageSourceStream = imageStream;
            if (imageSourceStream != null)
            {
                var ms = new MemoryStream();
                // The incoming stream is copied into memory, and the raw bytes are kept for
                // upload. The caller's stream is then closed, so the model owns it.
                imageSourceStream.CopyTo(ms);
                ImageRawData = ms.ToArray();
                imageSourceStream.Close();
                imageSourceStream = ms;
                // CopyTo leaves the position at the end, so it is reset before decoding. The
                // memory stream stays open because Image.FromStream needs the stream for the whole
                // life of the Image.
                ms.Position = 0;
                Image = Image.FromStream(imageSourceStream);
                ImageId = Guid.NewGuid();
            }
            else
            {
                Image = null;
                ImageRawData = null;
                ImageId = null;
            }
            // The old Image is disposed only after the new one has been built.
            previousImage?.Dispose();
            Changed("UpdateImage");
        }

        public String AdditionalInfo
        {
            get => additionalInfo;
            set
            {
                additionalInfo = value;
                Changed("AdditionalInfo");
            }
        }

        public String Tags
        {
            get => tags;
            set
            {
                tags = value;
                Changed("Tags");
            }
        }

        public String Description
        {
            // With no description of its own, a product item shows its product's description. Save
            // writes the field, not this fallback.
            get => description == null && ExternalHierarchyTreeItem is ExternalHierarchyTreeItemProduct ? ((ExternalHierarchyTreeItemProduct)ExternalHierarchyTreeItem).Product.Description : description;
            set
            {
                description = value;
                Changed("Description");
            }
        }

        public string DishType
        {
            get
            {
                return !IsProduct ? Brarovo.GuiCommon.Properties.Resources.ExternalItemTypeGroup : Brarovo.GuiCommon.Properties.Resources.ExternalItemTypeDish;
            }
        }

        public Guid? ParentGroup
        {
            get => parentGroup;
            set
            {
                parentGroup = value;
                Changed("ParentGroup");
            }
        }

        public string ParentGroupName
        {
            get
            {
                // Null gives "", Guid.Empty gives the root group name, a known group gives its
                // FullName, and an unknown id gives "". SingleOrDefault throws if two groups share
                // an Id.
                if (!parentGroup.HasValue)
                {
                    return "";
                }
                if (parentGroup == Guid.Empty)
                {
                    return ProductGroup.rootGroupName;
                }
                var group = Groups.SingleOrDefault(g => g.Id == parentGroup);
                if (group != null)
                {
                    return group.FullName;
                }
                return "";
            }
        }

        public string SeoDescription
        {
            get => seoDescription;
            set
            {
                seoDescription = value;
                Changed("SeoDescription");
            }
        }

        public string SeoText
        {
            get => seoText;
            set
            {
                seoText = value;
                Changed("SeoText");
            }
        }

        public string SeoKeywords
        {
            get => seoKeywords;
            set
            {
                seoKeywords = value;
                Changed("SeoKeywords");
            }
        }

        public string SeoTitle
        {
            get => seoTitle;
            set
            {
                seoTitle = value;
                Changed("SeoTitle");
            }
        }

        public bool NeedUpdateByNomenclature
        {
            // Always false for group items, whatever the stored field holds.
            get => IsProduct && needUpdateByNomenclature;
            set
            {
                if (!IsProduct)
                {
                    return;
                }
                needUpdateByNomenclature = value;
                Changed("NeedUpdateByNomenclature");
            }
        }
        #endregion

        internal void Save()
        {
            // Writes the backing fields directly, so a null description stays null instead of
            // taking the product's text.
            ExternalHierarchyTreeItem.FullName = name;
            ExternalHierarchyTreeItem.Description = description;
            ExternalHierarchyTreeItem.ImageId = imageId;

            ExternalHierarchyTreeItem.SeoDescription = SeoDescription;
            ExternalHierarchyTreeItem.SeoText = SeoText;
            ExternalHierarchyTreeItem.SeoKeywords = SeoKeywords;
            ExternalHierarchyTreeItem.SeoTitle = SeoTitle;
            // The parent is not written when it equals the item's own Id, so the item never
            // becomes its own parent.
            if (ExternalHierarchyTreeItem.Id != ParentGroup)
            {
                ExternalHierarchyTreeItem.ParentId = ParentGroup;
            }

            ExternalHierarchyTreeItem.AdditionalInfo = additionalInfo;
            ExternalHierarchyTreeItem.Tags = tags;

            if(IsProduct)
            {
                ((ExternalHierarchyTreeItemProduct)ExternalHierarchyTreeItem).NeedUpdateByNomenclature = NeedUpdateByNomenclature;
            }

            // Marks the owning hierarchy model changed so its own save picks up this edit.
            ExternalHierarchyEditorModel.IsChanged = true;
        }

        internal void ResetParent()
        {
            ParentGroup = ExternalHierarchyTreeItem.ParentId;
        }

        #region Validation

        public override void GetPropertyError(string propertyName, ErrorInfo info)
        {
            // A blank or whitespace Name is a critical error.
            if ("Name" == propertyName && string.IsNullOrWhiteSpace(Name))
            {
                info.ErrorType = ErrorType.Critical;
                info.ErrorText = Brarovo.GuiCommon.Properties.Resources.MissingNameOfDish;
            }

            // The information note is shown only when the property has no error.
            if (!info.HasError())
            {
                GetPropertyInformation(propertyName, info);
            }
        }

        private void GetPropertyInformation(string propertyName, ErrorInfo info)
        {
            if ("NeedUpdateByNomenclature" == propertyName)
            {
                info.ErrorType = ErrorType.Information;
                info.ErrorText = Brarovo.GuiCommon.Properties.Resources.ExternalMenuNeedUpdateInfo;
            }
        }

        #endregion

        /// <summary>
        /// Releases the decoded image and closes the buffered stream.
        /// </summary>
        public void Dispose()
        {
            Image?.Dispose();
            imageSourceStream?.Close();
        }
    }
}
