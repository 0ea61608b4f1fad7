/*
 * Checks that CustomScrollbar raises Scroll only for user input. Setting Value in code raises
 * nothing, while a left press on the track below the thumb raises one event and moves the value by
 * one LargeChange.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using com.rensaro.controls.scroll;
using Xunit;

namespace com.rensaro.tests.controls
{
    public class CustomScrollbarTests
    {
        [Fact]
        public void ScrollIsRaisedByATrackClickButNotByCode()
        {
            using (CustomScrollbar bar = new CustomScrollbar())
            {
                bar.Size = new Size(17, 100);
                bar.Maximum = 1000;
                bar.LargeChange = 100;
                int raised = 0;
                bar.Scroll += (sender, e) => raised++;
                bar.Value = 200;
                Assert.Equal(0, raised);
                // The thumb is near the top, so a press at the bottom lands on the track below it.
                MethodInfo press = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                // The press at (8, 95) in the 17 by 100 bar goes through Control.OnMouseDown by
                // reflection, which dispatches to the bar's override; Value moves from 200 to 200
                // + LargeChange 100 = 300.
                press.Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 8, 95, 0) });
                Assert.Equal(1, raised);
                Assert.Equal(300, bar.Value);
            }
        }
    }
}
