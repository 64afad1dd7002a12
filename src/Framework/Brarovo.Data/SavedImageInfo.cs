using System;

namespace Brarovo.Data
{
    /// <summary>A reference to an image of the server's image store.</summary>
    public class SavedImageInfo
    {
        public SavedImageInfo(Guid imageId)
        {
            ImageId = imageId;
        }

        public Guid ImageId { get; private set; }
    }
}
