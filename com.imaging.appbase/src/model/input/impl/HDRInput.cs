/*
 * Reads float images through FreeImage, converting them to RGBF when needed, and turns FreeImage's
 * bottom-up RGB rows into top-down B, G, R planes of colour divided by luminance, plus a Lum
 * plane. While copying it gathers the maximum luminance, the smallest positive luminance and the
 * log sum, which set the tone-map parameters. EXRInput reuses toFloatData for its files.
 */
using System;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;
using com.imaging.appbase.util.old;

namespace com.imaging.appbase.model.input.impl
{
    /// <summary>
    /// Loads Radiance .hdr files through FreeImage into FLOAT planes B, G, R holding colour over
    /// luminance, with the luminance in Lum and its statistics in the tone-map parameters, as a
    /// merge sets them.
    /// </summary>
    class HDRInput : IInput
    {
        public XBitmapData loadImage(string path)
        {
            uint dib = 0;
            try
            {
                dib = FIUtil.LoadHDR(path);
                return toFloatData(dib, path);
            }
            finally
            {
                // This runs even when LoadHDR or toFloatData throws, in which case dib may still
                // be 0.
                FIUtil.UnloadImage(dib);
            }
        }

        /// <summary>
        /// Copies a loaded float image top-down into a new FLOAT XBitmapData. The caller keeps
        /// and unloads dib.
        /// </summary>
        internal static unsafe XBitmapData toFloatData(uint dib, string path)
        {
            if (dib == 0)
            {
                throw new Exception("FreeImage could not load " + path);
            }
            // rgb stays the same as dib unless a conversion is needed, so finally frees only a
            // converted copy and leaves dib to the caller.
            uint rgb = dib;
            try
            {
                if (FreeImage.GetImageType(dib) != FREE_IMAGE_TYPE.FIT_RGBF)
                {
                    rgb = FreeImage.ConvertToRGBF(dib);
                    if (rgb == 0)
                    {
                        throw new Exception("FreeImage could not convert " + path + " to RGBF");
                    }
                }

                int w = (int)FIUtil.GetWidth(rgb);
                int h = (int)FIUtil.GetHeight(rgb);
                // Rows are stepped by pitch bytes rather than by 12*w.
                long pitch = FIUtil.GetPitch(rgb);
                byte* bits = (byte*)FIUtil.GetImageBits(rgb);
                XBitmapData data = new XBitmapData(w, h, XBitmapData.BitmapType.FLOAT, true);
                int size = w * h;
                float* b = (float*)data.Data;
                float* g = b + size;
                float* r = b + 2 * size;
                float* lum = data.Lum;
                float lumMax = 0, lumMin = float.MaxValue;
                double logSum = 0;
                for (int i = 0; i < h; i++)
                {
                    // FreeImage scanline 0 is the bottom row; each pixel is red, green, blue.
                    float* line = (float*)(bits + pitch * (h - 1 - i));
                    for (int j = 0; j < w; j++)
                    {
                        float rv = line[0];
                        float gv = line[1];
                        float bv = line[2];
                        // These are the Rec. 709 weights. For example, rv=1, gv=0.5 and bv=0.25
                        // give l=0.58825, and the stored ratios are about r 1.700, g 0.850 and b
                        // 0.425.
                        float l = 0.2126f * rv + 0.7152f * gv + 0.0722f * bv;
                        if (l != 0)
                        {
                            *r++ = rv / l;
                            *g++ = gv / l;
                            *b++ = bv / l;
                        }
                        else
                        {
                            *r++ = 0;
                            *g++ = 0;
                            *b++ = 0;
                        }
                        *lum++ = l;
                        lumMax = Math.Max(lumMax, l);
                        // Zero pixels are left out of the minimum, so lumMin stays float.MaxValue
                        // when every pixel is black.
                        if (l > 0)
                        {
                            lumMin = Math.Min(lumMin, l);
                        }
                        // Clamping to 1e-9 keeps a black pixel from adding log(0), which is minus
                        // infinity, to the sum.
                        logSum += Math.Log(Math.Max(l, 1e-9f));
                        line += 3;
                    }
                }
                TonemapParam pc = data.TonemapParameter;
                pc.LumMax = lumMax;
                pc.LumMin = lumMin;
                pc.LumDynMin = lumMin;
                // DynRange is the span in stops: lumMax 64 over lumMin 0.25 is a ratio of 256,
                // which is 8 stops.
                pc.DynRange = (float)Math.Log(lumMax / lumMin, 2);
                // BestLumOffset is the mean log2 luminance: the natural-log sum divided by the
                // pixel count, then by ln 2.
                pc.BestLumOffset = (float)(logSum / size / Math.Log(2));
                pc.LumOffset = pc.BestLumOffset;
                return data;
            }
            finally
            {
                if (rgb != dib)
                {
                    FreeImage.Unload(rgb);
                }
            }
        }
    }
}
