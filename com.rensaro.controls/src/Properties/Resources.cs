// Placeholders for missing art: the slider's track and thumb images are plain flat bitmaps of
// the size the slider draws them at.
using System.Drawing;

namespace com.rensaro.controls.Properties
{
    internal class Resources
    {
        /// <summary>
        /// The slider track, drawn stretched to the slider's width and 4 pixels high.
        /// </summary>
        internal static Bitmap SliderMid
        {
            get
            {
                return Plain(100, 4, Color.FromArgb(90, 90, 90));
            }
        }

        /// <summary>
        /// The default slider thumb, for a 16 pixel high slider.
        /// </summary>
        internal static Bitmap slider_bar
        {
            get
            {
                return Plain(11, 16, Color.FromArgb(170, 170, 170));
            }
        }

        private static Bitmap Plain(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(color);
            }
            return bitmap;
        }
    }
}
