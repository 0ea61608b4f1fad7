/*
 * Checks which count arrays HistogramGraph fills when it is given an image. For each GetkindHgr
 * value, a bitmap cleared to one solid colour must give a peak at that channel's level in the
 * matching private array, read by reflection, and must leave the other two arrays all zero.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using com.rensaro.controls.histogram;
using Xunit;

namespace com.rensaro.tests.controls
{
    public class HistogramGraphTests
    {
        [Theory]
        [InlineData(HistogramGraph.GetkindHgr.GetR, "RCount", 50)]
        [InlineData(HistogramGraph.GetkindHgr.GetG, "GCount", 100)]
        [InlineData(HistogramGraph.GetkindHgr.GetB, "BCount", 200)]
        public void CountsPeakAtTheDrawnLevelOfTheChosenChannel(HistogramGraph.GetkindHgr type, string channel, int level)
        {
            using (Bitmap bitmap = new Bitmap(30, 30, PixelFormat.Format24bppRgb))
            using (HistogramGraph graph = new HistogramGraph())
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.FromArgb(50, 100, 200));
                }
                graph.type = type;
                graph.Image = bitmap;
                foreach (string name in new[] { "RCount", "GCount", "BCount" })
                {
                    int[] counts = (int[])typeof(HistogramGraph).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(graph);
                    if (name == channel)
                    {
                        // With every pixel at (50, 100, 200), the index of the largest count is
                        // the level itself, for example 100 for GCount.
                        Assert.Equal(level, Array.IndexOf(counts, counts.Max()));
                        // The bin just below the level is empty, so the counts are not spread over
                        // neighbouring levels.
                        Assert.Equal(0, counts[level - 1]);
                    }
                    else
                    {
                        // Only the chosen channel is counted.
                        Assert.All(counts, count => Assert.Equal(0, count));
                    }
                }
            }
        }
    }
}
