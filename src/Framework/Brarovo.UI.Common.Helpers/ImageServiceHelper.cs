/*
 * Loads and stores images through the image service by id, keeping the raw bytes next to the
 * decoded image so they can be saved back unchanged.
 */
using System;
using System.Drawing;
using System.IO;
using Brarovo.Common.Ui.Helpers;
using Brarovo.Data;

namespace Brarovo.UI.Common.Helpers
{
    public static class ImageServiceHelper
    {
        public static ImageData LoadImageFromServer(Guid? imageId)
        {
            var stored = ServiceClientFactory.ImageService.GetImage(imageId).CallSync();
            // The memory stream stays open, as an image made by Image.FromStream needs its stream
            // for its whole lifetime.
            return new ImageData(Image.FromStream(new MemoryStream(stored.Data)), stored.Data);
        }

        public static void SaveImageToServer(Image image, byte[] rawData, string fileName, Guid? imageId, string ownerPath)
        {
            // Given raw bytes are stored as they are and the image is encoded only without them;
            // imageId must have a value or Value throws.
            var stored = new StoredImage { Id = imageId.Value, Data = rawData ?? image.ToBytes() };
            ServiceClientFactory.ImageService.SaveImage(stored).CallSync();
        }

        public class ImageData
        {
            public ImageData(Image image, byte[] rawData)
            {
                Image = image;
                RawData = rawData;
            }

            public Image Image { get; }

            public byte[] RawData { get; }
        }
    }
}
