// Part of the back-office server stand-in: the image store.
using System;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Server
{
    public class ImageService
    {
        private readonly ServerData data;

        public ImageService(ServerData data)
        {
            this.data = data;
        }

        public IServiceMethodCall<StoredImage> GetImage(Guid? imageId)
        {
            return new InProcessCall<StoredImage>(() => imageId.HasValue && data.Entities.TryGetValue(imageId.Value, out var entity)
                ? (StoredImage)entity
                : throw new BrarovoException("No such image."));
        }

        public IServiceMethodCall SaveImage(StoredImage image)
        {
            return new InProcessCall(() => data.Entities[image.Id] = image);
        }
    }
}
