using Brarovo.Data;

namespace Brarovo.UI.Common
{
    /// <summary>A row of a tree of the corporation's parts: the part it is about.</summary>
    public class CorporationControlRecord
    {
        public CorporationControlRecord(PersistedEntity entity)
        {
            Entity = entity;
        }

        public PersistedEntity Entity { get; set; }
    }
}
