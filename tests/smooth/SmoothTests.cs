/*
 * Drives the Smooth dialog on a main window whose result is replaced by a seeded noisy bitmap.
 * Releasing its strength slider runs a preview smoothing; OK keeps the smoothed result and stores
 * the strength, while Cancel or closing restores the original. Noise is measured as variance, so a
 * halved variance shows that smoothing took effect.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using com.rensaro;
using com.rensaro.controls.slider;

public class SmoothTests
{
    static Bitmap Noisy()
    {
        // Seed 2 gives the same noise on every call.
        Random random = new Random(2);
        Bitmap b = new Bitmap(120, 90, PixelFormat.Format24bppRgb);
        for (int y = 0; y < 90; y++)
            for (int x = 0; x < 120; x++)
            {
                int v = 128 + random.Next(-40, 41);
                b.SetPixel(x, y, Color.FromArgb(v, v, v));
            }
        return b;
    }

    /// <summary>
    /// The dialog on a main window whose result is noisy, after the strength slider was
    /// released at 60 and the smoothing finished.
    /// </summary>
    static Smooth SmoothAt60(MainWindow main, out double noise)
    {
        // Assigning Result directly swaps in the noise without opening another bracket.
        main.Result = Noisy();
        noise = TestImages.Variance(main.Result);
        Smooth smooth = new Smooth(main.canvas1, main);
        smooth.Show();
        MSlider slider = MainWindowTests.Field<MSlider>(smooth, "mSlider1");
        slider.Value = 60;
        // Invokes the dialog's handler for a slider release directly.
        typeof(Smooth).GetMethod("mSlider1_SliderMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(smooth, new object[] { slider, EventArgs.Empty });
        // The slider is disabled while the preview runs and enabled again when it ends, and the
        // wait relies on that.
        Assert.False(slider.Enabled);
        TestImages.WaitFor(() => slider.Enabled);
        return smooth;
    }

    [Fact]
    public void ReleasingTheSliderSmoothsAndOkKeepsIt()
    {
        using (MainWindow main = MainWindowTests.OpenBracket(160, 120))
        {
            double noise;
            Smooth smooth = SmoothAt60(main, out noise);
            // The preview shows in canvas1 before OK; main.Result is only checked after OK.
            Assert.True(TestImages.Variance((Bitmap)main.canvas1.Image) < noise / 2);
            // As used in these tests, kryptonButton8 keeps the smoothing and kryptonButton1
            // discards it.
            MainWindowTests.Field<Button>(smooth, "kryptonButton8").PerformClick();
            Assert.True(TestImages.Variance(main.Result) < noise / 2);
            // OK records the slider value on the main window.
            Assert.Equal(60, main.InitSmoothValue);
        }
    }

    [Fact]
    public void CancelLeavesTheResultAsItWas()
    {
        // Cancel, then closing the dialog from its title bar.
        foreach (bool cancel in new[] { true, false })
            using (MainWindow main = MainWindowTests.OpenBracket(160, 120))
            {
                double noise;
                Smooth smooth = SmoothAt60(main, out noise);
                if (cancel)
                    MainWindowTests.Field<Button>(smooth, "kryptonButton1").PerformClick();
                else
                    smooth.Close();
                // Both the result and the canvas must show the unsmoothed noise again.
                Assert.Equal(noise, TestImages.Variance(main.Result));
                Assert.Equal(noise, TestImages.Variance((Bitmap)main.canvas1.Image));
            }
    }

    [Fact]
    public void OkOrCancelBeforeAnyPreviewLeaveTheImagesUsable()
    {
        using (MainWindow main = MainWindowTests.OpenBracket(160, 120))
            foreach (string button in new[] { "kryptonButton8", "kryptonButton1" })
            {
                // A fresh noisy result on each pass, since the previous button may have changed
                // it.
                main.Result = Noisy();
                double noise = TestImages.Variance(main.Result);
                Smooth smooth = new Smooth(main.canvas1, main);
                smooth.Show();
                // Pressed before any preview has run; the variance calls below would throw if
                // either bitmap had been disposed.
                MainWindowTests.Field<Button>(smooth, button).PerformClick();
                Assert.Equal(noise, TestImages.Variance(main.Result));
                Assert.Equal(noise, TestImages.Variance((Bitmap)main.canvas1.Image));
            }
    }
}
