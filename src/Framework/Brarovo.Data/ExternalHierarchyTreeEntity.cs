/*
 * Base node of an external hierarchy. Identity, sort order, parent link and extra info are fixed
 * at construction, while the display texts, search-engine texts and image list stay editable.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    public abstract class ExternalHierarchyTreeEntity
    {
        protected ExternalHierarchyTreeEntity(Guid id, int order, Guid? parentId, string additionalInfo)
        {
            Id = id;
            Order = order;
            ParentId = parentId;
            AdditionalInfo = additionalInfo;
        }

        public Guid Id { get; private set; }

        public int Order { get; private set; }

        /// <summary>
        /// Links to the parent by id rather than by reference, which lets nodes be stored as a flat
        /// list.
        /// </summary>
        public Guid? ParentId { get; private set; }

        public string AdditionalInfo { get; private set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Tags { get; set; }

        public string SeoDescription { get; set; }

        public string SeoKeywords { get; set; }

        public string SeoText { get; set; }

        public string SeoTitle { get; set; }

        public IList<ExternalHierarchyTreeEntityImage> Images { get; private set; } = new List<ExternalHierarchyTreeEntityImage>();
    }
}
