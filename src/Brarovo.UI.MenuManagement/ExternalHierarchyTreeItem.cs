/*
 * Abstract base for the items shown in the external hierarchy tree, carrying an id, a nullable
 * ParentId link, and naming, ordering, image, tag, description and SEO fields. It implements the
 * DevExpress IDXDataErrorInfo interface with empty hooks, so items report no validation errors
 * unless a subclass overrides them.
 */
using System;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Brarovo.UI.MenuManagement {
    internal abstract class ExternalHierarchyTreeItem : IDXDataErrorInfo {
        public Guid Id { get; set; }
        public Guid? ParentId { get; set; }
        public string FullName { get; set; }
        public string ProductName { get; set; }
        public string Num { get; set; }
        public bool Deleted { get; set; }
        public int Order { get; set; }
        public Guid? ImageId { get; set; }
        public string Tags { get; set; }
        public string Description { get; set; }
        public string AdditionalInfo { get; set; }
        public string SeoDescription { get; set; }
        public string SeoText { get; set; }
        public string SeoKeywords { get; set; }
        public string SeoTitle { get; set; }

        /// <summary>
        /// Leaving info untouched reports no error for the named property.
        /// </summary>
        public virtual void GetPropertyError(string propertyName, ErrorInfo info) {
        }

        public virtual void GetError(ErrorInfo info) {
        }
    }
}
