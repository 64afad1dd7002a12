/*
 * Returns the id under which an image was saved.
 */
using System;

namespace Brarovo.Data
{
    public class SavedImageInfo
    {
        public SavedImageInfo(Guid imageId)
        {
            ImageId = imageId;
        }

        public Guid ImageId { get; private set; }
    }
}
