using System.Drawing;

namespace com.rensaro.Properties
{
    /// <summary>
    /// Placeholders for the program's missing art: plain bitmaps of the size each use expects,
    /// filled with one flat colour. Each access gives a new bitmap, as generated resources do.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap HeadBack { get { return flat(400, 30, Color.FromArgb(48, 48, 48)); } }
        internal static Bitmap Button { get { return flat(91, 22, Color.FromArgb(64, 64, 64)); } }
        internal static Bitmap 批处理3 { get { return flat(32, 27, Color.FromArgb(96, 96, 96)); } }
        internal static Bitmap 批处理4 { get { return flat(32, 27, Color.FromArgb(96, 96, 96)); } }
        internal static Bitmap ccc { get { return flat(18, 14, Color.FromArgb(128, 128, 128)); } }
        internal static Bitmap Bar { get { return flat(11, 16, Color.Silver); } }
        internal static Bitmap DBar { get { return flat(11, 16, Color.DimGray); } }
        internal static Bitmap HBar { get { return flat(11, 16, Color.Gainsboro); } }
        internal static Bitmap PBar { get { return flat(11, 16, Color.White); } }

        private static Bitmap flat(int w, int h, Color color)
        {
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(color);
            return b;
        }
    }
}
