/*
 * Base for product tree nodes: a localizable name and an optional parent group.
 */
using System;

namespace Brarovo.Data
{
    public abstract class ProductTreeEntity : PersistedEntity
    {
        protected ProductTreeEntity()
        {
        }

        protected ProductTreeEntity(Guid id, LocalizableValue name) : base(id)
        {
            Name = name;
        }

        public LocalizableValue Name { get; set; }

        /// <summary>
        /// Null when Name is null, which ToString then returns as well.
        /// </summary>
        public string NameLocal => Name?.ToString();

        public ProductGroup Parent { get; set; }

        // The top of the tree is the group whose id is Guid.Empty.
        public Guid? ParentId => Parent?.Id ?? Guid.Empty;

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
