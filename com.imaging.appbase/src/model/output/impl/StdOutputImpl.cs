using System;
using System.Drawing;
using System.Drawing.Imaging;
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.model.output.impl
{
    /// <summary>
    /// Saves 24-bit bitmaps through System.Drawing (JPEG with a quality setting, PNG, BMP, ...).
    /// </summary>
    class StdOutputImpl : IOutput
    {
        public void save(Bitmap image, string path, ImageFormat format)
        {
            // The caller keeps ownership of image; it is not disposed here.
            image.Save(path, format);
        }

        /// <summary>
        /// quality runs from 0 (smallest file) to 100 (best image).
        /// </summary>
        public void saveJpeg(Bitmap image, string fullname, long quality)
        {
            ImageCodecInfo jpegCodec = null;
            // Save with encoder parameters needs the codec itself, found by format GUID, not
            // ImageFormat.Jpeg.
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == ImageFormat.Jpeg.Guid)
                {
                    jpegCodec = codec;
                    break;
                }
            }
            if (jpegCodec == null)
            {
                throw new InvalidOperationException("No JPEG encoder is available.");
            }
            using (EncoderParameters parameters = new EncoderParameters(1))
            {
                // Passed as a long, the value type the JPEG encoder reads for Quality.
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                image.Save(fullname, jpegCodec, parameters);
            }
        }

        public void save(XBitmapData data, string path)
        {
        }

        public void saveTiff16Image(Bitmap image, string path)
        {
        }

        public void saveTiff16(XBitmapData image, string path, int rof, int gof, int bof, int bp, int wp)
        {
        }

        public void saveTiff32(XBitmapData image, string path)
        {
        }
    }
}
