using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace com.imaging.appbase.util
{
    public static class ImageUtil
    {
        /// <summary>
        /// Rotation of the result in degrees; the values are the degrees themselves.
        /// </summary>
        public enum ImageRotateAngle
        {
            Rotate0 = 0,
            Rotate90 = 90,
            Rotate180 = 180,
            Rotate270 = 270
        }

        private static readonly string[] RawExtensions = { ".crw", ".cr2", ".nef", ".mrw", ".arw", ".dng", ".pef", ".orf", ".raw", ".srf", ".raf", ".rw2" };

        /// <summary>
        /// Largest preview the tone-mapping window works on.
        /// </summary>
        private const int PreviewMaxWidth = 1024;
        private const int PreviewMaxHeight = 768;

        public static bool isRaw(string file)
        {
            return Array.IndexOf(RawExtensions, Path.GetExtension(file).ToLower()) >= 0;
        }

        public static bool isFloatImage(string file)
        {
            string ext = Path.GetExtension(file).ToLower();
            return ext == ".hdr" || ext == ".exr";
        }

        /// <summary>
        /// The smallest whole shrink that fits w by h into the preview limits, and the size it
        /// gives.
        /// </summary>
        public static void GetPreviewSize(ref int previewW, ref int previewH, ref int shrink, int w, int h)
        {
            shrink = Math.Max(1, Math.Max((w + PreviewMaxWidth - 1) / PreviewMaxWidth, (h + PreviewMaxHeight - 1) / PreviewMaxHeight));
            previewW = w / shrink;
            previewH = h / shrink;
        }

        /// <summary>
        /// A new 24-bit bitmap of w by h drawn from src; null when src is null.
        /// </summary>
        public static Bitmap scaleImage(Bitmap src, int w, int h)
        {
            if (src == null)
                return null;
            Bitmap res = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(res))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(src, new Rectangle(0, 0, w, h));
            }
            return res;
        }
    }
}
