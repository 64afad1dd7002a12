/*
 * Base for stored entities: identity is the Id alone, so Deleted and every other property play no
 * part in Equals or GetHashCode.
 */
using System;

namespace Brarovo.Data
{
    public abstract class PersistedEntity : IDeletable
    {
        protected PersistedEntity()
        {
        }

        protected PersistedEntity(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; set; }

        public bool Deleted { get; set; }

        /// <summary>
        /// Two entities never given an Id both hold Guid.Empty and compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as PersistedEntity;
            return other != null && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
