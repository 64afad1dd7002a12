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

        public Guid? ParentId => Parent?.Id;

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
