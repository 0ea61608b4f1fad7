/*
 * Loads a RAW file with FreeImage, converts it to RGB16 when the loader returns another type, and
 * copies the bottom-up scanlines top-down into B, G, R ushort planes. The mean of the green
 * channel becomes AverageBrightness. ExposureParam is set to 0, and merge8 recomputes the
 * exposures of USHORT frames.
 */
using System;
using com.imaging.appbase.model.image;
using com.imaging.appbase.util.old;

namespace com.imaging.appbase.model.input.impl
{
    /// <summary>
    /// Loads camera RAW files through FreeImage as linear 48-bit RGB into USHORT planes B, G, R.
    /// </summary>
    class RawInput : IInput
    {
        public unsafe XBitmapData loadImage(string path)
        {
            uint dib = 0;
            uint rgb = 0;
            try
            {
                dib = FreeImage.Load(FREE_IMAGE_FORMAT.FIF_RAW, path, 0);
                if (dib == 0)
                {
                    throw new Exception("FreeImage could not load " + path);
                }
                // rgb equals dib when no conversion is made, so finally unloads a converted copy
                // separately and the original exactly once.
                rgb = dib;
                if (FreeImage.GetImageType(dib) != FREE_IMAGE_TYPE.FIT_RGB16)
                {
                    rgb = FreeImage.ConvertToRGB16(dib);
                    if (rgb == 0)
                    {
                        throw new Exception("FreeImage could not convert " + path + " to RGB16");
                    }
                }

                int w = (int)FreeImage.GetWidth(rgb);
                int h = (int)FreeImage.GetHeight(rgb);
                XBitmapData data = new XBitmapData(w, h, XBitmapData.BitmapType.USHORT, false);
                int size = w * h;
                ushort* b = (ushort*)data.Data;
                ushort* g = b + size;
                ushort* r = b + 2 * size;
                // The sum is a long because up to 65535 per pixel over tens of millions of pixels
                // would overflow an int.
                long greenSum = 0;
                for (int i = 0; i < h; i++)
                {
                    // FreeImage scanline 0 is the bottom row; each pixel is red, green, blue.
                    ushort* line = (ushort*)FreeImage.GetScanLine(rgb, h - 1 - i);
                    for (int j = 0; j < w; j++)
                    {
                        *r++ = line[0];
                        *g++ = line[1];
                        *b++ = line[2];
                        greenSum += line[1];
                        line += 3;
                    }
                }
                // For example, a 2x1 image with greens of 1000 and 3000 gives 2000.
                data.AverageBrightness = (double)greenSum / size;
                data.ExposureParam = 0;
                return data;
            }
            finally
            {
                if (rgb != dib)
                {
                    FreeImage.Unload(rgb);
                }
                FreeImage.Unload(dib);
            }
        }
    }
}
