/*
 * A group node of the external hierarchy; it adds nothing to the base node.
 */
using System;

namespace Brarovo.Data
{
    public class ExternalHierarchyGroup : ExternalHierarchyTreeEntity
    {
        public ExternalHierarchyGroup(Guid id, int order, Guid? parentId, string additionalInfo) : base(id, order, parentId, additionalInfo)
        {
        }
    }
}
