using System;
using System.Runtime.InteropServices;

namespace com.imaging.appbase
{
    /// <summary>
    /// Shared limits, the native merge result and the lookup tables of the native tone mapper.
    /// The tables are filled once and live as long as the process.
    /// </summary>
    public static unsafe class Constant
    {
        /// <summary>
        /// Pixel count above which an image is cached on disk instead of held in memory.
        /// </summary>
        public const int MAX_SIZE_IN_MEM = 40000000;

        /// <summary>
        /// What hdrmerge returns: for each plane a table of row pointers, h rows of w floats.
        /// b, g and r hold the colour relative to lum, lum the luminance.
        /// </summary>
        public struct Merge_result
        {
            public float** r;
            public float** g;
            public float** b;
            public float** lum;
        }

        /// <summary>
        /// sRGB: 4096 linear steps of 0..1 to their sRGB value 0..1. sRGBinv: the 256 sRGB levels
        /// to linear. sRGBLOG: the natural log of sRGBinv (level 0 as level 0.5). EXP_LUT: exp of
        /// -16..0 in 4096 steps. POW8_LUT: (i/255)^8 for the 256 levels.
        /// </summary>
        public static readonly float* sRGB;
        public static readonly float* sRGBinv;
        public static readonly float* sRGBLOG;
        public static readonly float* EXP_LUT;
        public static readonly float* POW8_LUT;

        static Constant()
        {
            sRGB = Table(4096);
            EXP_LUT = Table(4096);
            sRGBinv = Table(256);
            sRGBLOG = Table(256);
            POW8_LUT = Table(256);
            for (int i = 0; i < 4096; i++)
            {
                double v = i / 4095.0;
                sRGB[i] = (float)(v <= 0.0031308 ? 12.92 * v : 1.055 * Math.Pow(v, 1 / 2.4) - 0.055);
                EXP_LUT[i] = (float)Math.Exp(-16.0 + 16.0 * v);
            }
            for (int i = 0; i < 256; i++)
            {
                double s = i / 255.0;
                sRGBinv[i] = (float)(s <= 0.04045 ? s / 12.92 : Math.Pow((s + 0.055) / 1.055, 2.4));
                sRGBLOG[i] = (float)Math.Log(i == 0 ? 0.5 / 255 / 12.92 : sRGBinv[i]);
                POW8_LUT[i] = (float)Math.Pow(s, 8);
            }
        }

        private static float* Table(int n)
        {
            return (float*)Marshal.AllocHGlobal(n * sizeof(float));
        }
    }
}
