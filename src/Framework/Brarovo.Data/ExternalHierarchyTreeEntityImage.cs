/*
 * Attaches one saved image to a hierarchy node; the image is fixed at construction.
 */
namespace Brarovo.Data
{
    public class ExternalHierarchyTreeEntityImage
    {
        public ExternalHierarchyTreeEntityImage(SavedImageInfo image)
        {
            Image = image;
        }

        public SavedImageInfo Image { get; private set; }
    }
}
