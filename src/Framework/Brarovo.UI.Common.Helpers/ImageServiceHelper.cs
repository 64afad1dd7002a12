using System;
using System.Drawing;
using System.IO;
using Brarovo.Data;

namespace Brarovo.UI.Common.Helpers
{
    public static class ImageServiceHelper
    {
        /// <summary>An image of the server's image store.</summary>
        public static ImageData LoadImageFromServer(Guid? imageId)
        {
            var stored = ServiceClientFactory.ImageService.GetImage(imageId).CallSync();
            return new ImageData(Image.FromStream(new MemoryStream(stored.Data)));
        }

        public class ImageData
        {
            public ImageData(Image image)
            {
                Image = image;
            }

            public Image Image { get; }
        }
    }
}
