/*
 * Tests MSlider's value rules. Assignment in code clamps to Min and Max. Mouse presses, drags and
 * clicks are delivered through the protected Control handlers by reflection; they set the value
 * from the pointer's x position, snapped to multiples of MinChange and clamped to the range.
 * ValueChanged is counted along the way.
 */
using System.Reflection;
using System.Windows.Forms;
using com.rensaro.controls.slider;
using Xunit;

namespace com.rensaro.tests.controls
{
    public class MSliderTests
    {
        [Fact]
        public void ValueIsClampedToMinMaxAndRaisesValueChanged()
        {
            using (MSlider slider = new MSlider())
            {
                slider.Min = 10;
                slider.Max = 20;
                int raised = 0;
                slider.ValueChanged += (sender, e) => raised++;
                slider.Value = 25;
                Assert.Equal(20, slider.Value);
                slider.Value = 5;
                Assert.Equal(10, slider.Value);
                slider.Value = 15;
                Assert.Equal(15, slider.Value);
                // Each of the three assignments changes the value, and each one raises
                // ValueChanged once.
                Assert.Equal(3, raised);
            }
        }

        /// <summary>
        /// Invokes the protected Control.On&lt;what&gt; method, which dispatches to MSlider's
        /// override, with a single left-button event at (x, y).
        /// </summary>
        static void Mouse(MSlider slider, string what, int x, int y)
        {
            typeof(Control).GetMethod("On" + what, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(slider, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void DraggingAndClickingSnapWithinMinMaxAndRaiseValueChanged()
        {
            using (MSlider slider = new MSlider())
            {
                slider.Max = 200;
                slider.Min = 100;
                slider.MinChange = 5;
                slider.Value = 150;
                int raised = 0;
                slider.ValueChanged += (sender, e) => raised++;
                // The 11-pixel thumb is drawn centred in the control's height; its centre runs
                // from x 5 to Width - 6 as the value runs from Min to Max.
                int track = slider.ClientSize.Width - 11, y = slider.ClientSize.Height / 2;
                // Maps a value to the pixel at the thumb's centre. For example, 150 gives 5 +
                // track / 2, the middle of the run.
                System.Func<double, int> at = value => 5 + (int)System.Math.Round((value - 100) / 100 * track);
                Mouse(slider, "MouseDown", at(150.5), y);
                Assert.Equal(150, slider.Value);
                Mouse(slider, "MouseMove", at(152.5), y);
                // A move to 152.5 stays on 150, while 153.5 moves on to the next step of 5.
                Assert.Equal(150, slider.Value);
                Mouse(slider, "MouseMove", at(153.5), y);
                Assert.Equal(155, slider.Value);
                // x 0 lies left of the run's start at x 5, so the value clamps to Min.
                Mouse(slider, "MouseMove", 0, y);
                Assert.Equal(100, slider.Value);
                Assert.Equal(3, raised);
                Mouse(slider, "MouseUp", 0, y);
                // Once MouseUp has ended the drag, a click on its own sets 180 and raises one more
                // event.
                Mouse(slider, "MouseClick", at(180.5), y);
                Assert.Equal(180, slider.Value);
                Assert.Equal(4, raised);
            }
        }
    }
}
