using System;
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.util.align
{
    /// <summary>
    /// Orders a bracket from the shortest to the longest exposure and sets each image's relative
    /// exposure and the bracket's dynamic range in stops.
    /// </summary>
    public static class AlignUtil
    {
        public static void sortXBitmapDataNormal(XBitmapData[] images)
        {
            sort(images);
        }

        public static void sortXBitmapDataRaw(XBitmapData[] images)
        {
            sort(images);
        }

        public static void recompute8Exposure(XBitmapData[] images, bool useExif, ref double dynrange)
        {
            recompute(images, useExif, 8, ref dynrange);
        }

        public static void recompute16Exposure(XBitmapData[] images, bool useExif, ref double dynrange)
        {
            recompute(images, useExif, 12, ref dynrange);
        }

        /// <summary>
        /// By the exposures when every image has one, else by brightness.
        /// </summary>
        private static void sort(XBitmapData[] images)
        {
            bool exif = hasExposures(images);
            Array.Sort(images, (a, b) => exif ? a.ExposureParam.CompareTo(b.ExposureParam) : a.AverageBrightness.CompareTo(b.AverageBrightness));
        }

        private static bool hasExposures(XBitmapData[] images)
        {
            foreach (XBitmapData image in images)
                if (image.ExposureParam <= 0)
                    return false;
            return true;
        }

        /// <summary>
        /// With useExif and an exposure on every image those are kept; otherwise they are guessed
        /// from the linear mean brightness, one stop apart where that gives no order. Exposures
        /// are made relative to the shortest, and dynrange is the bracket's span plus the stops
        /// one image holds (bits).
        /// </summary>
        private static void recompute(XBitmapData[] images, bool useExif, int bits, ref double dynrange)
        {
            int n = images.Length;
            if (n == 0)
                return;
            if (!useExif || !hasExposures(images))
            {
                double full = bits == 8 ? 255.0 : 65535.0;
                double prev = 0;
                for (int i = 0; i < n; i++)
                {
                    double e = i == 0 ? 1.0 : prev * linear(images[i].AverageBrightness / full, bits) / linear(images[i - 1].AverageBrightness / full, bits);
                    if (i > 0 && !(e > prev * 1.05))
                        e = prev * 2;
                    images[i].ExposureParam = e;
                    prev = e;
                }
            }
            double shortest = images[0].ExposureParam;
            for (int i = 0; i < n; i++)
                images[i].ExposureParam /= shortest;
            dynrange = Math.Log(images[n - 1].ExposureParam, 2) + bits;
        }

        private static double linear(double m, int bits)
        {
            return bits == 8 ? Math.Pow(Math.Max(m, 1e-4), 2.2) : Math.Max(m, 1e-6);
        }
    }
}
