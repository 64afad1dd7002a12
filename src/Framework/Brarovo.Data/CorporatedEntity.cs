/*
 * Base for named entities linked into a parent chain; corporations, legal persons and departments
 * derive from it.
 */
using System.Collections.Generic;

namespace Brarovo.Data
{
    public abstract class CorporatedEntity : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        public CorporatedEntity Parent { get; set; }

        /// <summary>
        /// Lazily yields ancestors nearest first, excluding this entity. It expects the chain to
        /// end in a null Parent.
        /// </summary>
        public IEnumerable<CorporatedEntity> GetAllParents()
        {
            for (var parent = Parent; parent != null; parent = parent.Parent)
            {
                yield return parent;
            }
        }

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
