using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>A named part of the corporation: the corporation itself, a legal entity, a department.</summary>
    public abstract class CorporatedEntity : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        /// <summary>The part of the corporation this one belongs to; null for the corporation.</summary>
        public CorporatedEntity Parent { get; set; }

        /// <summary>The parts this one belongs to, the nearest first.</summary>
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
