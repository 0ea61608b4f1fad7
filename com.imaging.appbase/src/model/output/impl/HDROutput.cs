/*
 * Writes a float XBitmapData through FreeImage. createRGBF rebuilds absolute RGB by multiplying
 * each colour plane by the pixel's luminance into a float bitmap. save hands that bitmap to the
 * virtual write, which EXROutput overrides to write EXR instead, and then unloads it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using com.imaging.appbase.model.image;
using com.imaging.appbase.util.old;

namespace com.imaging.appbase.model.output.impl
{
    /// <summary>
    /// Saves a float image as a Radiance .hdr file through FreeImage.
    /// </summary>
    class HDROutput : IOutput
    {
        public void save(Bitmap image, string path, ImageFormat format)
        {
        }

        public void saveJpeg(Bitmap image, string fullname, long quality)
        {
        }

        public void save(XBitmapData data, string path)
        {
            uint dib = 0;
            try
            {
                dib = createRGBF(data);
                if (!write(path, dib))
                {
                    throw new Exception("FreeImage could not save " + path);
                }
            }
            finally
            {
                // This runs even when createRGBF or write throws; dib is still 0 if createRGBF
                // throws.
                FIUtil.UnloadImage(dib);
            }
        }

        /// <summary>
        /// Subclasses override only this to choose the file format, while save keeps the allocation
        /// and the cleanup.
        /// </summary>
        protected virtual bool write(string path, uint dib)
        {
            return FIUtil.SaveHDR(path, dib);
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

        /// <summary>
        /// Builds a FreeImage RGBF bitmap of plane times Lum, bottom-up, the way
        /// TiffOutput.saveTiff32 does. The caller unloads the returned handle.
        /// </summary>
        internal static unsafe uint createRGBF(XBitmapData image)
        {
            // Lum is required because the planes hold colour relative to luminance, the way
            // HDRInput stores it.
            if (image.Type != XBitmapData.BitmapType.FLOAT || image.Data == null || image.Lum == null)
            {
                throw new ArgumentException("A float image with luminance is needed.");
            }
            int w = image.Width;
            int h = image.Height;
            uint dib = FIUtil.CreateHDRImage(w, h);
            if (dib == 0)
            {
                throw new Exception("FreeImage could not allocate a " + w + "x" + h + " float image.");
            }
            int size = w * h;
            float* s = image.Lum;
            float* b = (float*)image.Data;
            float* g = b + size;
            float* r = b + 2 * size;
            for (int i = 0; i < h; i++)
            {
                // FreeImage scanline 0 is the bottom row; each pixel is red, green, blue.
                float* line = (float*)FreeImage.GetScanLine(dib, h - 1 - i);
                // Multiplying undoes the division done on load: a ratio of 1.7 times a luminance
                // of 0.58825 gives back a red of about 1.0.
                for (int j = 0; j < w; j++)
                {
                    *line++ = *r++ * *s;
                    *line++ = *g++ * *s;
                    *line++ = *b++ * *s;
                    s++;
                }
            }
            return dib;
        }
    }
}
