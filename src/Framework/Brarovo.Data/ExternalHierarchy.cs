using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>The external (online) menu: groups and dishes built from the nomenclature, uploaded to BraratroBiz.</summary>
    public class ExternalHierarchy : PersistedEntity
    {
        /// <summary>The groups and dishes, each naming its parent group.</summary>
        public IList<ExternalHierarchyTreeEntity> Hierarchy { get; set; } = new List<ExternalHierarchyTreeEntity>();
    }
}
