using System;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    /// <summary>A row of a tree of the corporation's parts: the part it is about, under the row of the part it belongs to.</summary>
    public class CorporationControlRecord
    {
        public CorporationControlRecord(PersistedEntity entity)
        {
            Entity = entity;
        }

        public PersistedEntity Entity { get; set; }

        /// <summary>The key of the row: the Id of its part.</summary>
        public Guid Id => Entity.Id;

        /// <summary>The key of the row above: the Id of the part this one belongs to; null at the top.</summary>
        public Guid? ParentId => (Entity as CorporatedEntity)?.Parent?.Id;

        public string Name => (Entity as CorporatedEntity)?.NameLocal;

        /// <summary>The kind of the part, such as Department.</summary>
        public string Type => Entity.GetType().Name;
    }
}
