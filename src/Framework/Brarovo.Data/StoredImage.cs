using System;

namespace Brarovo.Data
{
    /// <summary>An image kept by the server's image store.</summary>
    public class StoredImage : PersistedEntity
    {
        public Guid ImageId => Id;

        /// <summary>The image file's bytes.</summary>
        public byte[] Data { get; set; }
    }
}
