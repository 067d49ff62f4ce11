/*
 * Saves a Bitmap as a JPEG at quality 100, using a codec looked up by the format's Guid.
 */
using System;
using System.Drawing.Imaging;
using System.Text;

namespace sylaTro
{
    public static class  BitmapExtensions 
    {
        public static void SaveJPG100(this System.Drawing.Bitmap bmp, string filename)
        {
            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
            bmp.Save(filename, GetEncoder(ImageFormat.Jpeg), parameters);
        }

        public static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Scans the codecs returned by GetImageDecoders and returns the first whose FormatID
            // equals format.Guid; when none matches, the loop ends and null is returned.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
    }
}
