/*
 * A node of the external hierarchy bound to a product. The product is fixed at construction, while
 * the update flag stays settable.
 */
using System;

namespace Brarovo.Data
{
    public class ExternalHierarchyProduct : ExternalHierarchyTreeEntity
    {
        public ExternalHierarchyProduct(Guid id, int order, Guid? parentId, string additionalInfo, Product product)
            : base(id, order, parentId, additionalInfo)
        {
            Product = product;
        }

        public Product Product { get; private set; }

        public bool NeedUpdateByNomenclature { get; set; }
    }
}
