using System;

namespace Brarovo.Data
{
    /// <summary>A dish of the external menu: a product of the nomenclature.</summary>
    public class ExternalHierarchyProduct : ExternalHierarchyTreeEntity
    {
        public ExternalHierarchyProduct(Guid id, int order, Guid? parentId, string additionalInfo, Product product)
            : base(id, order, parentId, additionalInfo)
        {
            Product = product;
        }

        public Product Product { get; private set; }

        /// <summary>The name and description follow those of the product.</summary>
        public bool NeedUpdateByNomenclature { get; set; }
    }
}
