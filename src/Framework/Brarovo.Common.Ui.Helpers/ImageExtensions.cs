/*
 * Encodes any image as PNG bytes through an in-memory stream, whatever format the image was loaded
 * from.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Brarovo.Common.Ui.Helpers
{
    public static class ImageExtensions
    {
        public static byte[] ToBytes(this Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
