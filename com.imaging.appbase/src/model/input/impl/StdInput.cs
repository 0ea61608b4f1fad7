/*
 * Decodes an image with System.Drawing and locks it as 24bpp, so every source format arrives as
 * three bytes per pixel in blue, green, red order. The pixels are then split into separate B, G, R
 * planes. The green mean becomes AverageBrightness and the EXIF exposure time becomes
 * ExposureParam. If anything fails, the partly filled XBitmapData is disposed before the exception
 * passes on.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.model.input.impl
{
    /// <summary>
    /// Loads 8-bit images (JPEG, PNG, BMP, TIFF, ...) through System.Drawing into BYTE planes
    /// B, G, R, with the EXIF exposure time where the file has one.
    /// </summary>
    class StdInput : IInput
    {
        private const int ExifExposureTime = 0x829A;

        public unsafe XBitmapData loadImage(string path)
        {
            using (Bitmap bitmap = new Bitmap(path))
            {
                int w = bitmap.Width;
                int h = bitmap.Height;
                XBitmapData data = new XBitmapData(w, h, XBitmapData.BitmapType.BYTE, false);
                BitmapData d = null;
                try
                {
                    // Asking for Format24bppRgb makes GDI+ convert other pixel formats, so the
                    // copy loop can rely on 3 bytes per pixel.
                    d = bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    int size = w * h;
                    byte* b = (byte*)data.Data;
                    byte* g = b + size;
                    byte* r = b + 2 * size;
                    long greenSum = 0;
                    for (int i = 0; i < h; i++)
                    {
                        // Stride is used because rows are padded to 4 bytes: a width of 5 gives 15
                        // bytes of pixels but a stride of 16.
                        byte* line = (byte*)d.Scan0 + (long)i * d.Stride;
                        for (int j = 0; j < w; j++)
                        {
                            *b++ = line[0];
                            *g++ = line[1];
                            *r++ = line[2];
                            greenSum += line[1];
                            line += 3;
                        }
                    }
                    data.AverageBrightness = (double)greenSum / size;
                    data.ExposureParam = readExposureTime(bitmap);
                }
                catch
                {
                    // The data is allocated before the lock, so it is freed here if locking,
                    // copying or reading the EXIF value throws.
                    data.Dispose();
                    throw;
                }
                finally
                {
                    if (d != null)
                    {
                        bitmap.UnlockBits(d);
                    }
                }
                return data;
            }
        }

        /// <summary>
        /// EXIF ExposureTime is an unsigned rational (numerator, denominator) in seconds; 0 when
        /// the file has none.
        /// </summary>
        private static double readExposureTime(Bitmap bitmap)
        {
            if (Array.IndexOf(bitmap.PropertyIdList, ExifExposureTime) < 0)
            {
                return 0;
            }
            PropertyItem item = bitmap.GetPropertyItem(ExifExposureTime);
            // Two 4-byte unsigned values are needed, and anything shorter counts as missing. For
            // example, 1 over 250 gives 0.004 s.
            if (item.Value == null || item.Value.Length < 8)
            {
                return 0;
            }
            uint numerator = BitConverter.ToUInt32(item.Value, 0);
            uint denominator = BitConverter.ToUInt32(item.Value, 4);
            if (denominator == 0)
            {
                return 0;
            }
            return (double)numerator / denominator;
        }
    }
}
