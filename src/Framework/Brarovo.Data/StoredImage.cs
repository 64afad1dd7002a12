using System;

namespace Brarovo.Data
{
    public class StoredImage : PersistedEntity
    {
        /// <summary>
        /// An alias for Id; the image id and the entity id are the same value.
        /// </summary>
        public Guid ImageId => Id;

        public byte[] Data { get; set; }
    }
}
