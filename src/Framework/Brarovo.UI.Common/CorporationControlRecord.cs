/*
 * Adapts any persisted entity to a tree row; an entity that is not corporated gets no parent and
 * no name, and Type is the entity's runtime class name.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    public class CorporationControlRecord
    {
        public CorporationControlRecord(PersistedEntity entity)
        {
            Entity = entity;
        }

        public PersistedEntity Entity { get; set; }

        public Guid Id => Entity.Id;

        public Guid? ParentId => (Entity as CorporatedEntity)?.Parent?.Id;

        public string Name => (Entity as CorporatedEntity)?.NameLocal;

        public string Type => Entity.GetType().Name;
    }
}
