/*
 * Checks that a Canvas does not dispose the bitmaps assigned to its Image, whether an image is
 * replaced by another one or cleared to null.
 */
using System.Drawing;
using com.rensaro.controls.canvas;
using Xunit;

namespace com.rensaro.tests.controls
{
    public class CanvasTests
    {
        [Fact]
        public void DoesNotDisposeTheImagesItIsGiven()
        {
            using (Canvas canvas = new Canvas())
            using (Bitmap first = new Bitmap(8, 6))
            using (Bitmap second = new Bitmap(6, 8))
            {
                canvas.Image = first;
                canvas.Image = second;
                canvas.Image = null;
                // A disposed bitmap throws on Width.
                Assert.Equal(8, first.Width);
                // The two widths differ (8 and 6), so each assert can only pass on its own bitmap.
                Assert.Equal(6, second.Width);
            }
        }
    }
}
