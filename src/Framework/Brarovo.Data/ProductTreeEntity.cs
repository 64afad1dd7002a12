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

        public string NameLocal => Name?.ToString();

        public ProductGroup Parent { get; set; }

        /// <summary>The id of the group this node is in; Guid.Empty, the id of the tree's top, at the top.</summary>
        public Guid? ParentId => Parent?.Id ?? Guid.Empty;

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
