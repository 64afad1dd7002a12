/*
 * A persisted flat list of tree nodes, linked to each other through their ParentId values.
 */
using System.Collections.Generic;

namespace Brarovo.Data
{
    public class ExternalHierarchy : PersistedEntity
    {
        public IList<ExternalHierarchyTreeEntity> Hierarchy { get; set; } = new List<ExternalHierarchyTreeEntity>();
    }
}
