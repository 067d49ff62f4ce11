/*
 * Extension overloads on DevExpress ImageResourceCache that look up an image by name; the
 * two-argument form passes true as the grayscale flag.
 */
using System.Drawing;
using DevExpress.Images;

namespace sylaTro
{
    static class ImageResourceCacheHelper
    {
        public static Image GetImageByName(this ImageResourceCache e, string name)
        {
            return e.GetImageByName(name, true);
        }

        public static Image GetImageByName(this ImageResourceCache e, string name, bool grayscale)
        {
            Image img = e.GetImageByName(name, grayscale);
            return img;
        }
    }
}
