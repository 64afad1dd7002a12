using System;

namespace Brarovo.Data
{
    public class ProductGroup : ProductTreeEntity
    {
        public ProductGroup()
        {
        }

        public ProductGroup(Guid id, LocalizableValue name) : base(id, name)
        {
        }
    }
}
