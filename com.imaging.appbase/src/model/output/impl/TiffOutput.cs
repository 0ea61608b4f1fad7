/*
 * Writes images to TIFF files through FreeImage handles: an 8-bit Bitmap widened to 16 bits per
 * channel, float XBitmapData tone-mapped to 16 bits, or float XBitmapData stored as 32-bit floats.
 * Each of these three writers creates a handle and fills its scanlines from the bottom up, with
 * three samples per pixel. It then saves the handle and releases it in a finally block, so the
 * handle is freed whether the save succeeds or fails.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using com.imaging.appbase.util;
using com.imaging.appbase.model.image;
using com.imaging.appbase.util.old;

namespace com.imaging.appbase.model.output.impl
{
    /// <summary>
    /// Describe how to save Tiff image.
    /// </summary>
    class TiffOutput : IOutput
    {
        public void save(Bitmap image, string path, ImageFormat format)
        {

        }

        public void saveJpeg(Bitmap image, string fullname, long quality)
        {
            
        }

        public void save(XBitmapData data, string path)
        {
        }

        /// <summary>
        /// This widens 8-bit channels to 16-bit by multiplying by 256, so 255 becomes 65280, not
        /// 65535.
        /// </summary>
        public unsafe void saveTiff16Image(Bitmap image, string path)
        {
            // d stays null until LockBits succeeds, so the finally block only unlocks bits that
            // were actually locked.
            BitmapData d = null;
            uint dib = 0;
            try
            {
                int w = image.Width;
                int h = image.Height;
                dib = com.imaging.appbase.util.old.FIUtil.CreateTIFF(w, h);
                // Locking as Format24bppRgb makes GDI+ present the pixels in that layout whatever
                // the bitmap's own format, which is what the 3-byte stepping below relies on.
                d = image.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte* bs = (byte*)d.Scan0;
                // Example: width 5 gives 15 data bytes and a stride of 16, so 1 byte is skipped at
                // the end of each row.
                int offset = d.Stride - (3 * w);
                byte* tbs = bs;
                for (int i = 0; i < h; i++)
                {
                    // Rows are written bottom-up because FreeImage scanline 0 is the bottom row of
                    // the image.
                    ushort* tbsLine = (ushort*)com.imaging.appbase.util.old.FreeImage.GetScanLine(dib, (h - 1 - i));
                    // j only counts w pixels per row, and the byte pointer tbs addresses the
                    // source.
                    for (int j = i * w; j < w + i * w; j++)
                    {
                        *tbsLine = (ushort)(*(tbs+2)* 256);
                        tbsLine++;
                        *tbsLine = (ushort)(*(tbs+1) * 256);
                        tbsLine++;
                        *tbsLine = (ushort)(*(tbs) * 256);
                        tbsLine++;
                        tbs+=3;
                    }
                    tbs += offset;
                }
                // A false return from SaveTIFF becomes an exception, and the finally block still
                // unloads dib and unlocks the bitmap.
                if (!com.imaging.appbase.util.old.FIUtil.SaveTIFF(path, dib))
                {
                    throw new Exception("FreeImage could not save " + path);
                }
            }
            finally
            {
                com.imaging.appbase.util.old.FIUtil.UnloadImage(dib);
                if (d != null)
                {
                    image.UnlockBits(d);
                }
            }
        }

        /// <summary>
        /// This tone-maps float data to 16 bits. LumOut is clipped to [bp, wp], scaled to 0..65536,
        /// then multiplied by channel^gamma, and an offset of 256 times the 8-bit value is added.
        /// </summary>
        public unsafe void saveTiff16(XBitmapData image, string path, int rof, int gof, int bof, int bp, int wp)
        {
            uint dib = 0;
            try
            {
                int w = image.Width;
                int h = image.Height;
                dib = com.imaging.appbase.util.old.FIUtil.CreateTIFF(w, h);
                // gamma is read once and applied to each channel value as channel^gamma, before
                // the luminance scale and the offset.
                double gamma = image.TonemapParameter.Gamma;
                double sample;
                // Brightness comes from LumOut, while saveTiff32 reads Lum. Colour comes from the
                // R, G and B planes, which share one flat pixel index.
                float* s = image.LumOut;
                float* b = (float *)image.B;
                float * g = (float *)image.G;
                float * r2 = (float *)image.R;

                float high = wp;
                float low = bp;
                
                float span = high - low;
                
                // Offsets come in 8-bit units and are scaled to the 16-bit range, so rof 2 adds
                // 512 to every red sample.
                float r2off = rof * 256f;
                float g2off = gof * 256f;
                float b2off = bof * 256f;
                float lum = 0;
                for (int i = 0; i < h; i++)
                {
                    ushort* tbsLine = (ushort*)com.imaging.appbase.util.old.FreeImage.GetScanLine(dib, (h - 1 - i));
                    // j runs from i*w to i*w+w-1, the flat index of row i, so s[j], b[j], g[j] and
                    // r2[j] all refer to the same pixel.
                    for (int j = i * w; j < w + i * w; j++)
                    {
                        lum = s[j];
                        // Example: with bp 10, wp 110 and lum 60, the result is 256*50/100 = 128,
                        // then 128*256 = 32768 before it is multiplied by the channel.
                        if (lum >= high)
                        {
                            // At or above wp, lum becomes 256, and after the multiply below it
                            // becomes 65536. The sample clamps bring such results back to 65535.
                            lum = 256;
                        }
                        else if (lum <= low)
                        {
                            lum = 0;
                        }
                        else
                        {
                            lum = 256.0f * (lum - low) / span;
                        }
                        lum *= 256;

                        // The first slot gets the B plane, then G, then R, so the channel order
                        // matches saveTiff16Image.
                        sample = lum * Math.Pow(b[j], gamma) + b2off;
                        // Example: lum 32768, channel 0.5, gamma 1 and offset 512 give 16384 + 512
                        // = 16896. A channel of 2 would give 65536 + 512, which is clamped to
                        // 65535.
                        if (sample > 65535)
                        {
                            sample = 65535;
                        }
                        else if (sample < 0)
                        {
                            sample = 0;
                        }
                        *tbsLine = (ushort)sample;
                        tbsLine++;
                        sample = lum * Math.Pow(g[j], gamma) + g2off;
                        if (sample > 65535)
                        {
                            sample = 65535;
                        }
                        else if (sample < 0)
                        {
                            sample = 0;
                        }
                        *tbsLine = (ushort)sample;
                        tbsLine++;
                        sample = lum * Math.Pow(r2[j], gamma) + r2off;
                        if (sample > 65535)
                        {
                            sample = 65535;
                        }
                        else if (sample < 0)
                        {
                            sample = 0;
                        }
                        *tbsLine = (ushort)sample;
                        tbsLine++;
                    }
                }
                if (!com.imaging.appbase.util.old.FIUtil.SaveTIFF(path, dib))
                {
                    throw new Exception("FreeImage could not save " + path);
                }
            }
            finally
            {
                com.imaging.appbase.util.old.FIUtil.UnloadImage(dib);
            }
        }
        /// <summary>
        /// This saves linear float RGB as channel times Lum, one 32-bit float per sample, in the
        /// same bottom-up, B-G-R slot order as the 16-bit writers.
        /// </summary>
        public unsafe void saveTiff32(XBitmapData image, string path)
        {
            uint dib = 0;
            try
            {
                int w = image.Width;
                int h = image.Height;
                // Unlike the 16-bit writers, this uses CreateHDRImage, and each scanline is cast
                // to float* and filled with three floats per pixel.
                dib = com.imaging.appbase.util.old.FIUtil.CreateHDRImage(w, h);
                float* s = image.Lum;
                float* b = (float*)image.B;
                float* g = (float*)image.G;
                float* r = (float*)image.R;

                for (int i = 0; i < h; i++)
                {
                    float* tbsLine = (float*)com.imaging.appbase.util.old.FreeImage.GetScanLine(dib, (h - 1 - i));
                    // The four plane pointers advance together once per pixel, so j only counts.
                    // The planes are read as contiguous rows with no padding.
                    for (int j = i * w; j < w + i * w; j++)
                    {
                        *tbsLine = *b * *s;
                        tbsLine ++;
                        b++;
                        *tbsLine = *g * *s;
                        tbsLine++;
                        g++;
                        *tbsLine = *r * *s;
                        tbsLine++;
                        r++;
                        s++;
                    }
                }
                // As in the other writers, a failed save throws, and the handle is still released
                // below.
                if (!com.imaging.appbase.util.old.FIUtil.SaveTIFF(path, dib))
                {
                    throw new Exception("FreeImage could not save " + path);
                }
            }
            finally
            {
                // This runs after success, a failed save or an exception while filling scanlines.
                com.imaging.appbase.util.old.FIUtil.UnloadImage(dib);
            }
        }
    }
}
